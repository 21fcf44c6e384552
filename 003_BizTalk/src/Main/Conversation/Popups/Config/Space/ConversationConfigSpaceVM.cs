/*
 * View model of the space page; with no access modifier, the class is internal. It holds the
 * conversation model, the user's own space and the list of spaces.
 */
using BizTalk.Commands;
using BizTalk.Core.Model.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.Base;
using BizTalk.MVVM;
using System.Collections.ObjectModel;
using BizTalk.Windows.Template;
using BizTalk.Core.Manager.Configuration;
using BizTalk.Core.Manager.Account;
using BizTalk.Model;
using BizTalk.Helper.ProfileImage;
using BizTalk.Helper.Utils;
using System.Windows.Resources;

namespace BizTalk.Main.Conversation.Popups.Config.Space {
    class ConversationConfigSpaceVM : BaseViewModel {
        private readonly IConversationModel _convModel;
        private ISpaceModel _mySpace;
        private ObservableCollection<ISpaceModel> _spaceList;
    }
}
