/*
 * One log entry: a time, an element name and an element type.
 */
using System;

namespace BizTalk.TalkDebug
{
    internal class LogItem
    {
        private DateTime _time;
        private string _elementName;
        private string _elementType;
    }
}
