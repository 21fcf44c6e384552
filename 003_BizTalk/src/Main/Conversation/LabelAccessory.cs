/*
 * Represents an accessory that shows text with a font weight and a margin.
 */
using System.Windows;

namespace BizTalk.Main.Conversation
{
	public class LabelAccessory : BaseAccessory
	{
		string _text;
		FontWeight _accent;
		Thickness _margin;
	}
}
