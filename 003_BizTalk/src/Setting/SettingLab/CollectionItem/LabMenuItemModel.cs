/*
 * A read-only row contract and its implementation for a list of lab options. Each row carries menu
 * text, a description, a feedback URL, the LabMenuItem it stands for, checked and enabled flags,
 * and commands for navigating and for a check change. Every property returns its backing field as
 * is.
 */
using System.Windows.Input;

namespace BizTalk.Setting.SettingLab.CollectionItem
{
    public interface ILabMenuItemModel
    {
        string MenuText { get; }
        string MenuDescription { get; }
        string MenuFeedbackURL { get; }
        ICommand OnRequestNavigateCommand { get; }
        ICommand IsCheckChangedCommand { get; }
        LabMenuItem MenuItem { get; }
        bool IsCheck { get; }
        bool IsEnabled { get; }
    }

    /// <summary>
    /// Internal while the interface is public, so code outside the assembly reaches rows only
    /// through ILabMenuItemModel, the type SettingLabVM's collection holds.
    /// </summary>
    internal class LabMenuItemModel : System.ComponentModel.INotifyPropertyChanged, ILabMenuItemModel
    {
        private string _menuText;
        private string _menuDescription;
        private string _menuFeedbackURL;
        private ICommand _isCheckChangedCommand;
        private LabMenuItem _menuItem;
        private bool _isCheck;
        private bool _isEnabled;
        private ICommand _onRequestNavigateCommand;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public string MenuText => _menuText;
        public string MenuDescription => _menuDescription;
        public string MenuFeedbackURL => _menuFeedbackURL;
        public ICommand OnRequestNavigateCommand => _onRequestNavigateCommand;
        public ICommand IsCheckChangedCommand => _isCheckChangedCommand;
        public LabMenuItem MenuItem => _menuItem;
        public bool IsCheck => _isCheck;
        public bool IsEnabled => _isEnabled;
    }
}
