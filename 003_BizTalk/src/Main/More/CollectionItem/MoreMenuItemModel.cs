/*
 * One entry of the More menu, split into a read-only interface for views and a class behind it.
 * The entry carries its text, command, menu item, normal and hover icons, description and a news
 * flag. The class declares PropertyChanged for bindings and keeps a hover flag that the interface
 * does not expose.
 */
using System.Reactive.Linq;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Media;

namespace BizTalk.Main.More.CollectionItem
{
    public interface IMoreMenuItemModel
    {
        string MenuText { get; }
        ICommand MenuCommand { get; }
        MoreMenuItem MenuItem { get; }
        ImageSource MenuIcon { get; }
        ImageSource MenuIconHover { get; }
        string MenuDescription { get; }
        bool HasNewsFeed { get; }
    }

    internal partial class MoreMenuItemModel : INotifyPropertyChanged, IMoreMenuItemModel
    {
        private string _menuText;
        private ICommand _menuCommand;
        private MoreMenuItem _menuItem;
        private ImageSource _menuIcon;
        private ImageSource _menuIconHover;
        private bool _isMouseHover;
        private bool _hasNewsFeed;
        private string _menuDescription;

        public event PropertyChangedEventHandler PropertyChanged;

        public string MenuText => _menuText;
        public ICommand MenuCommand => _menuCommand;
        public MoreMenuItem MenuItem => _menuItem;
        public ImageSource MenuIcon => _menuIcon;
        public ImageSource MenuIconHover => _menuIconHover;
        public string MenuDescription => _menuDescription;
        public bool HasNewsFeed => _hasNewsFeed;
    }
}
