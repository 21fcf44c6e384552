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
using BizTalk.Core.Profile.Context.User;
using Ixravex.Imaging;
using System;
using System.Windows.Threading;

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
        int _frameIndex;
        DispatcherTimer _frameTimer;

        /// <summary>
        /// The bubble of the message's emoticon; it plays once the emoticon's resource is loaded.
        /// </summary>
        public EmoticonMessageBubble(IUserContext userContext, IMessageEntity message) : base(userContext, message)
        {
            _loadingResource = EmoticonResourceManager.Get(userContext).GetItemResource(((BizTalk.Core.Model.Entity.MessageEntity)message).EmoticonId);
            ResourceMeta = _loadingResource?.ResourceMeta;
            _loadingResource?.OnResourceLoaded(OnEmoticonLoaded);
        }

        public bool IsEmoticonLoaded => _isEmoticonLoaded;

        /// <summary>
        /// The frame shown now; null without an animation.
        /// </summary>
        public AnimationFrame CurrentFrame => _isEmoticonLoaded ? _emoticonItemResource.Animation.Frames[_frameIndex] : null;

        private void OnEmoticonLoaded(IEmoticonItemResource resource)
        {
            _emoticonItemResource = resource;
            _loadingResource = null;
            _isEmoticonLoaded = resource.Animation != null && resource.Animation.Frames.Count > 0;
            RaisePropertyChanged(nameof(IsEmoticonLoaded));
            if (_isEmoticonLoaded)
                PlayFrame(0);
        }

        /// <summary>
        /// Shows the frame, and the next one when its duration is over, up to the last.
        /// </summary>
        private void PlayFrame(int index)
        {
            _frameIndex = index;
            RaisePropertyChanged(nameof(CurrentFrame));
            var frames = _emoticonItemResource.Animation.Frames;
            if (index + 1 >= frames.Count)
                return;

            _frameTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(frames[index].Duration) };
            _frameTimer.Tick += (sender, e) =>
            {
                _frameTimer.Stop();
                PlayFrame(index + 1);
            };
            _frameTimer.Start();
        }

    }
}
