// Stand-in for Prism's logging contract (Prism.Logging.ILoggerFacade, Category, Priority); Prism
// is not served by any registry. The bootstrapper in Prism.Wpf logs its steps through it.
using System.Diagnostics;
using System.Globalization;

namespace Prism.Logging
{
    /// <summary>
    /// Kind of a log message.
    /// </summary>
    public enum Category
    {
        Debug,
        Exception,
        Info,
        Warn
    }

    /// <summary>
    /// Importance of a log message.
    /// </summary>
    public enum Priority
    {
        None,
        High,
        Medium,
        Low
    }

    /// <summary>
    /// Writes log messages.
    /// </summary>
    public interface ILoggerFacade
    {
        void Log(string message, Category category, Priority priority);
    }

    /// <summary>
    /// Logger that writes each message to System.Diagnostics.Trace.
    /// </summary>
    public class TraceLogger : ILoggerFacade
    {
        public void Log(string message, Category category, Priority priority)
        {
            Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}: {1}. Priority: {2}.", category, message, priority));
        }
    }
}
