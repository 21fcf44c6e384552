using BizTalk.Util;
using BizTalk.Util.Constant;
using System.Collections.Generic;
using static EpBase.Platform.ServiceLocator;
using ILocaleHelper = EpBase.Platform.Locale.ILocaleHelper;

namespace BizTalk.Main.Conversation
{
    /// <summary>
    /// The result lists the file names that failed validation, so an empty list means every file
    /// passed.
    /// </summary>
    public interface IConversationAttachFileValidator
    {
        /// <summary>
        /// Validate attached files
        /// </summary>
        /// <param name="files"></param>
        /// <returns>invalid file name list</returns>
        List<string> ValidateAttachmentFiles(List<string> files);
    }
}
