/*
 * Holds one profile field being edited as a bindable list of entries, with a title and a field
 * type. The view binds to BodyCollection and to three command properties that other code assigns;
 * this class only stores those commands and announces changes to them. OriginBodyCollection begins
 * as the very same collection object as BodyCollection, so the two diverge only once either setter
 * is given a new collection. Each setter raises its change notice only when the new value differs
 * from the stored one, and equality looks at the field type and the entries in order.
 */
using System.Collections.ObjectModel;
using BizTalk.Main.Member.Profile.Model.Collection;
using BizTalk.Main.Member.Profile.Model.Component;
using BizTalk.MVVM;
using GalaSoft.MvvmLight.Command;
using System;
using System.Linq;
using System.Windows.Input;
using BizTalk.Main.Member.Profile.Model.Interface;
using log4net;

namespace BizTalk.Main.Member.Profile.Model
{
    public sealed partial class ProfileEditInfoListModel : BaseViewModel, IEquatable<ProfileEditInfoListModel>
    {
        private readonly int _k_Max_Add_Count;
        private string _charSpace;
        private string _compSpace;
        private ObservableCollection<IProfileEditContentModel> _bodyCollection;
        private ObservableCollection<IProfileEditContentModel> _originBodyCollection;
        private bool _isVerify;
        private ProfileEditFildType _type;
        /// <summary>
        /// Readonly with no setter, unlike Type, so the title is fixed once the constructor has
        /// run.
        /// </summary>
        private readonly string _title;
        private bool _isAddEnabled;
        private ICommand _onBtnProfileFiledRemoveCommand;
        private ICommand _onAddProfileInfoCommand;
        private ICommand _onItemLostFocusedCommand;

        /// <summary>
        /// Every list starts with one non-removable, last, add-enabled entry of the field, with its
        /// text and under the field's limit, so the view never binds to an empty list.
        /// </summary>
        public ProfileEditInfoListModel(ProfileEditFieldInfo fieldInfo, string display)
        {
            _type = fieldInfo.Type;
            _title = fieldInfo.Title;
            _bodyCollection = new ObservableCollection<IProfileEditContentModel>();
            // Display, MaxLength and MinLength each recompute the entry's length text and error as
            // they are set, so the finished entry reflects all three whatever their order here; a
            // field that allows null gets a floor of 0, so its empty text raises no length error.
            _bodyCollection.Add(new ProfilePlainContentModel
            {
                Type = fieldInfo.Type,
                IsEditAble = fieldInfo.IsEditable,
                IsRemoveAble = false,
                Display = display,
                MaxLength = fieldInfo.MaxTextLength,
                MinLength = fieldInfo.AllowNull ? 0 : fieldInfo.Min,
                TextType = null,
                IsLastInfo = true,
                IsAddEnabled = true
            });
            // Points at the same collection, not a copy: an entry added to BodyCollection also
            // appears in OriginBodyCollection until either property is given a new collection.
            _originBodyCollection = _bodyCollection;
        }

        public ObservableCollection<IProfileEditContentModel> BodyCollection
        {
            get { return _bodyCollection; }
            set
            {
                // Compares references, so assigning the current collection again raises nothing,
                // while a different collection with equal entries still raises a notice.
                if (_bodyCollection == value) return;
                _bodyCollection = value;
                RaisePropertyChanged(nameof(BodyCollection));
            }
        }

        public ObservableCollection<IProfileEditContentModel> OriginBodyCollection
        {
            get { return _originBodyCollection; }
            set
            {
                if (_originBodyCollection == value) return;
                _originBodyCollection = value;
                RaisePropertyChanged(nameof(OriginBodyCollection));
            }
        }

        public string CharSpace
        {
            get { return _charSpace; }
            set
            {
                // String equality compares by value, so assigning equal text raises no notice.
                if (_charSpace == value) return;
                _charSpace = value;
                RaisePropertyChanged();
            }
        }

        public string CompSpace
        {
            get { return _compSpace; }
            set
            {
                if (_compSpace == value) return;
                _compSpace = value;
                RaisePropertyChanged();
            }
        }

        public bool IsVerify
        {
            get { return _isVerify; }
            set
            {
                if (_isVerify == value) return;
                _isVerify = value;
                RaisePropertyChanged(nameof(IsVerify));
            }
        }

        /// <summary>
        /// The title of the field, shown above its entries.
        /// </summary>
        public string Title => _title;

        public ProfileEditFildType Type
        {
            get { return _type; }
            set
            {
                if (_type == value) return;
                _type = value;
                RaisePropertyChanged(nameof(Type));
            }
        }

        public bool IsAddEnabled
        {
            get { return _isAddEnabled; }
            set
            {
                if (_isAddEnabled == value) return;
                _isAddEnabled = value;
                RaisePropertyChanged(nameof(IsAddEnabled));
            }
        }

        /// <summary>
        /// Stored and announced but never created here, so a button bound to it has no command
        /// until some other code assigns one.
        /// </summary>
        public ICommand OnBtnProfileFiledRemoveCommand {
            get { return _onBtnProfileFiledRemoveCommand; }
            set {
                if (_onBtnProfileFiledRemoveCommand == value)
                    return;
                _onBtnProfileFiledRemoveCommand = value;
                RaisePropertyChanged(nameof(OnBtnProfileFiledRemoveCommand));
            }
        }

        public ICommand OnAddProfileInfoCommand {
            get { return _onAddProfileInfoCommand; }
            set {
                if (_onAddProfileInfoCommand == value)
                    return;
                _onAddProfileInfoCommand = value;
                RaisePropertyChanged(nameof(OnAddProfileInfoCommand));
            }
        }

        public ICommand OnItemLostFocusedCommand
        {
            get { return _onItemLostFocusedCommand; }
            set
            {
                if (_onItemLostFocusedCommand == value)
                    return;
                _onItemLostFocusedCommand = value;
                RaisePropertyChanged(nameof(OnItemLostFocusedCommand));
            }
        }

        /// <summary>
        /// The same field with equal entries in the same order.
        /// </summary>
        public bool Equals(ProfileEditInfoListModel other)
        {
            // SequenceEqual uses the entries' own IEquatable Equals, which for plain entries
            // compares id, type and both texts. Two lists holding the same entries in another
            // order are therefore unequal, and a null other gives false. The other list's
            // collection must not be null, since SequenceEqual rejects a null sequence.
            return other != null && other._type == _type && other._bodyCollection.SequenceEqual(_bodyCollection);
        }
    }
}
