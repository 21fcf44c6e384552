/*
 * Four scroll positions for the contents lists; NoScroll comes first, so it is the enum's default
 * value.
 */
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Interface.RealmData;
using BizTalk.Core.Model.RealmData;
using BizTalk.MVVM;
using EpWpfBase.Models.Contains;
using Realms;

namespace BizTalk.Main.Conversation.Popups.Contents {
    public enum ContentsScrollState {
        NoScroll,
        Top,
        Middle,
        Bottom
    }
}
