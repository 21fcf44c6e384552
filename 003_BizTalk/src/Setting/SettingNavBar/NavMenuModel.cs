using System.Windows.Input;
using GalaSoft.MvvmLight;
using EpWpfBase.Models.MenuModel;

namespace BizTalk.Setting.SettingNavBar
{
    public class NavMenuModel : ViewModelBase, IMenuModel
    {
        /// <summary>
        /// Header text and the page it opens.
        /// </summary>
        public NavMenuModel(string menuHeader, SettingPage pageType)
        {
            _menuItem = menuHeader;
            _menuPageType = pageType;
        }

        private string _menuItem;
        private ICommand _isCheckChangedCommand;
        private bool _isChecked;
        private SettingPage _menuPageType;

        public string Header => _menuItem;

        /// <summary>
        /// Runs when the item is checked or unchecked.
        /// </summary>
        public ICommand MenuCommand => _isCheckChangedCommand;
    }
}
