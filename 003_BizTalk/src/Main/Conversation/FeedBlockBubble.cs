/*
 * A bubble whose content is a collection of WPF Inline elements, so its text can be shown as mixed
 * runs inside one text element.
 */
using BizTalk.Common.Message;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Util.Constant;
using EpBase.Logger;
using System.Collections.ObjectModel;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Documents;
using BizTalk.Emoticon;
using BizTalk.Main.Conversation.Top.View.Contents;
using BizTalk.Extensions;
using BizTalk.Main.Feed;
using BizTalk.Util;

namespace BizTalk.Main.Conversation
{
    public class FeedBlockBubble : BaseBubble
    {
        private ObservableCollection<Inline> _inlines;

    }
}
