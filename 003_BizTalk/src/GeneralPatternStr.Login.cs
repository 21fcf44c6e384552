namespace BizTalk
{
    public static partial class GeneralPatternStr
    {
        /// <summary>
        /// An email address: a local part, one @ and a domain with at least one dot, no white
        /// space.
        /// </summary>
        public const string Email = @"^[^\s@]+@[^\s@]+\.[^\s@]+$";
    }
}
