/*
 * WPF template selector for profile fields, holding separate templates for the introduction, the
 * basic fields and the location.
 */
using BizTalk.Main.Member.Profile.Model;
using BizTalk.Main.Member.Profile.Model.Interface;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Main.Member.Profile
{
    public class ProfileFildDataTemplateSelector : DataTemplateSelector
    {
        private DataTemplate _introductionTemplate;
        private DataTemplate _basicProfileTemplate;
        private DataTemplate _locationTemplate;
    }
}
