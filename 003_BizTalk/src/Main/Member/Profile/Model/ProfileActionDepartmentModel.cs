/*
 * Profile action row for a department. It adds a department ID, a space ID and an _isMyProfile
 * flag to ProfileActionModel.
 */
using BizTalk.Core.Model.DataStore;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Main.Member.Organization;
using BizTalk.Strings.MemberNames.Organization;

namespace BizTalk.Main.Member.Profile.Model
{
    public class ProfileActionDepartmentModel : ProfileActionModel
    {
        private long _deptId;
        private long _spaceId;
        private bool _isMyProfile;
    }
}
