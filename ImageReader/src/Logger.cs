using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

/// <summary>
/// Writes plain log lines to the console, each one prefixed with its level and the name of the
/// class that created the log.
/// </summary>
public class Logger
{
	/// <summary>
	/// The log calls used by the program's classes
	/// </summary>
	public interface ILog
	{
		void Debug(object message);
		void DebugFormat(string format, params object[] args);
		void Info(object message);
		void Error(object message);
	}

	/// <summary>
	/// Create a log named after the calling class
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static ILog CreateLog()
	{
		Type caller = new StackFrame(1, false).GetMethod().DeclaringType;
		return new ConsoleLog(caller == null ? "?" : caller.FullName);
	}

	private class ConsoleLog : ILog
	{
		private readonly string name;

		public ConsoleLog(string name)
		{
			this.name = name;
		}

		public void Debug(object message) { Write("DEBUG", message); }

		public void DebugFormat(string format, params object[] args) { Write("DEBUG", string.Format(format, args)); }

		public void Info(object message) { Write("INFO", message); }

		public void Error(object message) { Write("ERROR", message); }

		private void Write(string level, object message)
		{
			Console.WriteLine("{0} {1} - {2}", level, name, message);
		}
	}
}
