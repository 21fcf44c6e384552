/*
 * A top-level window that keeps a CompositeDisposable for its Rx subscriptions plus flags for
 * forced and completed updates. It also nests the enums for an update's outcome and for the dialog
 * mode used by UpdateDialogVM.
 */
using BizTalk.MVVM;
using EpBase.Extensions;
using EpBase.Rx;
using EpConfig.Rx;
using EpWindow.Rx;
using log4net;
using System.ComponentModel;
using System.Reactive.Disposables;
using System;
using BizTalk.Settings;
using BizTalk.Windows.Template;
using EpBase.Utility;

namespace BizTalk.Update
{
    public partial class UpdateDialogEx : TopWindow
    {
        private CompositeDisposable _rxDisposables;
        private bool _isForceUpdate;
        private bool _isUpdateCompleted;

        public enum UpdateResult
        {
            /// <summary>
            /// Each outcome carries a lowercase string in its Description attribute, separate from
            /// its PascalCase name.
            /// </summary>
            [Description("success")] Success,
            [Description("fail")] Fail,
            [Description("skip")] Skip
        }

        /// <summary>
        /// Has no Description attributes; implicit values are Update 0, UpdateProgress 1 and
        /// Progress 2.
        /// </summary>
        public enum UpdateType
        {
            Update,
            UpdateProgress,
            Progress
        }
    }
}
