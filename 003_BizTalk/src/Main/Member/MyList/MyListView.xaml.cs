using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Module.UseCase.TutorialLogic.Disposable;
using BizTalk.Helper.ExternalSpace;
using BizTalk.Main.Member.AllList;
using BizTalk.Main.Member.Collection.Interface;
using BizTalk.Main.Member.Main.Model.Interface;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Measurable;
using BizTalk.Windows.UserWindows;
using BizTalk.Wpf.Helper;
using Microsoft.Xaml.Behaviors;
using System.Windows.Controls;
using System.Windows.Markup;
using BizTalk.Core.Exception.Retry;
using BizTalk.Core.UseCase.TutorialLogic;
using BizTalk.Core.Statistics;
using BizTalk.Core.Model.KwMessage;
using BizTalk.Core.Module.Model.Tutorial.Master;
using BizTalk.Core.Module.Model.Tutorial.Interface;
using BizTalk.Core.Module.Model.Tutorial.Main;
using BizTalk.Resources.Input;
using BizTalk.Core.Model.DataStore;
using BizTalk.Core.Module.Model.Tutorial.Enum;
using BizTalk.Core.Module.Model.Tutorial;
using BizTalk.Core.Module.Model.Tutorial.TalkTutorial.Interface;
using BizTalk.Core.Module.Model.Tutorial.TalkTutorial;

namespace BizTalk.Main.Member.MyList
{
    /// <summary>
    /// Code-behind for the own member list, hosting the list box and the tutorial overlay elements.
    /// </summary>
    public class MyListView : BaseUserControl, IComponentConnector, IScrollContentControl
    {
        /// <summary>
        /// Named elements below are assigned when the XAML connects, so they are null until the
        /// component is initialized.
        /// </summary>
        internal ListBox MyListBox;
        internal System.Windows.Controls.Grid TutorialSampleItem;
        internal System.Windows.Controls.Grid TutorialToolTip;
        internal System.Windows.Controls.Border TutorialPopup;
        /// <summary>
        /// Guards against loading the XAML content more than once.
        /// </summary>
        private bool _contentLoaded;
    }
}
