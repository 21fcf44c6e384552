/*
 * Represents a block whose label is a collection of WPF inlines.
 */
using System.Collections.ObjectModel;
using System.Windows.Documents;

namespace BizTalk.Main.Conversation
{
	public class LabelBlock : BaseBlock
	{
		ObservableCollection<Inline> _inlines;
	}
}
