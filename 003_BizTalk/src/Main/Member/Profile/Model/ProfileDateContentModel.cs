/*
 * Edit entry for a date field of the profile. It holds the shown text, month, leap-month choice,
 * until-now choice, start and end years and values, and other display state. ResetData clears the
 * user's choices and raises one notice covering every property. Equals compares the field type,
 * text, month, leap flag and until-now flag only, so entries that differ only in display state
 * count as equal. Clone copies the fields and settable properties into a new instance.
 */
using BizTalk.Core.Exception;
using BizTalk.Strings.MemberNames.Profile;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static BizTalk.Main.Member.Profile.Model.ProfileEditFieldInfo;

namespace BizTalk.Main.Member.Profile.Model
{
    public sealed class ProfileDateContentModel : ViewModelBase, IEquatable<Interface.IProfileEditContentModel>, ICloneable, Interface.IProfileEditContentModel
    {
        private string _display;
        private string _month;
        private bool _isEditAble;
        private int _columnIndex;
        private string _leapString;
        private bool _isLeapMonth;
        private int _selectedLeapIndex;
        /// <summary>
        /// Decides both Type and Id, so entries of one field share an Id.
        /// </summary>
        private ProfileEditFildType _fildType;
        private int _startYear;
        private int _endYear;
        private DateTime _startValue;
        private DateTime _endValue;
        private bool _isLeap;
        private ICommand _onResetDateCommand;
        private bool _bUntilNow;
        private bool _bDoNotDisConvert;
        private bool _isDateVisisible;
        private int _behindDays;

        /// <summary>
        /// A date entry is the only one of its field.
        /// </summary>
        public int Id => (int)_fildType;
        /// <summary>
        /// The field this date belongs to.
        /// </summary>
        public ProfileEditFildType Type => _fildType;

        /// <summary>
        /// The date as shown.
        /// </summary>
        public string Display
        {
            get => _display;
            // Set raises PropertyChanged only when the text actually changes.
            set => Set(ref _display, value);
        }

        /// <summary>
        /// The leap-month mark shown beside the date.
        /// </summary>
        public string ExtraDisplay => _leapString;

        public bool IsEditAble
        {
            get => _isEditAble;
            // Notifies through Set like Display.
            set => Set(ref _isEditAble, value);
        }

        /// <summary>
        /// A date has no length limit of its own: the field's.
        /// </summary>
        public int MaxLength => Birthday.MaxTextLength;
        /// <summary>
        /// These are plain auto-properties; setting them raises no PropertyChanged.
        /// </summary>
        public string TextType { get; set; }
        public bool Necessary { get; set; }
        public bool IsError { get; set; }
        public bool IsLastInfo { get; set; }
        public bool IsFocused { get; set; }
        public bool IsIgnorablePatchToServer { get; set; }

        /// <summary>
        /// Clears the date and its month, leap and until-now choices.
        /// </summary>
        public void ResetData()
        {
            // Fields are written directly, skipping Set, so no notice goes out per field.
            // _leapString, the years, the values and _isEditAble keep their values.
            _display = null;
            _month = null;
            _isLeapMonth = false;
            _selectedLeapIndex = 0;
            _bUntilNow = false;
            // An empty property name tells WPF bindings that all properties changed, so one notice
            // refreshes the whole entry.
            RaisePropertyChanged(string.Empty);
        }

        public bool Equals(Interface.IProfileEditContentModel other)
        {
            // A null or a non-date entry fails the pattern and gives false. Example: two Birthday
            // entries with the same text and month, one marked leap, are not equal.
            return other is ProfileDateContentModel date && date._fildType == _fildType && date._display == _display && date._month == _month
                && date._isLeapMonth == _isLeapMonth && date._bUntilNow == _bUntilNow;
        }

        /// <summary>
        /// A copy of the entry's state, with no listeners of its own.
        /// </summary>
        public object Clone()
        {
            // The initializer can set private fields because it runs inside the class. Strings and
            // DateTime values are immutable, so neither entry can change the other through them.
            // _onResetDateCommand is not copied, so the copy starts with null there.
            return new ProfileDateContentModel
            {
                _display = _display,
                _month = _month,
                _isEditAble = _isEditAble,
                _columnIndex = _columnIndex,
                _leapString = _leapString,
                _isLeapMonth = _isLeapMonth,
                _selectedLeapIndex = _selectedLeapIndex,
                _fildType = _fildType,
                _startYear = _startYear,
                _endYear = _endYear,
                _startValue = _startValue,
                _endValue = _endValue,
                _isLeap = _isLeap,
                _bUntilNow = _bUntilNow,
                _bDoNotDisConvert = _bDoNotDisConvert,
                _isDateVisisible = _isDateVisisible,
                _behindDays = _behindDays,
                TextType = TextType,
                Necessary = Necessary,
                IsError = IsError,
                IsLastInfo = IsLastInfo,
                IsFocused = IsFocused,
                IsIgnorablePatchToServer = IsIgnorablePatchToServer,
            };
        }
    }
}
