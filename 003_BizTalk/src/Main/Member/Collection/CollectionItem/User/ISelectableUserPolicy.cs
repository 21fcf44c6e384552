/*
 * Policy giving the template of a selectable row's select button.
 */
using System.Windows;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public interface ISelectableUserPolicy
    {
        #region Properties

        IUserRxRule<DataTemplate> SelectButtonDataTemplateRule { get; }

        #endregion
    }
}
