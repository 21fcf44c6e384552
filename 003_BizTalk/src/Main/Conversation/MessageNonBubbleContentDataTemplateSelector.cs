/*
 * Picks templates for content outside a bubble; it holds the top date template.
 */
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Main.Conversation
{
	public class MessageNonBubbleContentDataTemplateSelector : DataTemplateSelector
	{
		DataTemplate _topDateTemplate;
	}
}
