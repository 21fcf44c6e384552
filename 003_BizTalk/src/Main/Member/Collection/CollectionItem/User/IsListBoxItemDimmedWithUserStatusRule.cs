using System.Reactive.Linq;
using System.Reactive.Subjects;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Util;
using EpBase.Extensions.Rx;
using EpBase.Rx;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    /// <summary>
    /// Dimming rule driven by the user's status.
    /// </summary>
    public class IsListBoxItemDimmedWithUserStatusRule : IUserVmRxRule<bool>
    {
        #region Fields

        private readonly IUserContext _userContext;

        #endregion
    }
}
