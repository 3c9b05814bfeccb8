/*
 * Drives a pole display through the native PrintLine and ClearScreen calls, either directly
 * through PrintInfo or through a queue that a one-second timer drains one message per tick.
 * AddMessage appends to the queue under its lock and starts the timer, and each tick clears the
 * screen, shows the oldest message and removes it. The lock flag only blocks new queue entries, so
 * PrintInfo and ClearTable still act while locked.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Runtime.InteropServices;

namespace ValnoLia.Client.PoleDisplay
{
	public class BixolonPoleDisplay : IPoleDisplay
	{
		private bool isActive;

		private bool isLocked = false;

		[DllImport("BixolonPOSDriver.dll", EntryPoint = "PrintLine")]
		static extern void PrintLine(string text, int line);

		[DllImport("BixolonPOSDriver.dll", EntryPoint = "ClearScreen")]
		static extern void ClearScreen();

		private System.Timers.Timer timer = new System.Timers.Timer(Convert.ToDouble(1000));

		private List<string[]> MessageQuery = new List<string[]>();

		public BixolonPoleDisplay()
		{
			if (this.AssignPort())
			{
				this.timer.Enabled = true;
				this.timer.Elapsed += new ElapsedEventHandler(this.timer_Elapsed);
			}
		}

		public BixolonPoleDisplay(bool isTimerActive)
		{
			if (this.AssignPort())
			{
				this.timer.Enabled = isTimerActive;
				this.timer.Elapsed += new ElapsedEventHandler(this.timer_Elapsed);
			}
		}

		public void AddMessage(string[] Message)
		{
			if (!this.isActive || this.isLocked)
			{
				return;
			}
			lock (this.MessageQuery)
			{
				this.MessageQuery.Add(Message);
				this.timer.Enabled = true;
			}
		}

		public void PrintInfo(string[] Lines)
		{
			if (!this.isActive)
			{
				return;
			}
			try
			{
				ClearScreen();
                // Only the first two entries are shown, on rows 0 and 1; a shorter array throws
                // after the screen was cleared, and the empty catch leaves only what was printed
                // before the throw.
                PrintLine(Lines[0], 0);
				PrintLine(Lines[1], 1);
			}
			catch
			{
			}
		}

		public void ClearTable()
		{
			ClearScreen();
		}

		public void Lock()
		{
			this.isLocked = true;
		}

		public void UnLock()
		{
			this.isLocked = false;
		}

		private bool AssignPort()
		{
			try
			{
                this.isActive = true;
			}
			catch
			{
				return false;
			}
			return true;
		}

		private void timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			lock (this.MessageQuery)
			{
				this.timer.Enabled = false;
				if (this.MessageQuery.Count == 0)
				{
					return;
				}
				try
				{
					this.PrintInfo(new string[] { string.Empty, string.Empty });
					this.PrintInfo(this.MessageQuery[0]);
					this.MessageQuery.RemoveAt(0);
				}
				finally
				{
					if (this.MessageQuery.Count == 0)
					{
						this.timer.Enabled = false;
					}
				}
				// The timer is re-enabled even when the queue has just emptied, so with two queued
				// messages the third tick finds nothing and is the one that stops the timer.
				this.timer.Enabled = true;
			}
		}
	}
}
