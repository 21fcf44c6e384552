namespace BizTalk.Model
{
    /// <summary>
    /// Settings of the program that the service hands to the client.
    /// </summary>
    public partial class AppSettings
    {
        /// <summary>
        /// Whether conversations show their notices; off until the service turns it on.
        /// </summary>
        public bool SupportNotice { get; set; }
    }
}
