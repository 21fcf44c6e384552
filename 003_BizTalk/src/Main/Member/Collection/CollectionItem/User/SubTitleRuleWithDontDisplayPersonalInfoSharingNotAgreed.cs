using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using EpBase.Extensions.Rx;
using EpBase.Rx;
using System;
using System.Reactive.Linq;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    /// <summary>
    /// Subtitle rule used when personal info sharing is not agreed.
    /// </summary>
    public class SubTitleRuleWithDontDisplayPersonalInfoSharingNotAgreed : IUserRxRule<string>
    {
        #region Constructor

        /// <summary>
        /// 부가 정보 노출 비동의 활성화 시 적용될 Sutitle Rule
        /// 부가 정보 비공개로 설정.
        /// VIP / DO_NOT_DISTURB 상태가 아닌 ONLINE / OFFLINE / CUSTOM 상태에 대해선 부가정보 비공개로 처리 (Sutitle 표시 x) - 중간 상태 표시 x 
        /// Sutitle 책정 기준 : UserInfoVisibleState와 UserStatus 기준으로 판단
        /// </summary>
        public SubTitleRuleWithDontDisplayPersonalInfoSharingNotAgreed()
        {

        }
        #endregion

        #region Methods

        /// <summary>
        /// The main department, shown only on the user's own row.
        /// </summary>
        public IObservable<string> GetValueAsObservable(IRxUserModel user)
        {
            return Observable.CombineLatest(user.RxUserSetting.Value, user.RxDepartmentNames,
                (userSetting, names) => userSetting.VisibleState == UserInfoVisibleState.MySelf && names.Count > 0 ? names[0] : string.Empty);
        }

        #endregion
    }
}
