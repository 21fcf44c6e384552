/*
 * The data of a long text message (file name, text, URL and sender id), which FillLongTextData
 * fills from a message.
 */
using System.Reactive.Linq;
using System.Windows;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Talk.Extensions;

namespace BizTalk.Main.Conversation
{
    public interface IConversationLongTextModel
    {
        string FileName { get; set; }
        string LongText { get; set; }
        string FileUrl { get; set; }
        long SendersId { get; set; }
        void FillLongTextData(IMessageEntity message);
    }
}
