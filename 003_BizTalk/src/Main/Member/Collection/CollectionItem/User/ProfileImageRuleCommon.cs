using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Media;
using BizTalk.Core.Event.EventArgs;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Util;
using EpBase.Extensions.Rx;
using EpBase.Rx;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    /// <summary>
    /// Profile image rule for general lists.
    /// </summary>
    public class ProfileImageRuleCommon : IUserRxRule<ImageSource>
    {
        #region Fields
        private readonly IUserContext _userContext;
        #endregion
    }
}
