/*
 * LabMenuItem names each lab switch. SettingLabVM holds the app settings, a collection of
 * ILabMenuItemModel rows and a command that takes the row whose check changed.
 */
using BizTalk.MVVM;
using BizTalk.Util;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel; 

namespace BizTalk.Setting.SettingLab
{
    public enum LabMenuItem
    {
        QuickSearch,
        QuickMain,
        ExecuteCapure,
        BlockConversationInputBox,
        NotificationCenter,
        AllReadConversation,
        ProgramSoftwareRender,
        ContentsWindowSoftwareRender,
        EmojiAnimation,
    }

    public class SettingLabVM : BaseViewModel
    {
        private BizTalk.Model.AppSettings _appSettings;
        private ObservableCollection<CollectionItem.ILabMenuItemModel> _labItemCollection;
        private RelayCommand<CollectionItem.ILabMenuItemModel> _onIsCheckChangedCommand;
    }
}
