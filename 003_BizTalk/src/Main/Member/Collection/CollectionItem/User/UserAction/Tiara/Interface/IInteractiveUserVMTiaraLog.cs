/*
 * Page and Action are read-only; only the custom properties can be set through this interface.
 */
using System;
using System.Collections.Generic;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Tiara.Interface
{
    /// <summary>InteractiveUserVM 관련 동작에 대한 Tiara 로그를 나타냅니다.</summary>
    public interface IInteractiveUserVMTiaraLog
    {
        Enum Page { get; }
        Enum Action { get; }
        Dictionary<string, string> CustomProps { get; set; }
    }
}
