/*
 * Lists the four config menu kinds and pairs one kind with its list of menu entries.
 */
using EpWpfBase.Models.MenuModel;
using System.Collections.Generic;

namespace BizTalk.Main.Conversation.Popups.Config {
    public enum ConversationConfigMenuType {
        Space,
        Profile,
        Owner,
        Manage
    }
}

namespace BizTalk.Main.Conversation.Popups.Config.Model {
    public class ConversationConfigMenuModel {
        private ConversationConfigMenuType _menuType;
        private List<IMenuModel> _menuList;
    }
}
