/*
 * Represents a block of inlines with a button accessory and one other accessory.
 */
using BizTalk.Core.Model.Entity.Interface.BubbleContents.Block;
using System.Collections.ObjectModel;
using System.Windows.Documents;

namespace BizTalk.Main.Conversation
{
	public class SectionBlock : BaseBlock
	{
		ObservableCollection<Inline> _inlines;
		IAccessory _buttonAccessory;
		IAccessory _accessory;
	}
}
