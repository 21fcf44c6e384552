/*
 * A template selector for selected items in the forward popup. It holds two templates for showing
 * a conversation item.
 */
using System.Windows;
using System.Windows.Controls;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator;

namespace BizTalk.Main.ForwardMessage
{
    public class SelectedItemDataTemplateSelector : DataTemplateSelector
    {
        DataTemplate _conversationTemplate;
        DataTemplate _conversationTemplateForCode;
    }
}
