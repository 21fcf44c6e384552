/*
 * Shows what the application logs as a filterable list. An appender on log4net's root logger
 * queues each event. A 200 ms dispatcher timer drains the queue on the UI thread, marks each item
 * against a message filter and a logger-name filter, and asks the window to scroll. Filter input
 * restarts a 300 ms timer whose tick reapplies the filters to every item. Dispose stops both
 * timers and detaches the appender.
 */
using System;
using System.Windows.Input;
using System.Windows.Threading;
using BizTalk.MVVM;
using BizTalk.Logger.Appender;
using BizTalk.Logger.Options.Filter;
using BizTalk.Resources.ObjectModels;
using log4net;
using log4net.Repository.Hierarchy;

namespace BizTalk.Logger
{
    public class LogVM : BaseWindowViewModel
    {
        private TimeSpan _loggerPollingTime;
        private readonly DispatcherTimer _logPollingTimer;

        private readonly LogAppender _logAppender;

        /// <summary>
        /// An item shows only when both this Message filter and _loggerFilter pass.
        /// </summary>
        private readonly StringFilterOption _defaultFilter;
        private readonly StringFilterOption _loggerFilter;

        /// <summary>
        /// _lastFilterWord and _lastLoggerWord hold what was last applied, so a debounce tick with
        /// nothing new skips the rerun.
        /// </summary>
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

        /// <summary>
        /// Starts taking what the application logs; the appender hangs on the root logger until
        /// this view model is disposed.
        /// </summary>
        public LogVM(ILogWindowControl logWindowControl)
        {
            _logWindowControl = logWindowControl;
            _logItems = new ItemObservableCollection<LogItem>();
            _autoScroll = true;

            _defaultFilter = new StringFilterOption(nameof(LogItem.Message));
            _loggerFilter = new StringFilterOption(nameof(LogItem.Logger));
            _filterWordInputTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(300) };
            _filterWordInputTimer.Tick += FilterWordInputTimer_Tick;

            // From here on, events that reach the root logger of the default repository are
            // queued; events logged earlier are not.
            _logAppender = new LogAppender(this);
            ((Hierarchy)LogManager.GetRepository()).Root.AddAppender(_logAppender);

            _loggerPollingTime = TimeSpan.FromMilliseconds(200);
            _logPollingTimer = new DispatcherTimer { Interval = _loggerPollingTime };
            _logPollingTimer.Tick += LogPollingTimer_Tick;
            _logPollingTimer.Start();
        }

        public ItemObservableCollection<LogItem> LogItems => _logItems;

        /// <summary>
        /// Word the messages are filtered by; it applies once typing pauses.
        /// </summary>
        public string FilterWord
        {
            get => _filterWord;
            set
            {
                if (SetProperty(ref _filterWord, value))
                    RestartFilterWordInputTimer();
            }
        }

        /// <summary>
        /// Word the logger names are filtered by; it applies once typing pauses.
        /// </summary>
        public string LoggerWord
        {
            get => _loggerWord;
            set
            {
                if (SetProperty(ref _loggerWord, value))
                    RestartFilterWordInputTimer();
            }
        }

        public bool IgnoreCase
        {
            get => _ignoreCase;
            set
            {
                if (SetProperty(ref _ignoreCase, value))
                    RestartFilterWordInputTimer();
            }
        }

        public bool AutoScroll
        {
            get => _autoScroll;
            set => SetProperty(ref _autoScroll, value);
        }

        /// <summary>
        /// Stop then Start restarts the countdown, so each change pushes the filter run 300 ms
        /// further out; steady typing applies nothing until a pause.
        /// </summary>
        private void RestartFilterWordInputTimer()
        {
            _filterWordInputTimer.Stop();
            _filterWordInputTimer.Start();
        }

        private void FilterWordInputTimer_Tick(object sender, EventArgs e)
        {
            _filterWordInputTimer.Stop();
            // The applied case setting is read back from _defaultFilter. Example: typing "err",
            // deleting the r and retyping it within one pause ends equal to what was applied, so
            // the pass is skipped.
            if (_filterWord == _lastFilterWord && _loggerWord == _lastLoggerWord && _ignoreCase == _defaultFilter.IgnoreCase)
                return;

            _lastFilterWord = _filterWord;
            _lastLoggerWord = _loggerWord;
            _defaultFilter.Word = _filterWord;
            _defaultFilter.IgnoreCase = _ignoreCase;
            _loggerFilter.Word = _loggerWord;
            _loggerFilter.IgnoreCase = _ignoreCase;

            foreach (var logItem in _logItems)
                ApplyFilters(logItem);
        }

        /// <summary>
        /// Moves what the appender queued since the last tick into the list.
        /// </summary>
        private void LogPollingTimer_Tick(object sender, EventArgs e)
        {
            bool added = false;
            // Drains the whole queue, so a burst logged between ticks arrives together and scrolls
            // once.
            while (_logAppender.TryDequeue(out var logItem))
            {
                ApplyFilters(logItem);
                _logItems.Add(logItem);
                added = true;
            }

            // No scroll happens when nothing arrived or AutoScroll is off, so a reader of older
            // rows stays put.
            if (added && _autoScroll)
                _logWindowControl.ScrollToEnd();
        }

        private void ApplyFilters(LogItem logItem)
        {
            // An empty filter passes everything, so with both words empty every item shows; the
            // logger filter is not consulted once the message filter fails.
            logItem.IsFiltered = !(Passes(_defaultFilter, logItem) && Passes(_loggerFilter, logItem));
        }

        private static bool Passes(IFilterOption<string> filter, LogItem logItem)
        {
            // For example, the name "Message" reads LogItem.Message; a null or non-string value
            // reaches ApplyFilter as null, which a non-empty StringFilterOption rejects.
            var value = typeof(LogItem).GetProperty(filter.GetProprtyName()).GetValue(logItem) as string;
            return filter.ApplyFilter(value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timers stop before the appender is detached and closed, so no tick drains it
                // afterward; items still queued are not shown.
                _logPollingTimer.Stop();
                _filterWordInputTimer.Stop();
                ((Hierarchy)LogManager.GetRepository()).Root.RemoveAppender(_logAppender);
                _logAppender.Close();
            }

            base.Dispose(disposing);
        }
    }
}
