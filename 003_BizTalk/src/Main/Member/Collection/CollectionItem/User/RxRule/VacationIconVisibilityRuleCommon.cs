/*
 * Shows the vacation icon only while the user is on vacation, and Hidden otherwise. The work-hour
 * stream does not affect the value, but nothing comes until it has emitted, and each change of it
 * sends the current value again.
 */
using System;
using System.Reactive.Linq;
using System.Windows;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.RxRule
{
    public class VacationIconVisibilityRuleCommon : IUserRxRule<Visibility>
    {
        public IObservable<Visibility> GetValueAsObservable(IRxUserModel user)
        {
            return Observable.CombineLatest(user.RxWorkHour,
                user.RxOnVacation,
                (workHour, onVacation) =>
                {
                    return onVacation ? Visibility.Visible : Visibility.Hidden;
                });
        }
    }
}
