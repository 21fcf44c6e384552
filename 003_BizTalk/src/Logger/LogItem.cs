/*
 * Copies one log4net event into a bindable row. The constructor reads the time, level, logger,
 * rendered message, thread, exception text and caller location once. IsFiltered can be set and
 * raises a change notice so the view can hide the row.
 */
using System;
using BizTalk.MVVM;
using BizTalk.Logger.Options.Filter;
using log4net.Core;

namespace BizTalk.Logger
{
    public class LogItem : BaseViewModel, IFilterable
    {
        bool _isFiltered;

        DateTime _time;
        string _level;
        string _logger;
        int _lineNumber;
        string _message;
        string _thread;
        string _exception;
        string _fileName;
        string _methodName;
        readonly string _location;

        public LogItem(LoggingEvent loggingEvent)
        {
            _time = loggingEvent.TimeStamp;
            // A null Level yields a null name rather than an exception.
            _level = loggingEvent.Level?.Name;
            _logger = loggingEvent.LoggerName;
            _message = loggingEvent.RenderedMessage;
            _thread = loggingEvent.ThreadName;
            _exception = loggingEvent.GetExceptionString();

            LocationInfo location = loggingEvent.LocationInformation;
            _fileName = location.FileName;
            _methodName = location.MethodName;
            // A line number that is not an integer leaves 0, because TryParse writes 0 on failure.
            int.TryParse(location.LineNumber, out _lineNumber);
            _location = location.FullInfo;
        }

        /// <summary>
        /// True when a filter hides this item.
        /// </summary>
        public bool IsFiltered
        {
            get => _isFiltered;
            set => SetProperty(ref _isFiltered, value);
        }

        public string Logger => _logger;

        public string Message => _message;
    }
}
