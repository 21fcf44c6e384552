/*
 * Model for a window that exports the space key after a password is entered twice. Each entry has
 * its own text, visibility option and validation colour, and one validation state sums up both
 * entries. The composite disposable gathers subscriptions so they end together, while a separate
 * disposable holds the timer tied to the second entry.
 */
using System;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Media;
using BizTalk.Core;
using BizTalk.Core.UseCase.Params;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.MVVM;
using BizTalk.MVVM.Events;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Extentions;
using BizTalk.Resources.Localization;
using BizTalk.Resources.Resx.MEMBER_MORE;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Threading;
using EpFramework.UI.Behaviors.Util;
using EpBase.Rx;

namespace BizTalk.Main.More.Popups
{
    public class ExportSpaceKeyVM : BaseWindowViewModel
    {
        private IDisposable _disposableStartTimer_Check_Password_2;
        private readonly CompositeDisposable _disposable;
        private readonly RxProperty<string> _rxPassword_1;
        private readonly RxProperty<string> _rxPassword_2;
        private readonly IRxReadOnlyProperty<bool> _rxPasswordBoxVisibility_1;
        private readonly IRxReadOnlyProperty<bool> _rxPasswordBoxVisibility_2;
        private readonly RxProperty<bool> _rxVisiblePasswordOption_1;
        private readonly RxProperty<bool> _rxVisiblePasswordOption_2;
        private readonly IRxReadOnlyProperty<Brush> _rxPasswordValidateColor_1;
        private readonly IRxReadOnlyProperty<Brush> _rxPasswordValidateColor_2;
        private readonly IRxReadOnlyProperty<PASSWORD_VALIDATE_STATE> _rxPasswordValidateState;
        private IToastConfig _toastConfig;
        private RelayCommand _pageSubmitCommand;
        /// <summary>
        /// The first entry's states come before the second's, and PASSWORD_OK is last.
        /// </summary>
        public enum PASSWORD_VALIDATE_STATE
        {
            PASSWORD_1_EMPTY,
            PASSWORD_1_TOO_SHORT,
            PASSWORD_1_CONSTRAINT_ERROR,
            PASSWORD_2_EMPTY,
            PASSWORD_2_MISMATCH,
            PASSWORD_OK
        }
    }
}
