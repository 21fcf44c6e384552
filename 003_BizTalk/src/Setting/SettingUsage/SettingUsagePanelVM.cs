/*
 * Works out the Usage page's storage figures once, at construction, from ChatService. The quota
 * and the user's sent-file bytes go into a UsagePercentage, which prints the dash supplied here
 * when it has no valid ratio.
 */
using BizTalk.Core.Data.Message;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main;
using BizTalk.Model;
using BizTalk.Modules;
using BizTalk.MVVM;
using BizTalk.Util;
using EpBase.Rx;
using GalaSoft.MvvmLight.Command;
using Hotkeyer;
using System.Windows;
using System.Windows.Controls;
using Markdig;
using ChatServer;

namespace BizTalk.Setting.SettingUsage
{
    public interface IInvalidPercentageStringProvider
    {
        string GetString();
    }

    public class SettingUsageVM : BaseViewModel, IInvalidPercentageStringProvider
    {
        #region Private Member

        private readonly float _usageWarningLimit;
        private readonly UserRoleType _userRoleType;
        private bool _useQuotaLimit;
        private UsagePercentage _percentage;
        private bool _showUsageWarning;
        private string _usageContentText;
        private string _usageWarningText;
        private string _usageHelpText;
        private string _updatedDate;

        #endregion

        #region Command
        private RelayCommand _goToHelpCommand;
        #endregion

        /// <summary>
        /// The signed-in user's usage: the bytes of the files the user sent, of the workspace's
        /// quota; the warning shows when less than a tenth of it is left.
        /// </summary>
        public SettingUsageVM(IUserContext userContext) : base(userContext)
        {
            // A percent of the quota left. With a quota of 1000, using 950 leaves 5 and warns;
            // using 900 leaves exactly 10 and does not.
            _usageWarningLimit = 10f;
            // The values are read once: because SettingPageModel keeps this view model, revisiting
            // the page shows the figures from its first visit.
            _percentage = new UsagePercentage(ChatService.StorageQuota, ChatService.Instance.GetSentFileBytes(userContext.UserId), this);
        }

        public UsagePercentage Percentage => _percentage;
        public float UsageWarningLimit => _usageWarningLimit;
        /// <summary>
        /// Reads StorageQuota on every get, unlike Percentage, which holds the value read at
        /// construction.
        /// </summary>
        public long Quota => ChatService.StorageQuota;

        public string GetString()
        {
            return "-";
        }
    }
}
