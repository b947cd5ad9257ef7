// EventLogger: writes errors and messages to the system's event log under a source name and
// returns the text it wrote. A log that cannot be written to drops the entry.
using System;
using System.Diagnostics;

namespace Torriro.Common
{
	public static class EventLogger
	{
		private const string DefaultSource = "Torriro";

		public static string LogException(Exception ex)
		{
			return LogException(DefaultSource, ex);
		}

		public static string LogException(string source, Exception ex)
		{
			return LogMessage(source, ex.ToString(), EventLogEntryType.Error);
		}

		public static string LogMessage(string source, string message)
		{
			return LogMessage(source, message, EventLogEntryType.Information);
		}

		public static string LogMessage(string source, string message, EventLogEntryType entryType)
		{
			try
			{
				EventLog.WriteEntry(source, message, entryType);
			}
			catch (Exception)
			{
				// No right to create the source, or no event log on this system.
			}
			return message;
		}
	}
}
