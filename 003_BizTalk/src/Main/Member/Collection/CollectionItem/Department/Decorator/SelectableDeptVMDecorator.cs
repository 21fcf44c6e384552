/*
 * Department row decorator for pick lists. It adds a selected state and dims rows picked before,
 * while the wrapped row supplies the department data.
 */
using System.Reactive.Linq;
using System.Windows;
using BizTalk.Main.Member.Collection.CollectionItem.Department.Action.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.Department.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Home.MemberGallery;
using BizTalk.Util;
using EpBase.Rx;
using GalaSoft.MvvmLight.CommandWpf;

namespace BizTalk.Main.Member.Collection.CollectionItem.Department.Decorator
{
    public class SelectableDeptVMDecorator: DeptVMDecorator, IListItemPick
    {
        #region Fields

        private readonly IDeptInputHandler _singleClickedInputHandler;

        private bool _isSelected = false;
        private bool _isAlreadySelected = false;
        private bool _isListBoxItemDimmed = false;

        private RxCommand<Window> _onItemSpaceKeyPressedCommand = null;
        #endregion

        #region Constructor

        public SelectableDeptVMDecorator(IDeptVM baseVM, IDeptInputHandler singleClickedInputHandler, bool isAlreadySelected) : base(baseVM)
        {
            _singleClickedInputHandler = singleClickedInputHandler;
            // A department already picked starts selected and dimmed. For example, passing true
            // makes IsAlreadySelected, IsSelected and IsListBoxItemDimmed all true, and only
            // IsSelected can change later.
            _isAlreadySelected = isAlreadySelected;
            _isSelected = isAlreadySelected;
            _isListBoxItemDimmed = isAlreadySelected;
        }

        #endregion

        #region Properties

        public bool IsAlreadySelected => _isAlreadySelected;

        public bool IsSelected
        {
            get => _isSelected;
            // Raises PropertyChanged only when the value changes.
            set => Set(ref _isSelected, value);
        }

        public bool IsListBoxItemDimmed => _isListBoxItemDimmed;

        #endregion
    }
}
