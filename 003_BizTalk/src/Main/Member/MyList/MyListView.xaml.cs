/*
 * Code-behind of the list page's view. After loading its markup, it gives the
 * IScrollContentControl actions: scrolling the list box back to its first item, and giving the
 * list box keyboard focus.
 */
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
    public partial class MyListView : BaseUserControl, IComponentConnector, IScrollContentControl
    {
        public MyListView()
        {
            // Builds the markup's elements, including MyListBox, which both other methods use.
            InitializeComponent();
        }

        /// <summary>
        /// Scrolling the first item into view brings the list back to its top.
        /// </summary>
        public void MainContent_ScrollTop()
        {
            // On an empty list, Items[0] would throw, so the scroll is skipped.
            if (MyListBox.Items.Count > 0)
                MyListBox.ScrollIntoView(MyListBox.Items[0]);
        }

        public void MainContent_SetFocus()
        {
            // Moves keyboard focus to the list box so keys act on it.
            MyListBox.Focus();
        }
    }
}
