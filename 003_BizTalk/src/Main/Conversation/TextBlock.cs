/*
 * Represents a block of inlines with an accessory and a header colour type.
 */
using System.Collections.ObjectModel;
using System.Windows.Documents;
using BizTalk.Core.Extension;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Entity.MessageBlock.Text;
using BizTalk.Model;

namespace BizTalk.Main.Conversation
{
	public class TextBlock : BaseBlock
	{
		ObservableCollection<Inline> _inlines;

		IAccessory _accessory;
		HeaderColorType _headerColorType;
	}
}
