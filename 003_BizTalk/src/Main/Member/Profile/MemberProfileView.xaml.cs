/*
 * Popup window showing one member's profile. It keeps its window parameters for IWindow, loads its
 * markup, takes its owner from the parameters, and builds MemberProfileVM. The view model gets the
 * user context carried in OptionalParam and the user ID carried in OptionalValueTypeParam. Because
 * the view model is built in the window's constructor, it captures the synchronization context
 * that is current while the window is being made.
 */
using BizTalk.Core.Exception.Retry;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.KwMessage;
using BizTalk.Core.Statistics;
using BizTalk.Core.UseCase.TalkTalkConnect;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.DectNotice;
using BizTalk.Main.Member.Profile.Sketch;
using BizTalk.Main.Member.RobbyUserActions;
using BizTalk.Main.MyProfile.Message;
using BizTalk.MVVM;
using BizTalk.Resources.BarChart.TitleBarUtil;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Windows.RoomWindows;
using BizTalk.Windows.Template;
using BizTalk.Windows.UserWindows;
using BizTalk.Wpf.Helper;
using Markdig.Wpf;
using System.Reactive.Disposables;
using System.Reactive.Subjects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace BizTalk.Main.Member.Profile
{
    public partial class MemberProfileWindow : PopupTemporaryWindow, IComponentConnector, IStyleConnector, IWindow
    {
        private string _selText;
        /// <summary>
        /// Read back through Param; MemberProfileVM's edit command takes Param.Owner from it to own
        /// the edit window.
        /// </summary>
        private IWindowParam _windowParam;

        public IWindowParam Param => _windowParam;

        /// <summary>
        /// The profile of the user the param names, for the user context it carries.
        /// </summary>
        public MemberProfileWindow(IWindowParam param)
        {
            // Stored first, so Param is available as soon as anything reads it.
            _windowParam = param;
            InitializeComponent();
            // The new window is owned by the window named in the parameters.
            Owner = param.Owner;
            // The explicit cast throws InvalidCastException if OptionalParam holds anything other
            // than a user context; a null passes through as null.
            DataContext = new MemberProfileVM((BizTalk.Core.Profile.Context.User.IUserContext)param.OptionalParam, param.OptionalValueTypeParam);
        }

        /// <summary>
        /// The window's styles and templates hook no events, so no connection id is known.
        /// </summary>
        void IStyleConnector.Connect(int connectionId, object target)
        {
            throw new System.ArgumentOutOfRangeException(nameof(connectionId));
        }
    }
}
