namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    /// <summary>
    /// A user on the way to a row: a factory's projection, or a policy, makes the row of it.
    /// </summary>
    public class InteractiveUser : IAugmentedItemPickItem
    {
        private readonly long _id;

        public InteractiveUser(long id)
        {
            _id = id;
        }

        public long ID => _id;

        /// <summary>
        /// The user, as the picker's factories take a picked one.
        /// </summary>
        public long getID => _id;

        /// <summary>
        /// The row of the user as the policy makes it.
        /// </summary>
        public IUserVM PolicyToAct(UserVMPolicyPrototype policy)
        {
            return policy.CreateUser(this);
        }
    }
}
