namespace BizTalk.Model
{
    public partial class UserSettings
    {
        /// <summary>
        /// The PIN that ends the lock mode of the main window; null while the user has set none,
        /// and then the main window cannot be locked.
        /// </summary>
        public string LockModePincode { get; set; }
    }
}
