/*
 * A TopWindow that implements IWindow by handing out the WindowParam it keeps.
 */
using BizTalk.Context.Window;
using BizTalk.Emoticon;
using BizTalk.Windows.Template;
using EpBase.Logger;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using BizTalk.View.UIHelper;
using BizTalk.MVVM;
using BizTalk.Emoticon.Type;
using BizTalk.Core.Model.Entity.Attachment;
using BizTalk.Core.Model.File;
using BizTalk.Core.Model.Mention;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.PopUp.JLPopUp;
using BizTalk.Resources.Controls.ProgressiveImage;
using EpControlBase;
using IDataObject = BizTalk.View.UIHelper.IDataObject;

namespace BizTalk.Main.Conversation.Popups
{
	public partial class ConversationInputExtensionWindow : TopWindow, IWindow
	{
		/// <summary>
		/// Param returns this field typed as IWindowParam, so callers see only the interface and
		/// not WindowParam's own members.
		/// </summary>
		WindowParam _param;

		public IWindowParam Param => _param;
	}
}
