using System;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using EpWpfBase.Models.MenuModel;

namespace BizTalk.Setting.SettingNavBar
{
    public class NavMenuModel : ViewModelBase, IMenuModel
    {
        /// <summary>
        /// Header text, the page it opens and what shows that page.
        /// </summary>
        public NavMenuModel(string menuHeader, SettingPage pageType, Action<SettingPage> showPage)
        {
            _menuHeader = menuHeader;
            _menuPageType = pageType;
            _isCheckChangedCommand = new RelayCommand(() => showPage(_menuPageType), keepTargetAlive: true);
        }

        private string _menuHeader;
        private ICommand _isCheckChangedCommand;
        private bool _isChecked;
        private SettingPage _menuPageType;

        public string Header => _menuHeader;

        /// <summary>
        /// Runs when the item is checked or unchecked.
        /// </summary>
        public ICommand MenuCommand => _isCheckChangedCommand;
    }
}
