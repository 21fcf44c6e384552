namespace BizTalk.Main.Member.Collection.CollectionItem.User.RxRule
{
    public static class WorkTimeTextRuleFactory
    {
        /// <summary>
        /// The rule of the work-time text shown with a user.
        /// </summary>
        public static IUserRxRule<string> Create()
        {
            return new WorkTimeTextForUserProfileRule();
        }
    }
}
