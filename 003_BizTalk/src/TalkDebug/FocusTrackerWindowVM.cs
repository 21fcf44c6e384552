/*
 * Window view model holding a disposable timer subscription, a LogItem collection and the selected
 * log item.
 */
using BizTalk.MVVM;
using System;
using System.Collections.ObjectModel;

namespace BizTalk.TalkDebug
{
    internal class FocusTrackerWindowVM : BaseWindowViewModel
    {
        private IDisposable _disposableForTimer;
        private readonly ObservableCollection<LogItem> _logItems;
        private LogItem _selectedLogItem;
    }
}
