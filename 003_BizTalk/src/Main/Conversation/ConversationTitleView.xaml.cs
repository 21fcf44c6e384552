using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.UseCase.Conversation;
using BizTalk.Extensions;
using BizTalk.MVVM;
using BizTalk.Setting;
using BizTalk.Util.Tiara;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

//! EpBase
using static EpBase.Platform.ServiceLocator;
using IRequest = EpBase.IRequest;




namespace BizTalk.Main.Conversation
{
    /// <summary> Class of Title </summary>
    public partial class ConversationTitleView : BaseUserControl
    {
    }
}
