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
    /// <summary>
    /// Popup window for one member's profile, with title bar buttons, a share guide popup and a
    /// toast area.
    /// </summary>
    public class MemberProfileWindow : PopupTemporaryWindow, IComponentConnector, IStyleConnector, IWindow
    {
        /// <summary>
        /// Text currently selected in the profile content.
        /// </summary>
        private string _selText;
        private IWindowParam _windowParam;
        /// <summary>
        /// Named grids are assigned when the XAML connects; loading, content and error each get a
        /// separate area.
        /// </summary>
        internal Grid Grid_Loading;
        internal Grid Grid_Content;
        internal Grid Grid_Content_TitleBar;
        internal StateImageButton ProfileLinkBtn;
        internal StateImageButton EditBtn;
        internal TwoStateImageButton ToggleFavoriteBtn;
        internal StateImageButton CloseBtn;
        internal Grid Grid_Content_Content;
        internal Grid LogoGrid;
        internal Popup Grid_Share_Guide_Popup;
        internal Grid Grid_Share_Guide;
        internal Grid Grid_Toast;
        internal TextToast TextToast;
        internal Grid Grid_Error;
        internal StateImageButton Error_CloseBtn;
        private bool _contentLoaded;
    }
}
