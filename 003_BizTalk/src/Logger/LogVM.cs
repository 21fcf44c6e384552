using System;
using System.Windows.Input;
using System.Windows.Threading;
using BizTalk.MVVM;
using BizTalk.Logger.Appender;
using BizTalk.Logger.Options.Filter;
using BizTalk.Resources.ObjectModels;

namespace BizTalk.Logger
{
    public class LogVM : BaseWindowViewModel
    {
        private TimeSpan _loggerPollingTime;
        private readonly DispatcherTimer _logPollingTimer;

        private readonly LogAppender _logAppender;

        private readonly StringFilterOption _defaultFilter;
        private readonly StringFilterOption _loggerFilter;

        private string _filterWord;
        private string _lastFilterWord;

        private string _loggerWord;
        private string _lastLoggerWord;

        private bool _ignoreCase;

        private readonly DispatcherTimer _filterWordInputTimer;

        private ItemObservableCollection<LogItem> _logItems;
        private ILogWindowControl _logWindowControl;
        private string _logDetailText;

        private LogItem _selectedLogItem;
        
        private ICommand _showLogDetailCommand;
        
        private bool _autoScroll;
        
        private ICommand _clearLogsCommand;
    }
}
