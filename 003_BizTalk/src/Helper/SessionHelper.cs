using System;
using System.IO;
using BizTalk.Core.Profile.Context.User;

namespace BizTalk.Helper
{
    /// <summary>
    /// Folders of the session of the user who works in the program now.
    /// </summary>
    public static class SessionHelper
    {
        /// <summary>
        /// The session's cache folder, one for each signed-in user.
        /// </summary>
        public static string CacheFolderPath => Path.Combine(
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "BizTalk", "Cache",
            UserContext.CurrentContext.UserId.ToString());
    }
}
