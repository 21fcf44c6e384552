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
        /// <summary>
        /// How many times the animation has played to its last frame.
        /// </summary>
        int _playCount;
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
        /// Shows the frame, and the next one when its duration is over; after the last frame the
        /// animation starts again until it has played as many times as its RepeatCount says (0: for
        /// ever).
        /// </summary>
        private void PlayFrame(int index)
        {
            _frameIndex = index;
            RaisePropertyChanged(nameof(CurrentFrame));
            var animation = _emoticonItemResource.Animation;
            int next = index + 1;
            if (next >= animation.Frames.Count)
            {
                _playCount++;
                if (animation.RepeatCount != 0 && _playCount >= animation.RepeatCount)
                    return;
                next = 0;
            }

            _frameTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(animation.Frames[index].Duration) };
            _frameTimer.Tick += (sender, e) =>
            {
                _frameTimer.Stop();
                PlayFrame(next);
            };
            _frameTimer.Start();
        }

    }
}
