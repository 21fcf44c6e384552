using System.Windows;
using System.Windows.Controls;
using BizTalk.Common.General;
using BizTalk.Core.DataModel.Util;
using BizTalk.MVVM;
using BizTalk.Resources.ResourceProvider.Image;
using BizTalk.Resources.ResourceProvider.Image.Interface;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Main.Member.Invite
{
    /// <summary>InviteSpaceMemberShowLinkView.xaml에 대한 상호 작용 논리</summary>
    public partial class InviteSpaceMemberShowLinkView : BaseUserControl
    {
    }
}
