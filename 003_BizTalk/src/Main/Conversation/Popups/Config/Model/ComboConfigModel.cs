/*
 * A settings row with a header, a sub-header, a command and a list of string choices.
 */
using BizTalk.Commands;
using BizTalk.Properties;
using EpWpfBase.Helpers;
using EpWpfBase.Models.MenuModel;
using System.Collections.ObjectModel;
using System.Windows.Input;
using EpWpfBase.Controls;
using System.Windows;
using BizTalk.Main.Conversation.Popups.Config.Model.Interface;

namespace BizTalk.Main.Conversation.Popups.Config.Model {
    /// <summary>
    /// Unlike the button and toggle rows, it doesn't derive from ViewModelBase, and its setters
    /// just store the value, raising no PropertyChanged.
    /// </summary>
    public class ComboConfigModel : IMenuModel, IConfigModel {
        private string _header;
        private string _subHeader;
        private string _description;
        private ICommand _menuCommand;
        private object _menuCommandParameter;
        private bool _isEnabled;
        /// <summary>
        /// The choices are an ObservableCollection, so adding or removing items notifies bound
        /// views even though the row's properties don't.
        /// </summary>
        private ObservableCollection<string> _items;

        public string Header { get => _header; set => _header = value; }
        public string SubHeader { get => _subHeader; set => _subHeader = value; }
        public ICommand MenuCommand => _menuCommand;
        public object MenuCommandParameter { get => _menuCommandParameter; set => _menuCommandParameter = value; }
        public bool IsEnabled { get => _isEnabled; set => _isEnabled = value; }
    }
}
