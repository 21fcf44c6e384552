/*
 * A settings row with a header, a sub-header and a command to run; it raises change notifications
 * through MvvmLight's Set.
 */
using BizTalk.Windows.ControlWindow;
using EpWpfBase.Models.MenuModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Windows;
using System.Windows.Input;
using BizTalk.Main.Conversation.Popups.Config.Model.Interface;

namespace BizTalk.Main.Conversation.Popups.Config.Model {
    public class ButtonConfigModel : ViewModelBase, IMenuModel, IConfigModel {
        private string _header;
        private string _subHeader;
        private string _description;
        private ICommand _menuCommand;
        private object _menuCommandParameter;
        private bool _isEnabled;

        /// <summary>
        /// Leaves IsEnabled false and MenuCommand null, and nothing can set the command later.
        /// </summary>
        public ButtonConfigModel()
        {
        }

        /// <summary>
        /// A row titled header that runs the command.
        /// </summary>
        public ButtonConfigModel(string header, ICommand menuCommand)
        {
            _header = header;
            _menuCommand = menuCommand;
            _isEnabled = true;
        }

        /// <summary>
        /// Set raises PropertyChanged only when the new value differs from the stored one.
        /// </summary>
        public string Header { get => _header; set => Set(ref _header, value); }
        public string SubHeader { get => _subHeader; set => Set(ref _subHeader, value); }
        /// <summary>
        /// Read-only: the command is fixed by the constructor that takes it.
        /// </summary>
        public ICommand MenuCommand => _menuCommand;
        public object MenuCommandParameter { get => _menuCommandParameter; set => Set(ref _menuCommandParameter, value); }
        public bool IsEnabled { get => _isEnabled; set => Set(ref _isEnabled, value); }
    }
}
