/*
 * Wraps a SelectCommPort form in a designer Component so a COM port picker can be placed on a form
 * and shown modally. Each property passes straight through to the one SelectCommPort instance the
 * component creates, so settings made before ShowDialog are what the form uses when it opens.
 * Disposing the component also disposes that form.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MiveRix.WinForms.JALRIVO.SDK;

namespace MiveRix.WinForms.JALRIVO.CommPortComponent
{
	/// <summary>
	/// Summary description for SelectCommPortDialog.
	/// </summary>
    [ToolboxBitmap(typeof(SelectCommPortDialog), "MiveRix.WinForms.JALRIVO.CommPortComponent.SelectCommPortDialog.bmp")]
    [DefaultProperty("commPort"), 
    Description("Dialog component that provides a self-contained interface for selecting the imager COM port. The COM port can be saved as the default as read by the CommPorts class DefaultCommPort property"), 
    Category("Hand Held Imager")]
	public class SelectCommPortDialog : Component
	{
		bool bDisposed;
		IContainer components;
		/// <summary>
		/// Created once for each component and reused by every ShowDialog call; all properties
		/// below read and write this form.
		/// </summary>
		SelectCommPort selectPort = new SelectCommPort();

		public SelectCommPortDialog()
		{
			// This call is required by the Windows.Forms Component Designer.
			InitializeComponent();
			// Only this constructor presets Location to (-1, -1); the container overload leaves
			// the form's own Location.
			this.Location = new Point(-1, -1);
		}
	
		public  SelectCommPortDialog(IContainer container)
		{
			// Required for Windows.Forms Class Composition Designer support
			container.Add(this);

			InitializeComponent();
		}
		
		public DialogResult ShowDialog()
		{
			// Blocks until the form closes and returns the form's own result.
			return selectPort.ShowDialog();
		}

		[Description("Location for the dialog box. StartPosition must be set to Manual."), Browsable(true)]
		public Point Location
		{
			get{return selectPort.Location;}
			set{selectPort.Location = value;}
		}

		[Description("Method used to position the dialog box."), Browsable(true)]
		public FormStartPosition StartPosition
		{
			get{return selectPort.StartPosition;}
			set{selectPort.StartPosition = value;}
		}

		[Browsable(false)]
		internal Size Size
		{
			get{return selectPort.Size;}
		}

		[Browsable(false)]
		internal int Width
		{
			get{return selectPort.Width;}
			set{selectPort.Width = value;}
		}
		 
		[Browsable(false)]
		internal int Height
		{
			get{return selectPort.Height;}
			set{selectPort.Height = value;}
		}

		[Browsable(true)]
		public int DialogHeight
		{
			// Read-only public view of the same form Height that the internal Height property can
			// set.
			get{return selectPort.Height;}
		}

		[Browsable(true)]
		public int DialogWidth
		{			
			get{return selectPort.Width;}
		}

		[Description("Select Comm Port dialog's background color."), Browsable(true), Category("Select CommPort Dialog")]
		public Color BackColor
		{
			get{return selectPort.BackColor;}
			set{selectPort.BackColor = value;}
		}

		[Description("COM port to display as current in the COM port list."), Browsable(false), Category("Select CommPort Dialog")]
		public eCommPort commPort
		{
			// Reads the form's CommPort at the time of the call, so a value read after ShowDialog
			// is whatever the form then holds.
			get{return selectPort.CommPort;}
			set{selectPort.CommPort = value;}
		}

		[Description("Title bar text for the dialog."), Browsable(true), Category("Select CommPort Dialog")]
		public string Text
		{
			get{return selectPort.Text;}
			set{selectPort.Text = value;}
		}

		[Browsable(false)]
		public string currentPortType
		{
			get {return selectPort.CurrentPortType;}
		}

        [Browsable(false)]
        public PortFilters ActiveFilterList
        {
            get { return selectPort.ActiveFilterList; }
            set { selectPort.ActiveFilterList = value; }
        }
		

		#region Clean up the unmanaged componenents
		protected override void Dispose(bool disposing)
		{	// We don't want to call Dispose multiple times so let's check the bDisposed flag first!
			// The flag lets the form and container be disposed only once, though base.Dispose
			// still runs on every call.
			if (!bDisposed)
			{
				if( disposing )
				{
					if (components != null) 
					{
						components.Dispose();
					}

					if (selectPort != null)
						selectPort.Dispose();
				}

				bDisposed = true;
			}
			base.Dispose( disposing );
		}
		#endregion

		private void InitializeComponent()
		{
		}

        /// <summary>
        /// Each basic filter has its own bit (1, 2, 4, 8), and the combined members are sums of
        /// those bits, e.g. SerialAndUSBPorts is 1 + 2 = 3 and AllPorts is 1 + 2 + 4 + 8 = 15.
        /// </summary>
        public enum PortFilters
        {
            SerialPorts = 1,
            USBPorts = 2,
            SerialAndUSBPorts = SerialPorts + USBPorts,
            BlueToothPorts = 4,
            SerialAndUSBPortsAndBluetooth = SerialPorts + USBPorts + BlueToothPorts,
            UnrecognizedPorts = 8,
            SerialAndUnrecognizedPorts = SerialPorts + UnrecognizedPorts,
            USBPortsAndUnrecognized = USBPorts + UnrecognizedPorts,
            SerialAndUSBPortsAndUnrecognized = SerialPorts + USBPorts + UnrecognizedPorts,
            BluetoothAndUnrecognized = BlueToothPorts + UnrecognizedPorts,
            SerialAndBluetoothAndUnrecognized = SerialPorts + BlueToothPorts + UnrecognizedPorts,
            USBAndBluetoothAndUnrecognized = USBPorts + BlueToothPorts + UnrecognizedPorts,
            AllPorts = SerialPorts + USBPorts + BlueToothPorts + UnrecognizedPorts
        }
	}
}
