using BizTalk.Main.Member.Collection.CollectionItem.User;

namespace BizTalk.SelectMember.SelectMemberPicker
{
    /// <summary>
    /// What the member picker does for the lists it holds.
    /// </summary>
    public interface IMemberPickerDelegate
    {
        /// <summary>
        /// The picker's row for a user of its selected-member list box, which neither removes nor
        /// picks.
        /// </summary>
        IUserVM pickerSelectedMemberListBoxAction(InteractiveUser user);
    }
}
