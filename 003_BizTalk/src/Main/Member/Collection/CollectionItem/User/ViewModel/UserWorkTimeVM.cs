/*
 * A row showing a user's working-time text, from the rule that WorkTimeTextRuleFactory makes. The
 * text is subscribed at construction, not on read, and starts as null until the rule emits. The
 * subscription is tied to the view model's Disposables, so it follows the user until those are
 * disposed.
 */
using System.Reactive.Disposables;
using BizTalk.Common.Setting.Context.MessengerTabSetting;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Model.Util;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Setting;
using BizTalk.MVVM;
using EpBase.Rx;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel
{
    public class UserWorkTimeVM : BaseViewModel, IListBasedVM
    {
        private readonly long _id;
        private IRxReadOnlyProperty<string> _rxWorkTime;
        private IRxUserModel _userModel;
        private string _toolTip;

        /// <summary>
        /// The row of the user's working hours, as the work-time rule tells them.
        /// </summary>
        public UserWorkTimeVM(IRxUserModel userModel)
        {
            _id = userModel.Id;
            _userModel = userModel;
            _rxWorkTime = BizTalk.Main.Member.Collection.CollectionItem.User.RxRule.WorkTimeTextRuleFactory.Create().GetValueAsObservable(userModel).ToRxReadOnlyProperty(null).AddTo(Disposables);
        }

        public long Id => _id;
        public IRxReadOnlyProperty<string> RxWorkTime => _rxWorkTime;
        public string ToolTip => _toolTip;
    }
}
