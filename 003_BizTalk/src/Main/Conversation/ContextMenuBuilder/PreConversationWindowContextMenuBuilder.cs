using EpWpfBase.ContextMenuFactory;
using EpWpfControl.Menu;

namespace BizTalk.Main.Conversation.ContextMenuBuilder
{
	public partial class PreConversationWindowContextMenuBuilder : IContextMenuBuilder<object>
	{
	    /// <summary>
	    /// Context menu for a window whose conversation is not yet created.
	    /// </summary>
	    private readonly PreConversationModel _preConversationModel;
	    private readonly IPreConversationWindowContextMenuHandler _contextMenuHandler;

	    /// <summary>
	    /// The menu of a window whose conversation is not created yet.
	    /// </summary>
	    public PreConversationWindowContextMenuBuilder(PreConversationModel preConversationModel, IPreConversationWindowContextMenuHandler contextMenuHandler)
	    {
	        _preConversationModel = preConversationModel;
	        _contextMenuHandler = contextMenuHandler;
	    }

	    /// <summary>
	    /// The rows of the menu, each running the handler's action.
	    /// </summary>
	    public System.Collections.Generic.IReadOnlyList<EpWpfBase.Models.MenuModel.IMenuModel> MenuItems => new EpWpfBase.Models.MenuModel.IMenuModel[]
	    {
	        new Popups.Config.Model.ButtonConfigModel("항상 위에 표시", _contextMenuHandler.OnAlwaysOnTopCommand),
	        new Popups.Config.Model.ButtonConfigModel("공지", new GalaSoft.MvvmLight.Command.RelayCommand(_contextMenuHandler.OnShowNoticeHandler, true)),
	    };
    }
}
