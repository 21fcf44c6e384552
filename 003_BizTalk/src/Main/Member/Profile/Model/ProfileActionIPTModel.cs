/*
 * Profile action row tied to one user. It adds that user's ID, readonly once set, plus a display
 * name and an enabled flag to ProfileActionModel.
 */
using BizTalk.Core.Exception.Retry;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Model.KwMessage;
using BizTalk.Core.Statistics;
using BizTalk.Core.UseCase.TalkTalkConnect;

namespace BizTalk.Main.Member.Profile.Model
{
    public class ProfileActionIPTModel : ProfileActionModel
    {
        private readonly long _userId;
        private string _displayUsername;
        private bool _isEnabled;
    }
}
