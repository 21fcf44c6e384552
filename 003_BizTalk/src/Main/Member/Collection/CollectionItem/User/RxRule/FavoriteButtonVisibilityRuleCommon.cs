/*
 * Shows the favorite button while the user's visibility stream says visible and the status is
 * neither Deactivated nor Withdrawal. In every other case the button is Hidden, which keeps its
 * layout space. Nothing is emitted until both streams have given a value.
 */
using System;
using System.Reactive.Linq;
using System.Windows;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.RxRule
{
    public class FavoriteButtonVisibilityRuleCommon : IUserRxRule<Visibility>
    {
        public IObservable<Visibility> GetValueAsObservable(IRxUserModel user)
        {
            return Observable.CombineLatest(user.RxVisibility.Value, user.RxStatus, (visible, status) =>
            {
                return (visible && status != UserStatus.Deactivated && status != UserStatus.Withdrawal) ? Visibility.Visible : Visibility.Hidden;
            });
        }
    }
}
