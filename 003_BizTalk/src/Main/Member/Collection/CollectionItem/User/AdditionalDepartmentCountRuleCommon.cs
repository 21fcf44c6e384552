/*
 * Row rule counting a user's departments beyond the first.
 */
using BizTalk.Core.Event.EventArgs;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Home.MemberGallery;
using BizTalk.Util;
using EpBase.Extensions.Rx;
using EpBase.Rx;
using System;
using System.Reactive.Linq;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public class AdditionalDepartmentCountRuleCommon : IUserRxRule<int>
    {
        /// <summary>
        /// The departments beyond the main one.
        /// </summary>
        public IObservable<int> GetValueAsObservable(IRxUserModel user)
        {
            // Max keeps the count at zero for a user with no departments: three names give 2,
            // while one or none give 0.
            return user.RxDepartmentNames.Select(names => Math.Max(0, names.Count - 1));
        }
    }
}
