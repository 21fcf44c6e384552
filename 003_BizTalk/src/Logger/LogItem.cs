using System;
using BizTalk.MVVM;
using BizTalk.Logger.Options.Filter;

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
    }
}
