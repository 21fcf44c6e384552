/*
 * A profile action button as a menu entry. It implements IMenuModel by giving its display name as
 * Header and its click command as MenuCommand, and it holds three drawing images besides.
 */
using BizTalk.Resources.Controls;
using EpWpfBase.Models.MenuModel;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BizTalk.Main.Member.Profile.Model
{
    public class ActionButtonModel : GalaSoft.MvvmLight.ViewModelBase, IMenuModel
    {
        private string _displayName;
        private ICommand _onBtnClickedItemCommand;
        private DrawingImage _displayImage;
        private DrawingImage _displayOverImage;
        private DrawingImage _displayHideImage;

        /// <summary>
        /// The name shown on the button, also used as the menu header.
        /// </summary>
        public string Header => _displayName;

        public ICommand MenuCommand => _onBtnClickedItemCommand;
    }
}
