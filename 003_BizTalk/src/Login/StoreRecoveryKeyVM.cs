/*
 * Issues a random recovery key with its date, once when the view model is made and again on each
 * reissue, and shows both to the view. Two precaution commands each flip a flag by reference and
 * refresh the store command. The store command runs only while both flags are true and hands the
 * workspace name and the key to the login delegate.
 */
using System;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Input;
using BizTalk.MVVM;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Login
{
    /// <summary>
    /// Recovery Key Info
    /// </summary>
    public class StoreRecoveryKeyVM : StackViewModelBase
    {
        private ILoginViewDelegate _loginDelegate;

        private string _issueDate;
        private string _recoveryKey;
        private bool _recoveryKeyUploading;
        private bool _recoveryKeyUploadComplete;
        private string _workspaceName;

        /// <summary>
        /// The store command runs only while this flag and _isReadPrecaution are both true.
        /// </summary>
        private bool _isCheckPrecaution;    // 3. Check Precaution
        private bool _isReadPrecaution;     // 4. Read Precaution

        private string _recoveryKey_PngFile; // saveAsPng file
        private string _recoveryKey_TxtFile; // saveAsTxt file

        private ICommand _loadedCommand;
        private ICommand _previousPageCommand;
        private ICommand _copyRecoveryKeyCommand;
        private ICommand _checkPrecautionCommand;
        private ICommand _readPrecautionCommand;
        private ICommand _storeRecoveryKeyCommand;
        private ICommand _reissueRecoveryKeyCommand;
        private ICommand _onRestoreKeyDetailCommand;

        public StoreRecoveryKeyVM(ILoginViewDelegate loginDelegate, string workspaceName)
        {
            _loginDelegate = loginDelegate;
            _workspaceName = workspaceName;
            // Issued in the constructor, so RecoveryKey and IssueDate are set before any view
            // binds.
            IssueRecoveryKey();
        }

        public string RecoveryKey => _recoveryKey;

        public string IssueDate => _issueDate;

        /// <summary>
        /// A second run clears the flag again and disables the store command once more.
        /// </summary>
        public ICommand CheckPrecautionCommand => _checkPrecautionCommand ?? (_checkPrecautionCommand = new RelayCommand(() => SetPrecaution(ref _isCheckPrecaution)));

        public ICommand ReadPrecautionCommand => _readPrecautionCommand ?? (_readPrecautionCommand = new RelayCommand(() => SetPrecaution(ref _isReadPrecaution)));

        /// <summary>
        /// The key is kept: the workspace's creation goes on, once both precautions are checked.
        /// </summary>
        public ICommand StoreRecoveryKeyCommand => _storeRecoveryKeyCommand ?? (_storeRecoveryKeyCommand = new RelayCommand(
            () => _loginDelegate.SuccessSaveRecoveryKey(null, _workspaceName, _recoveryKey),
            () => _isCheckPrecaution && _isReadPrecaution));

        /// <summary>
        /// A new key replaces the old one; the precaution flags keep their state.
        /// </summary>
        public ICommand ReissueRecoveryKeyCommand => _reissueRecoveryKeyCommand ?? (_reissueRecoveryKeyCommand = new RelayCommand(IssueRecoveryKey));

        /// <summary>
        /// Turns the precaution over; the store button follows.
        /// </summary>
        private void SetPrecaution(ref bool precaution)
        {
            // The flag is passed by reference, so the field itself flips; the store command is
            // then told to ask its CanExecute again.
            precaution = !precaution;
            ((RelayCommand)StoreRecoveryKeyCommand).RaiseCanExecuteChanged();
        }

        /// <summary>
        /// A new random key of 16 bytes, written as hexadecimal in groups of four, and its date.
        /// </summary>
        private void IssueRecoveryKey()
        {
            var bytes = new byte[16];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(bytes);
            // BitConverter gives uppercase hex pairs joined by dashes; the dashes are dropped and
            // the regex adds one after every four characters except the last group. Bytes 00 to 0F
            // give 0001-0203-0405-0607-0809-0A0B-0C0D-0E0F: eight groups, 39 characters.
            _recoveryKey = Regex.Replace(BitConverter.ToString(bytes).Replace("-", ""), ".{4}(?!$)", "$0-");
            _issueDate = DateTime.Now.ToString("yyyy-MM-dd");
            // Needed after a reissue, when the view is already bound.
            RaisePropertyChanged(nameof(RecoveryKey));
            RaisePropertyChanged(nameof(IssueDate));
        }

        public ICommand PreviousPageCommand => _previousPageCommand ?? (_previousPageCommand = new RelayCommand(() => _loginDelegate.OnPreviousView()));
    }
}
