/*
 * Holds the rule for the select button's template of a selectable row. By default the rule gives a
 * single null template. Both properties read the same field, so a rule set through
 * SelectButtonDataTemplate is what SelectButtonDataTemplateRule returns.
 */
using System.Reactive.Linq;
using System.Windows;
using BizTalk.Main.Member.Collection.CollectionItem.User.RxRule;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.Policy
{
    public class SelectableUserPolicyPrototype : ISelectableUserPolicy
    {
        private IUserRxRule<DataTemplate> _selectButtonDataTemplate = new DefineRxRule<DataTemplate>(m => Observable.Return<DataTemplate>(null));

        public IUserRxRule<DataTemplate> SelectButtonDataTemplate { get => _selectButtonDataTemplate; set => _selectButtonDataTemplate = value; }

        public IUserRxRule<DataTemplate> SelectButtonDataTemplateRule => _selectButtonDataTemplate;
    }
}
