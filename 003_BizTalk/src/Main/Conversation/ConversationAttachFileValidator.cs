using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BizTalk.Main.Conversation
{
    /// <summary>
    /// Checks files handed to a conversation to be sent: only a file that exists can be sent, so
    /// a folder or a path that names nothing is refused.
    /// </summary>
    public class ConversationAttachFileValidator : IConversationAttachFileValidator
    {
        /// <summary>
        /// The names of the paths that are not files.
        /// </summary>
        public List<string> ValidateAttachmentFiles(List<string> files)
        {
            return files.Where(file => !File.Exists(file)).Select(Path.GetFileName).ToList();
        }
    }
}
