using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.RxRule
{
    public static class SelectableUserSelectButtonDataTemplateRuleFactory
    {
        /// <summary>
        /// The select button of a selectable row: a check box that shows and sets the row's
        /// IsSelected.
        /// </summary>
        public static IUserRxRule<DataTemplate> Create()
        {
            var checkBox = new FrameworkElementFactory(typeof(CheckBox));
            checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("IsSelected") { Mode = BindingMode.TwoWay });
            var template = new DataTemplate { VisualTree = checkBox };
            template.Seal();
            return new DefineRxRule<DataTemplate>(m => Observable.Return(template));
        }
    }
}
