/*
 * View model that SettingPageModel creates for the Alarm page. Its fields keep the user's
 * settings, the chosen display type, mobile alarm option and sound, and the collections those
 * choices are picked from. It also keeps an auto-start notify flag with its explanation text, and
 * commands for changes of display, sound and mobile option.
 */
using BizTalk.MVVM;
using BizTalk.Util;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BizTalk.Core.Model.Entity.Setting;
using BizTalk.Model;

namespace BizTalk.Setting.SettingAlarm
{
    public class SettingAlarmVM : BaseViewModel
    {
        private UserSettings _userSettings;

        private string _alarmDisplayType;
        private ComboBoxItem _selectedMobileAlarmConfig;
        private bool _useAutoStartEnableNotify = false;
        private string _autoStartEnableNotifyExplainText = string.Empty;
        private AlarmSoundItem _selectedSoundType;
        private ObservableCollection<string> _alarmDisplayTypeItemCollection;
        private ObservableCollection<AlarmSoundItem> _alarmSoundItems;
        private ObservableCollection<ComboBoxItem> _notifyConfigureCollection;
        private RelayCommand _onDisplaySelectionChangedCommand;
        private ICommand _onSoundComboBoxItemClickCommand;
        private RelayCommand<object> _onMobileAlarmConfigChangedCommand;
        private ICommand _noFunctionCommand;
    }
}
