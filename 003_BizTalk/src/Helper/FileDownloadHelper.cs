using System;
using System.IO;
using System.Linq;
using BizTalk.Core;
using BizTalk.Core.Model.Entity.Interface.MessageBlock;
using BizTalk.Core.Profile.Context.User;

namespace BizTalk.Helper
{
    /// <summary>
    /// Downloads the files of a conversation to this machine.
    /// </summary>
    public class FileDownloadHelper
    {
        private readonly IUserContext _userContext;

        public FileDownloadHelper(IUserContext userContext)
        {
            _userContext = userContext;
        }

        /// <summary>
        /// Downloads the file of the message into the user's temp folder and hands its path on, on
        /// the thread that asked; null when the conversation holds no such file.
        /// </summary>
        public void Download(long conversationId, long messageId, Action<string> onDownloaded)
        {
            var uiContext = System.Threading.SynchronizationContext.Current;
            IDisposable subscription = null;
            subscription = GlobalApp.Signal.SubscribeEvent<ViewSignal.GetFiles>(signal =>
            {
                if (signal.ConversationId != conversationId)
                    return;

                subscription?.Dispose();
                string path = Save(signal.Files.FirstOrDefault(f => f.MessageId == messageId));
                if (uiContext == null)
                    onDownloaded(path);
                else
                    uiContext.Post(_ => onDownloaded(path), null);
            });
            GlobalApp.Request.GetFiles(GlobalApp.JobManager.MainJobServer, _userContext, conversationId);
        }

        private static string Save(IBlockFileEntity file)
        {
            if (file == null)
                return null;

            string folder = Path.Combine(Path.GetTempPath(), "BizTalk", file.ConversationId.ToString(), file.MessageId.ToString());
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, Path.GetFileName(file.FileName));
            File.WriteAllBytes(path, file.FileBytes);
            return path;
        }
    }
}
