using System;
using System.ComponentModel;
using BizTalk.Main.Member.Common.Model.Component;
using BizTalk.Main.Member.Profile.Model.Interface;
using EpFramework.UI.Behaviors.Util;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Microsoft.Xaml.Behaviors.Core;
using Newtonsoft.Json;
using System.Windows.Input;

namespace BizTalk.Main.Member.Profile.Model
{
    public sealed partial class ProfilePlainContentModel : ViewModelBase, IEquatable<IProfileEditContentModel>, INotifyPropertyChanged, ICloneable, IProfileEditContentModel
    {
        /// <summary>
        /// Backing state for one editable profile field line; the interface below exposes most of
        /// it read-only.
        /// </summary>
        private bool _isAddEnabled;
        private bool _isRemoveAble;
        private string _currentLengthInfo;
        private bool _isEditAble;
        private string _display;
        private bool _necessary;
        private int _maxLength;
        private int _minLength;
        private string _textType;
        private bool _isIgnorablePatchToServer;
        private ProfileEditFildType _type;
        private bool _isLastInfo;
        private string _extraDisplay;
        private string _extraDisplayCurrentLengthInfo;
        private ICommand _onTextChangedCommand;
        private bool _isFocused;
        private bool _isError;
        /// <summary>
        /// Id identifies the entry through IProfileEditContentModel.Id.
        /// </summary>
        private int _id;

        public int Id
        {
            get => _id;
            set => Set(ref _id, value);
        }

        public ProfileEditFildType Type
        {
            get => _type;
            set => Set(ref _type, value);
        }

        /// <summary>
        /// The entered text; its length line and error follow it.
        /// </summary>
        public string Display
        {
            get => _display;
            set
            {
                if (Set(ref _display, value))
                    UpdateLengthInfo();
            }
        }

        /// <summary>
        /// A second text of the entry, under the same limit.
        /// </summary>
        public string ExtraDisplay
        {
            get => _extraDisplay;
            set
            {
                if (Set(ref _extraDisplay, value))
                    UpdateLengthInfo();
            }
        }

        /// <summary>
        /// The most characters each text may have; a limit of 0 sets none.
        /// </summary>
        public int MaxLength
        {
            get => _maxLength;
            set
            {
                if (Set(ref _maxLength, value))
                    UpdateLengthInfo();
            }
        }

        /// <summary>
        /// The fewest characters the text may have; an empty text is under it too.
        /// </summary>
        public int MinLength
        {
            get => _minLength;
            set
            {
                if (Set(ref _minLength, value))
                    UpdateLengthInfo();
            }
        }

        /// <summary>
        /// An entry that must not be left empty.
        /// </summary>
        public bool Necessary
        {
            get => _necessary;
            set
            {
                if (Set(ref _necessary, value))
                    UpdateLengthInfo();
            }
        }

        public string TextType
        {
            get => _textType;
            set => Set(ref _textType, value);
        }

        public bool IsEditAble
        {
            get => _isEditAble;
            set => Set(ref _isEditAble, value);
        }

        /// <summary>
        /// True while a text is over the limit or under the floor, or a necessary entry is empty.
        /// </summary>
        public bool IsError => _isError;

        public bool IsLastInfo
        {
            get => _isLastInfo;
            set => Set(ref _isLastInfo, value);
        }

        public bool IsFocused
        {
            get => _isFocused;
            set => Set(ref _isFocused, value);
        }

        public bool IsIgnorablePatchToServer
        {
            get => _isIgnorablePatchToServer;
            set => Set(ref _isIgnorablePatchToServer, value);
        }

        public bool IsRemoveAble
        {
            get => _isRemoveAble;
            set => Set(ref _isRemoveAble, value);
        }

        public bool IsAddEnabled
        {
            get => _isAddEnabled;
            set => Set(ref _isAddEnabled, value);
        }

        /// <summary>
        /// "length/limit" of each text.
        /// </summary>
        public string CurrentLengthInfo => _currentLengthInfo;
        public string ExtraDisplayCurrentLengthInfo => _extraDisplayCurrentLengthInfo;

        /// <summary>
        /// Takes the text as it is typed.
        /// </summary>
        public ICommand OnTextChangedCommand => _onTextChangedCommand ?? (_onTextChangedCommand = new RelayCommand<string>(text => Display = text));

        private void UpdateLengthInfo()
        {
            var length = _display?.Length ?? 0;
            var extraLength = _extraDisplay?.Length ?? 0;
            Set(ref _currentLengthInfo, $"{length}/{_maxLength}", nameof(CurrentLengthInfo));
            Set(ref _extraDisplayCurrentLengthInfo, $"{extraLength}/{_maxLength}", nameof(ExtraDisplayCurrentLengthInfo));
            var isOverLimit = _maxLength > 0 && (length > _maxLength || extraLength > _maxLength);
            Set(ref _isError, isOverLimit || length < _minLength || (_necessary && string.IsNullOrWhiteSpace(_display)), nameof(IsError));
        }

        /// <summary>
        /// Empties the texts.
        /// </summary>
        public void ResetData()
        {
            Display = null;
            ExtraDisplay = null;
        }

        /// <summary>
        /// The same entry with the same texts.
        /// </summary>
        public bool Equals(IProfileEditContentModel other)
        {
            return other != null && other.Id == _id && other.Type == _type && other.Display == _display && other.ExtraDisplay == _extraDisplay;
        }

        /// <summary>
        /// A copy of the entry's state, with no listeners of its own.
        /// </summary>
        public object Clone()
        {
            return new ProfilePlainContentModel
            {
                _isAddEnabled = _isAddEnabled,
                _isRemoveAble = _isRemoveAble,
                _currentLengthInfo = _currentLengthInfo,
                _isEditAble = _isEditAble,
                _display = _display,
                _necessary = _necessary,
                _maxLength = _maxLength,
                _minLength = _minLength,
                _textType = _textType,
                _isIgnorablePatchToServer = _isIgnorablePatchToServer,
                _type = _type,
                _isLastInfo = _isLastInfo,
                _extraDisplay = _extraDisplay,
                _extraDisplayCurrentLengthInfo = _extraDisplayCurrentLengthInfo,
                _isFocused = _isFocused,
                _isError = _isError,
                _id = _id,
            };
        }
    }
}
