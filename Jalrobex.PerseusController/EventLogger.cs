using System;
using System.Diagnostics;

namespace Jalrobex
{
    /// <summary>
    /// Writes the suite's messages to the system event log (under Mono, with
    /// MONO_EVENTLOG_TYPE=local:DIR, to files in DIR). Logging never throws.
    /// </summary>
    public static class EventLogger
    {
        private const string Source = "Perseus";

        /// <summary>
        /// Messages less severe than this level are dropped.
        /// </summary>
        public static TraceLevel LoggingLevel { get; set; } = TraceLevel.Info;

        public static void LogInfo(string message)
        {
            LogMessage(message, TraceLevel.Info);
        }

        public static void LogError(string message)
        {
            LogMessage(message, TraceLevel.Error);
        }

        public static void LogMessage(string message, TraceLevel level)
        {
            if (level == TraceLevel.Off || level > LoggingLevel)
                return;
            try
            {
                if (!EventLog.SourceExists(Source))
                    EventLog.CreateEventSource(Source, "Application");
                EventLog.WriteEntry(Source, message,
                    level == TraceLevel.Error ? EventLogEntryType.Error :
                    level == TraceLevel.Warning ? EventLogEntryType.Warning : EventLogEntryType.Information);
            }
            catch
            {
                // No event log here: the message is lost, the caller goes on.
            }
        }
    }
}
