/*
 * Modal dialog that collects an MEID. Its behaviour lives in five services registered on Load,
 * which hook the public controls. The accepted value is written into MEID, which the caller reads
 * after ShowDialog.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using ValnoLia.Documents.UI.Core;
using MelreVex.Wireless.Client;
using ValnoLia.Documents.UI;
using wscommon;
using wsc = WirelessClient;

namespace ValnoLia.Client.JalneLor
{
	internal partial class MEIDScanningScreen : FormBase
	{
		#region Fields

		private ServiceCollection _services;

		/// <summary>
		/// The controls are public so the services can attach handlers to them and change them
		/// through Screen.
		/// </summary>
		public UltraButton buttonOK;
		public UltraButton buttonCancel;
		public Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorMEID;
		public Infragistics.Win.UltraWinEditors.UltraOptionSet optionSetEqupment;
		public PictureBox pictureBoxBusy;

		#endregion

		#region Private methods

		/// <summary>
		/// Runs from Load rather than the constructor, so InitializeComponent has already created
		/// the controls. Initialize is invoked only after all five services are added.
		/// </summary>
		private void InitializeServices()
		{
			_services = new ServiceCollection(this);
			_services.Add("Initialize", new InitializerService());
			_services.Add("Scanning", new ScanningService());
			_services.Add("Focus", new FocusService());
			_services.Add("OK", new OKService());
			_services.Add("Cancel", new CancelService());

			_services["Initialize"].Invoke();
		}

		#endregion

		#region Constructors

		public MEIDScanningScreen()
			: base()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Stays empty until OKService stores the trimmed MEID.
		/// </summary>
		private string _meid = string.Empty;

		public string MEID
		{
			get { return _meid; }
			set { _meid = value; }
		}

		#endregion

		#region Event handling

		private void MEIDScanningScreen_Load(object sender, EventArgs e)
		{
			InitializeServices();
		}

		#endregion
	}
}
