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
    }
}
