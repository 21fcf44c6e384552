/*
 * Rule for the text at a row's right side.
 */
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Util.General;
using BizTalk.Main.Util;
using EpBase.Extensions.Rx;
using EpBase.Rx;
using EpBase.Util;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Entity.Interface.ChatMember;
using EpBase;
using System.Reactive.Linq;
using System.Reactive;
using System;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public class RightSideTextRuleCommon : IUserRxRule<string>
    {
        /// <summary>
        /// The user's status message.
        /// </summary>
        public IObservable<string> GetValueAsObservable(IRxUserModel user)
        {
            // Passed through unchanged, so each change of the status message reaches the row as it
            // happens.
            return user.RxStatusMessage;
        }
    }
}
