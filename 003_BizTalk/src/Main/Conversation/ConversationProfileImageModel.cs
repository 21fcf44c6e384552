/*
 * A view model holding what a conversation's profile image needs: the direct-chat member id and
 * the conversation type as read-only reactive properties, a vacation flag, the image source, and a
 * command that takes a Window.
 */
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Media;
using BizTalk.Core.Model;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Extensions;
using BizTalk.Main.Conversation.Popups.Contents;
using BizTalk.Main.Profile;
using BizTalk.MVVM;
using BizTalk.Platform.Wpf.Native;

using EpBase.Rx;
using GalaSoft.MvvmLight.Command;

using static EpBase.Platform.ServiceLocator;
using ILocaleHelper = EpBase.Platform.Locale.ILocaleHelper;


namespace BizTalk.Main.Conversation
{
    public class ConversationProfileImageModel : BaseViewModel
    {
        readonly IRxReadOnlyProperty<long> _rxDirectChatMemberId;
        readonly IRxReadOnlyProperty<ConversationType> _rxConversationType;


        bool _isOnVacation;

        ImageSource _profileImageSource;

        readonly RxCommand<Window> _openUserProfileWindowCommand;


    }
}
