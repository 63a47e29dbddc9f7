using System.Diagnostics;
using System.IO;

namespace DbDiff.Common.Helper
{
	/// <summary>
	/// Trace listener that puts the local date and time, then a tab, in front of every message
	/// passed to Write or WriteLine.
	/// </summary>
	public class DebugLogTraceListener : TextWriterTraceListener
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DebugLogTraceListener"/> class.
		/// </summary>
		public DebugLogTraceListener()
			: base()
		{}
		/// <summary>
		/// Initializes a new instance of the <see cref="DebugLogTraceListener"/> class.
		/// </summary>
		/// <param name="stream">A <see cref="T:System.IO.Stream"/> to receive the output.</param>
		public DebugLogTraceListener(Stream stream)
			: base(stream)
		{}
		/// <summary>
		/// Initializes a new instance of the <see cref="DebugLogTraceListener"/> class.
		/// </summary>
		/// <param name="textWriter">A <see cref="T:System.IO.TextWriter"/> to receive the output.</param>
		public DebugLogTraceListener(TextWriter textWriter)
			: base(textWriter)
		{}
		/// <summary>
		/// Initializes a new instance of the <see cref="DebugLogTraceListener"/> class.
		/// </summary>
		/// <param name="fileName">The name of the file where the output will be written.</param>
		public DebugLogTraceListener(string fileName)
			: base(fileName)
		{}
		/// <summary>
		/// Initializes a new instance of the <see cref="DebugLogTraceListener"/> class.
		/// </summary>
		/// <param name="stream">A <see cref="T:System.IO.Stream"/> to receive the output.</param>
		/// <param name="name">A name for this listener.</param>
		public DebugLogTraceListener(Stream stream, string name)
			: base(stream, name)
		{}
		/// <summary>
		/// Initializes a new instance of the <see cref="DebugLogTraceListener"/> class.
		/// </summary>
		/// <param name="textWriter">A <see cref="T:System.IO.TextWriter"/> to receive the output.</param>
		/// <param name="name">A name for this listener.</param>
		public DebugLogTraceListener(TextWriter textWriter, string name)
			: base(textWriter, name)
		{}
		/// <summary>
		/// Initializes a new instance of the <see cref="DebugLogTraceListener"/> class.
		/// </summary>
		/// <param name="fileName">The name of the file where the output will be written.</param>
		/// <param name="name">A name for this listener.</param>
		public DebugLogTraceListener(string fileName, string name)
			: base(fileName, name)
		{}
		/// <summary>
		/// Writes a message to this instance's Listeners.
		/// </summary>
		/// <param name="message">The message.</param>
		public override void Write(string message)
		{
			// The format uses "HH", a 24-hour clock, so morning and afternoon times differ. Change
			// the format here and in WriteLine together.
			message = System.DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss") + "\t" + message;
			base.Write(message);
		}
		/// <summary>
		/// Writes a message to this instance's Listeners followed by a line terminator.
		/// </summary>
		/// <param name="message">The message.</param>
		public override void WriteLine(string message)
		{
			// Same prefix as Write. WriteLine builds its own prefix instead of calling Write, so
			// each line gets exactly one timestamp.
			message = System.DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss") + "\t" + message;
			base.WriteLine(message);
		}
	}
}
