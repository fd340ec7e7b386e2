using System;
using System.Diagnostics;

public static class LogUtils
{
	public class OverrideException : Exception
	{
		public OverrideException(string message)
			: base(message, null)
		{ }

		/// <summary>
		/// Leaves out the first stack line so the trace starts nearer the caller of Assert.
		/// </summary>
		public override string StackTrace
		{
			get
			{
				string st = base.StackTrace;

				// pop up the first line of the stacktrace
				if (st.IndexOf('\n') != -1)
					st = st.Substring(st.IndexOf('\n'));

				return st;
			}
		}
	}

	#region Logging Methods

	/// <summary>
	/// Calls to this method are removed from builds where DEBUG is not defined.
	/// </summary>
	[Conditional("DEBUG")]
	public static void DebugLog(string in_message)
	{
		LogToScreen(in_message);
	}

	public static void WarningLog(string in_message)
	{
		LogToScreen(in_message);
	}

	public static void ErrorLog(string in_message)
	{
		LogToScreen(in_message);
	}

	#endregion

	#region Assertion Methods

	/// <summary>
	/// Asserts a condition, if false throws an OverrideException with message.
	/// </summary>
	/// <exception cref="OverrideException">Thrown when condition is false.</exception>
	/// <param name="in_condition">Condition to check.</param>
	/// <param name="in_message">If condition false, this message is passed with OverrideException.</param>
	[Conditional("DEBUG")]
	public static void Assert(bool in_condition, string in_message)
	{
		// The call site is compiled out when DEBUG is missing, so the condition is not evaluated
		// at all in release builds.
		if (!in_condition)
			throw new OverrideException(in_message);
	}

	#endregion

	#region Private Utilities

	/// <summary>
	/// Writes a message to the game screen for debugging purposes.
	/// </summary>
	[Conditional("DEBUG")]
	private static void LogToScreen(string in_message)
	{		
		// Returns null when no OnScreenLog is alive, for example before its Awake or after it is
		// destroyed.
		OnScreenLog screenLog = AppSingleton<OnScreenLog>.GetInstance();
		if (screenLog != null)
			screenLog.Log(in_message);
	}

	#endregion
}
