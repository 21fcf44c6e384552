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
    /// <summary>
    /// Date field in the edit form, with a year range, leap month choice and an "until now" option;
    /// it can be cloned and compared so edits can be checked against the original.
    /// </summary>
    public sealed class ProfileDateContentModel : ViewModelBase, IEquatable<Interface.IProfileEditContentModel>, ICloneable, Interface.IProfileEditContentModel
    {
        private string _display;
        private string _month;
        private bool _isEditing;
        private int _columnIndex;
        private string _leapString;
        private bool _isLeapMonth;
        private int _selectedLeapIndex;
        private ProfileEditFildType _fildType;
        /// <summary>
        /// The inclusive year range offered in the picker.
        /// </summary>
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
    }
}
