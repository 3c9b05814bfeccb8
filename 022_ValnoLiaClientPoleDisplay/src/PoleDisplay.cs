/*
 * Drives a pole display on a serial port named by the registered terminal equipment, writing two
 * 20-character rows per update. AssignPort reads that port and test-opens it; only on success is
 * the display marked active and the timer hooked up, otherwise every output method does nothing.
 * Messages go through a queue shared under its lock by AddMessage, ClearTable and the one-second
 * timer, which shows one message per tick. PrintInfo opens, writes and closes the port on each
 * call.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.IO.Ports;
using wireless.configuration;
using wireless.configuration.uip;
using Terminal = wireless.configuration.uip.Terminal;

namespace ValnoLia.Client.PoleDisplay
{
	public class PoleDisplay : IPoleDisplay
	{
		private bool isActive;

		private bool isLocked;

		private readonly byte[] ClearBytesArray = new byte[3] {27, 91, 72};

		private readonly List<string[]> MessageQuery = new List<string[]>();

		private readonly System.Timers.Timer timer = new System.Timers.Timer(Convert.ToDouble(1000));

		private string Port = "None";

		public PoleDisplay()
		{
			if (this.AssignPort())
			{
				this.timer.Enabled = true;
				this.timer.Elapsed += new ElapsedEventHandler(this.timer_Elapsed);
			}
		}

		public PoleDisplay(bool isTimerActive)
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

		public void ClearTable()
		{
			lock (this.MessageQuery)
			{
				if (this.MessageQuery.Count == 0)
				{
					this.PrintInfo(new string[] { string.Empty, string.Empty });
					return;
				}
				// With messages pending, the blank pair is queued behind them instead, so it
				// clears the display only after they have all been shown.
				this.MessageQuery.Add(new string[] { string.Empty, string.Empty });
			}
		}

		public void Lock()
		{
			this.isLocked = true;
		}

		public void PrintInfo(string[] Lines)
		{
			if (!this.isActive)
			{
				return;
			}
			string ProductLine = string.Empty;
			string[] lines = Lines;
			// Each entry becomes exactly 20 characters: {"Milk", "2.50"} gives "Milk" plus 16
			// spaces, then "2.50" plus 16 spaces, 40 in all; longer text is cut at 20.
			for (int i = 0; i < lines.Length; i++)
			{
				string Line = lines[i];
				if (Line.Length <= 20)
				{
					Line = Line.PadRight(20);
					ProductLine += Line;
				}
				else
				{
					ProductLine += Line.Substring(0, 20);
				}
			}
			SerialPort savedpc_port = new SerialPort(Port);
            try
            {
                savedpc_port.Open();
            }
            catch
            { }
            // If Open failed above, the writes throw and are swallowed here, so a lost port drops
            // the update silently.
            try
            {
                    savedpc_port.Write(ClearBytesArray, 0, 3);
                    savedpc_port.WriteLine(ProductLine);
            }
            catch
            {
            }
            finally
            {
                savedpc_port.Close();
            }
		}

		public void UnLock()
		{
			this.isLocked = false;
		}

		private bool AssignPort()
		{
			try
			{
				Terminal.RegisteredPOSEquipments _registeredpos = Terminal.RegisteredPOSEquipments.Create();
				if (null != _registeredpos)
				{
					// Colons are stripped, so a setting such as "COM1:" becomes "COM1"; with no
					// equipment record the port name stays "None".
					this.Port = _registeredpos._PoleDisplayPort.Replace(":", "");
				}

				SerialPort p = new SerialPort(this.Port);
				try
				{
					p.Open();
					this.isActive = true;
					p.Close();
				}
				catch
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
			return true;
		}

		private void timer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// The tick runs on a pool thread while AddMessage runs on the UI thread, so both
			// take the queue's lock.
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
				this.timer.Enabled = true;
			}
		}
	}
}
