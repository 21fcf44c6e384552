/*
 * A WPF DataTemplateSelector for user rows that holds two templates, in the fields _inviteMember
 * and _workTime.
 */
using System.Windows;
using System.Windows.Controls;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface;
using BizTalk.Main.Member.Invite;
using BizTalk.Main.Member.Profile.RequestSource.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Selector
{
    public class UserVMDecoDataTemplateSelector : DataTemplateSelector
    {
        private DataTemplate _inviteMember;
        private DataTemplate _workTime;
    }
}
