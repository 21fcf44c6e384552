using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using BizTalk.Common.General;
using BizTalk.Core.DataModel.Adapter.User;
using BizTalk.Core.DataModel.Support;
using BizTalk.Core.DataModel.Util;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.Space;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Service.Model.Type;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface;
using BizTalk.Main.Member.Profile.Model;
using BizTalk.Main.Member.Profile.ViewModel.Profile.Building;
using BizTalk.Resources.ResourceProvider.Image;
using BizTalk.Resources.ResourceProvider.Image.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction
{
    public sealed class UserInputContextMenuHandler : IUserInputContextMenuHandler
    {
        private readonly IUserContext _userContext;
        private IUserInputHandler _contextMenuCreated;
        private IUserInputHandler _contextMenuLoaded;
        private IUserInputHandler _contextMenuProfileHistoryItem;
        private IUserInputHandler _contextPrivateConversation;

        public UserInputContextMenuHandler()
        {
            // Captures whatever context is current at construction and does not follow later
            // context changes.
            _userContext = UserContext.CurrentContext;
        }
    }
}
