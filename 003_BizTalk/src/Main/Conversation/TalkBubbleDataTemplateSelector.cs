/*
 * Holds the left, center, right and disabled bubble templates, and a bubble is given one of them.
 */
using System.Windows;
using System.Windows.Controls;
using EpBase.Logger;

namespace BizTalk.Main.Conversation
{
	public class TalkBubbleDataTemplateSelector : DataTemplateSelector
	{
		DataTemplate defaultTalkBubbleLeftTemplate, defaultTalkBubbleCenterTemplate, 
			defaultTalkBubbleRightTemplate, defaultTalkBubbleDisabledTemplate;
	}
}
