using System.Reactive.Linq;
using System.Reactive.Subjects;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    /// <summary>
    /// Dimming rule for workspace and external members; other-workspace dimming is set by a flag.
    /// </summary>
    public class IsListBoxItemDimmedWithGridOrExternalMemberRule : IUserVmRxRule<bool>
    {
        #region Fields

        private readonly bool _needDimmedForOtherSpaceMember = false;
        private readonly IUserContext _userContext;

        #endregion
    }
}
