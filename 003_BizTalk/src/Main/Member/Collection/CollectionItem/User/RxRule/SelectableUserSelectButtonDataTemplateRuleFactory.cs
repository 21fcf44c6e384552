using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.RxRule
{
    public static class SelectableUserSelectButtonDataTemplateRuleFactory
    {
        /// <summary>
        /// Made once, when the first row's view asks for it.
        /// </summary>
        private static readonly System.Lazy<DataTemplate> _template = new System.Lazy<DataTemplate>(() =>
        {
            var checkBox = new FrameworkElementFactory(typeof(CheckBox));
            checkBox.SetBinding(CheckBox.IsCheckedProperty, new Binding("IsSelected") { Mode = BindingMode.TwoWay });
            var template = new DataTemplate { VisualTree = checkBox };
            template.Seal();
            return template;
        });

        /// <summary>
        /// The select button of a selectable row: a check box that shows and sets the row's
        /// IsSelected.
        /// </summary>
        public static IUserRxRule<DataTemplate> Create()
        {
            return new DefineRxRule<DataTemplate>(m => Observable.Return(_template.Value));
        }
    }
}
