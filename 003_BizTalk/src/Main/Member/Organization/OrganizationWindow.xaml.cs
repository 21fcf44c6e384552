/*
 * Code-behind of the organization window. It is a TopWindow that also implements IWindow, so code
 * holding the window can read the parameters it was opened with through Param.
 */
using BizTalk.Core.Model.DataStore;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Module.Model.Tutorial.Master;
using BizTalk.Core.Module.Model.Tutorial.Main;
using BizTalk.Core.Module.UseCase.TutorialLogic.Disposable;
using BizTalk.Core.UseCase.TutorialLogic;
using BizTalk.Helper.ExternalSpace;
using BizTalk.Main.Member.AllList;
using BizTalk.Main.Member.Collection.Interface;
using BizTalk.Main.Member.Main.Model.Interface;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Measurable;
using BizTalk.Resources.Input;
using BizTalk.Windows.Template;
using BizTalk.Windows.UserWindows;
using BizTalk.Wpf.Helper;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;

namespace BizTalk.Main.Member.Organization
{
    /// <summary>
    /// OrganizationWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class OrganizationWindow : TopWindow, IComponentConnector, IWindow
    {
        /// <summary>
        /// The parameters the window was opened with.
        /// </summary>
        private IWindowParam _windowParam;
        /// <summary>
        /// Read through IWindow. For example, MemberProfileVM's edit command takes Param.Owner from
        /// the window it is given.
        /// </summary>
        public IWindowParam Param => _windowParam;
    }
}
