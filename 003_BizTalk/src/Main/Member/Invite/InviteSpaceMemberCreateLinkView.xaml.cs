using System.Windows;
using System.Windows.Controls;
using BizTalk.Common.General;
using BizTalk.Common.Setting.Common;
using BizTalk.Const.Setting.General;
using BizTalk.Core.DataModel.Util;
using BizTalk.Core.Profile.Context.Space;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Profile.RequestSource;
using BizTalk.Main.Space.CreateSpace.BizNo;
using BizTalk.MVVM;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Main.Member.Invite
{
    /// <summary>InviteSpaceMemberCreateLinkView.xaml에 대한 상호 작용 논리</summary>
    public partial class InviteSpaceMemberCreateLinkView : BaseUserControl
    {
    }
}
