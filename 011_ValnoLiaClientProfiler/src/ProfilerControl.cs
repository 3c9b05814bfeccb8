using System;
using System.Runtime.InteropServices;

namespace ValnoLia.Client.Profiler
{
	/// <summary>
	/// Each extern binds to DotNetProfiler.dll on its first call, so a missing DLL or entry point
	/// throws only when a member is first used, not when the class loads.
	/// </summary>
	public class ProfilerControl
	{
		[DllImport("DotNetProfiler.dll", CharSet = CharSet.Unicode)]
		private static extern void LogComment(string comment);
		[DllImport("DotNetProfiler.dll")]
		private static extern bool GetProfilerActive();
		[DllImport("DotNetProfiler.dll")]
		private static extern void SetProfilerActive(bool active);
		[DllImport("DotNetProfiler.dll")]
		private static extern bool GetAllocationLoggingActive();
		[DllImport("DotNetProfiler.dll")]
		private static extern void SetAllocationLoggingActive(bool active);
        [DllImport("DotNetProfiler.dll")]
		private static extern bool GetCallLoggingActive();
		[DllImport("DotNetProfiler.dll")]
		private static extern void SetCallLoggingActive(bool active);

		/// <summary>
		/// Shows the profiler control dialog
		/// </summary>
		public void ShowProfilerControl()
		{
			using (ProfilerControlForm controlForm = new ProfilerControlForm())
			{
				controlForm.ShowDialog();
			}
		}
        /// <summary>
        /// A call with a single string picks this overload, so braces in the text are logged as
        /// written and not parsed as format items.
        /// </summary>
        public static void LogWriteLine(string comment)
        {
            LogComment(comment);
        }
        /// <summary>
        /// String.Format throws FormatException when a placeholder index is beyond the args
        /// supplied.
        /// </summary>
        public static void LogWriteLine(string format, params object[] args)
        {
            LogComment(String.Format(format,args));
        }
		/// <summary>
		/// Gets or sets a value indicating entire profiling activity is to be enabled
		/// </summary>
		public static bool ProfilerActive
		{
			// Reads the native flag on every access. Nothing is cached on the managed side.
			get
			{
				return (GetProfilerActive());
			}
			set
			{
				SetProfilerActive(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating object allocation logging is to be enabled
		/// </summary>
		public static bool AllocationLoggingActive
		{
			get
			{
				return (GetAllocationLoggingActive());
			}
			set
			{
				SetAllocationLoggingActive(value);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating method call logging is to be enabled
		/// </summary>
		public static bool CallLoggingActive
		{
			get
			{
				return (GetCallLoggingActive());
			}
			set
			{
				SetCallLoggingActive(value);
			}
		}
	}
}
