using System;
using log4net;

namespace BizTalk.Helper
{
    /// <summary>
    /// Hands out the program's loggers.
    /// </summary>
    public static class TxLogManager
    {
        public static ILog GetLogger(Type type)
        {
            return LogManager.GetLogger(type);
        }
    }
}
