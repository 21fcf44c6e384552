using BizTalk.Common.Message;
using BizTalk.Main.Conversation.Converters;
using BizTalk.Util.Constant;
using BizTalk.Util.Converter;
using EpBase.Logger;
using System.Reactive;
using System.Reactive.Linq;
using BizTalk.Core.Model.Entity.Interface;
using ObnenixEmoticon.Model;
using ObnenixEmoticon.Util;
using ObnenixEmoticon.Api.Model;
using ObnenixEmoticon.Converter.EmoticonTotalConverter;
using BizTalk.Emoticon;
using BizTalk.Helper;

namespace BizTalk.Main.Conversation
{
    /// <summary>
    /// Emoticon bubble. The resource being loaded is kept apart from the loaded resource until
    /// loading finishes.
    /// </summary>
    public class EmoticonMessageBubble : MessageBubble
    {

        private ObnenixEmoticon.Api.Model.EmoticonResourceMeta ResourceMeta;
        string _emoticonInfoText;


        string _viewSource;

        IEmoticonItemResource _emoticonItemResource = null;
        /// <summary>
        /// Holds the resource until its load finishes.
        /// </summary>
        IEmoticonItemResource _loadingResource = null;

        bool _isEmoticonLoaded;
        bool _isGifEmoticon;
        bool _isDeleted = false;

    }
}
