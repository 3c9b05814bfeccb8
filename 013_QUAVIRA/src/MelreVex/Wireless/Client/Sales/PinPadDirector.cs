using System;
using System.Collections.Generic;
using System.Globalization;

namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// Holds the one card terminal driver of this workstation. The driver is made from the
	/// POSEquipmets settings (PinPad model and PinPadPort) on first use and kept while the
	/// workstation runs (a disconnect only puts the device down); the cash registers, their
	/// tenders and the sales screens all work through it.
	/// </summary>
	public static class PinPadDirector
	{
		private static readonly object _sync = new object();
		private static AbstractPinPad _pinPad;
		private static bool _initializationProcess;
		private static int _acquireCount;

		// The product list last sent to the pad, so that an unchanged list is not sent again.
		private static readonly List<string> _lastLines = new List<string>();

		/// <summary>
		/// The current driver, or null before InitializePinPad or after ForceDisconnectPinPad.
		/// Setting it to null makes the next InitializePinPad build a new driver.
		/// </summary>
		public static AbstractPinPad PinPad
		{
			get { return _pinPad; }
			set
			{
				lock (_sync)
				{
					_pinPad = value;
					_lastLines.Clear();
				}
			}
		}

		/// <summary>
		/// Marks whether the driver is already initialized (or being initialized). While set,
		/// InitializePinPad does nothing; clearing it lets the next call build the driver again.
		/// </summary>
		public static void SetPinPadInitializationProcess(bool value)
		{
			lock (_sync)
			{
				_initializationProcess = value;
			}
		}

		/// <summary>
		/// Builds the driver from the settings when there is none yet and initializes it. A model
		/// of "None" (or none set) gives the driver without a device.
		/// </summary>
		public static void InitializePinPad()
		{
			lock (_sync)
			{
				if (_initializationProcess && _pinPad != null)
					return;

				_initializationProcess = true;
				if (_pinPad == null)
				{
					_pinPad = CreatePinPad();
					_lastLines.Clear();
				}
			}
			_pinPad.Initialize();
		}

		/// <summary>
		/// Takes the driver for a card operation, initializing it first when needed (none yet, or
		/// disconnected since). Every call is matched by ReleasePinPad. Returns null when no
		/// driver could be made.
		/// </summary>
		public static AbstractPinPad AcquirePinPad()
		{
			InitializePinPad();

			lock (_sync)
			{
				if (_pinPad != null)
					_acquireCount++;
				return _pinPad;
			}
		}

		/// <summary>
		/// Hands back the driver taken by AcquirePinPad.
		/// </summary>
		public static void ReleasePinPad()
		{
			lock (_sync)
			{
				if (_acquireCount > 0)
					_acquireCount--;
			}
		}

		public static void ClearTextLines()
		{
			AbstractPinPad pinPad = _pinPad;
			if (pinPad == null)
				return;

			pinPad.ClearTextLines();
			lock (_sync)
			{
				_lastLines.Clear();
			}
		}

		/// <summary>
		/// Puts the pad in its offline (idle) screen.
		/// </summary>
		public static void ShowOfflineForm()
		{
			AbstractPinPad pinPad = _pinPad;
			if (pinPad != null)
				pinPad.SendOffline();
		}

		/// <summary>
		/// Shows the product list screen on a pad that can show products.
		/// </summary>
		public static void ShowProdListForm()
		{
			AbstractPinPad pinPad = _pinPad;
			if (pinPad != null && pinPad.CanShowProduct)
				pinPad.RequestDisplayProductForm();
		}

		/// <summary>
		/// Sends the sale's lines to the pad's product list: one line per item, then the tax and
		/// the total. The list is sent only when it differs from the last one sent, or when
		/// forceUpdate is set.
		/// </summary>
		public static void UpdateProdList(List<string> descriptions, List<decimal> amounts, decimal taxAmount, decimal totalAmount, bool forceUpdate = false)
		{
			AbstractPinPad pinPad = _pinPad;
			if (pinPad == null || !pinPad.CanShowProduct)
				return;

			List<string> lines = new List<string>();
			int count = Math.Min(descriptions.Count, amounts.Count);
			for (int i = 0; i < count; i++)
				lines.Add(FormatLine(descriptions[i], amounts[i]));
			lines.Add(FormatLine("Tax", taxAmount));
			lines.Add(FormatLine("Total", totalAmount));

			lock (_sync)
			{
				if (!forceUpdate && SameLines(lines))
					return;

				_lastLines.Clear();
				_lastLines.AddRange(lines);
			}

			pinPad.ClearTextLines();
			foreach (string line in lines)
				pinPad.AddTextLine(line);
		}

		/// <summary>
		/// Disconnects the device when no card operation holds it (a register closing). The
		/// driver stays, as the other registers still open and their tenders read it; the next
		/// InitializePinPad or AcquirePinPad initializes it again.
		/// </summary>
		public static void DisconnectPinPad()
		{
			AbstractPinPad pinPad;
			lock (_sync)
			{
				if (_acquireCount > 0)
					return;
				pinPad = _pinPad;
				_initializationProcess = false;
				_lastLines.Clear();
			}
			if (pinPad != null)
				pinPad.Disconnect();
		}

		/// <summary>
		/// Disconnects the driver even while it is held (for example before the device's driver
		/// is reinstalled); the next InitializePinPad builds it again.
		/// </summary>
		public static void ForceDisconnectPinPad()
		{
			AbstractPinPad pinPad;
			lock (_sync)
			{
				pinPad = _pinPad;
				_pinPad = null;
				_initializationProcess = false;
				_acquireCount = 0;
				_lastLines.Clear();
			}
			if (pinPad != null)
				pinPad.Disconnect();
		}

		private static bool SameLines(List<string> lines)
		{
			if (lines.Count != _lastLines.Count)
				return false;
			for (int i = 0; i < lines.Count; i++)
				if (!string.Equals(lines[i], _lastLines[i], StringComparison.Ordinal))
					return false;
			return true;
		}

		private static string FormatLine(string text, decimal amount)
		{
			return string.Format(CultureInfo.CurrentCulture, "{0} {1:C}", text, amount);
		}

		/// <summary>
		/// The driver named by POSEquipmets.PinPad on the port POSEquipmets.PinPadPort. The
		/// Moneris 7800 takes its swipe count and timeout from tPOSPPSwipes and tPOSPPCTimeOut; the
		/// Ingenico RBA pin pad on USB and the PAX terminal take theirs from the model's entry in the
		/// POS equipment file; "None", an empty setting or a model this client has no settings for
		/// gives the driver without a device.
		/// </summary>
		private static AbstractPinPad CreatePinPad()
		{
			string model = Convert.ToString(Config.GetConfigurationParameter("POSEquipmets.PinPad"));
			string port = Convert.ToString(Config.GetConfigurationParameter("POSEquipmets.PinPadPort"));

			if (!string.IsNullOrEmpty(model) && model.IndexOf("Moneris", StringComparison.OrdinalIgnoreCase) >= 0)
			{
				int swipes;
				int timeout;
				int.TryParse(Convert.ToString(Config.GetConfigurationParameter("POSEquipmets.tPOSPPSwipes")), NumberStyles.Integer, CultureInfo.InvariantCulture, out swipes);
				int.TryParse(Convert.ToString(Config.GetConfigurationParameter("POSEquipmets.tPOSPPCTimeOut")), NumberStyles.Integer, CultureInfo.InvariantCulture, out timeout);
				return new MonerisPinPad(port, string.Empty, swipes, timeout);
			}

			// The model's entry in the POS equipment file: the Ingenico RBA pin pad on USB and the PAX
			// terminal by their ids, each with that entry's settings.
			if (!string.IsNullOrEmpty(model) && model != "None")
			{
				QUAVIRA.OPOS.PinPadInfo info = new QUAVIRA.OPOS.PinPadInfo(model);
				if (info.ID == (int)PinpadType.IsmContactLess_SC250_USB)
					return new IngenicoPinPad(port, string.Empty, info.ID, info.USBVendorId, info.USBProductId);
				if (info.ID == (int)PinPads.PinPadId.Pax)
					return new PaxPinPad(port, string.Empty, info.ID, info.DefaultPort, info.CheckInterval, info.CommandTimeout, info.LogFilePath, info.LogLevel, info.LogSwitchMode);
			}

			return new DummyPinPad(port, string.Empty, 0);
		}
	}
}
