using System;

namespace DbDiff.Common.Helper
{
	/// <summary>
	/// The logger base
	/// </summary>
	public abstract class LoggerBase
	{
		/// <summary>
		/// Writes the log.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="eventType">Type of the event.</param>
		protected abstract void WriteLog(string message, LogEventType eventType);
	}
}
