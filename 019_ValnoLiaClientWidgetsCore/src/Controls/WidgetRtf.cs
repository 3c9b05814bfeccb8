using Infragistics.Win;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using ValnoLia.Client.Widgets.Core.Dialogs;
using Infragistics.Win.Misc;



namespace ValnoLia.Client.Widgets.Core.Controls
{
    public partial class WidgetRtf : ValnoLia.Client.Widgets.Core.Controls.WidgetBase
	{
		const int sideSpacing = 5;
		const int topBottomSpacing = 3;
		public static int defaultWidth = 300;
		public static int defaultHeight = 300;
		#region Members

		/// <summary>
		/// Upper limit for WidgetBarHeight. Smaller widgets report their own height.
		/// </summary>
		public static int MaxWidgetBarHeight = 450;
		#endregion Members

		#region Construction

		public WidgetRtf()
		{
			drawPanel = false;
			this.Size = new Size(defaultWidth, defaultHeight);
			InitializeComponent();
			rtf.BackColor = Color.DarkGray;
            // Users cannot type into the panel. Its content comes from the descriptor.
            this.rtf.ReadOnly = true;
            this.minWidth = 200;
            this.minHeight = 150;
		}

		#endregion Construction

		#region Base Class Overrides

		/// <summary>
		/// Override the base widget bar height
		/// </summary>
		internal override int WidgetBarHeight 
		{ 
			get 
			{ 
				// A 600-pixel widget reports 450, and a 300-pixel one reports 300.
				if(this.Height <= MaxWidgetBarHeight)
				{
					return this.Height;
				}
				return MaxWidgetBarHeight; 
			} 
		}

		protected override void OnResize(EventArgs e)
		{
			Rectangle invalidRect = CreateBackgroundRectangle();

			Rectangle panelRect = GetPanelRectangle(invalidRect);

			// The constructor sets Size before InitializeComponent creates rtf and panel. This
			// check keeps OnResize from using them while they are null.
			if(rtf != null)
			{
				panel.Location = panelRect.Location;
				panel.Size = panelRect.Size;
			}

			base.OnResize(e);
		}
		#endregion

		#region Descriptor

		/// Widgets must be able to load data from a descriptor
		/// and to save its data to a descriptor.
		/// The Rtf property corresponds to data here.
		/// 
		/// <summary>
		/// Transfers data to a WidgetDescriptor
		/// concrete object
		/// </summary>
		/// <param name="descriptor"></param>
		public override void SaveDataToDescriptor(WidgetDescriptor descriptor)
		{
			base.SaveDataToDescriptor(descriptor);
			WidgetRtfDescriptor descriptorRtf = descriptor as WidgetRtfDescriptor;
			if(!(descriptor is WidgetRtfDescriptor))
			{
				throw new System.ArgumentException("Invalid type or null parameter, Expected WidgetRtfDescriptor.","descriptor");
			}
			descriptorRtf.rtf = this.rtf.Rtf;
			// The colour is stored as an ARGB integer so it serialises as a plain XML number.
			descriptorRtf.BackColor = this.rtf.BackColor.ToArgb();
		}

		/// <summary>
		/// Transfers data from a WidgetDescriptor
		/// concrete object
		/// </summary>
		/// <param name="descriptor"></param>
		public override void LoadDataFromDescriptor(WidgetDescriptor descriptor)
		{
			base.LoadDataFromDescriptor(descriptor);

			// Kept so rtf_VisibleChanged can reload the content when the box is shown again.
			widgetDescriptor = descriptor;
			WidgetRtfDescriptor descriptorRtf = descriptor as WidgetRtfDescriptor;
			if(descriptorRtf == null)
			{
				throw new System.ArgumentException("Invalid type or null parameter, Expected WidgetRtfDescriptor." ,"descriptor");
			}
			this.rtf.Rtf = descriptorRtf.rtf;
			this.rtf.BackColor = Color.FromArgb(descriptorRtf.BackColor);
		} 

		#endregion Descriptor

		public override void OnStartMove()
		{
			base.OnStartMove();
			// Hidden while moving. Showing it again in OnEndMove raises VisibleChanged, which
			// reloads the content in the workspace.
			rtf.Visible = false;
		}

		public override void OnEndMove()
		{
			base.OnEndMove();
			rtf.Visible = true;
		}

		private void rtf_VisibleChanged(object sender, EventArgs e)
		{
			
			if(WidgetContainer == EnWidgetContainer.WorkSpace)
			{
				WidgetRtfDescriptor	descriptorRtf = widgetDescriptor as WidgetRtfDescriptor;
				if(descriptorRtf != null)
				{
					rtf.Rtf = descriptorRtf.rtf;
				}
			}
		}
	}

    /// <summary>
    /// Rtf Descriptor
    /// </summary>
	[XmlRoot("WidgetRtf")]
	public class WidgetRtfDescriptor  : WidgetDescriptor
	{
		[XmlElement("rtf")]
		public string rtf;
        [XmlElement("BackColor")]
        public int BackColor = Color.White.ToArgb();

        /// <summary>
        ///  Construct a new object of this class
        /// </summary>
        /// <returns></returns>
        public override WidgetBase CreateControl()
		{
			// Construct new object
			WidgetRtf ctlWidgetRtf = new WidgetRtf();
			// Load its position from descriptor
			ctlWidgetRtf.LoadPositionFromDescriptor(this);
			return ctlWidgetRtf;
		}

        /// <summary>
        /// Used for editing the descriptor
        /// </summary>
        /// <returns></returns>
		public override DialogResult ShowEditDialog()
		{
            EditWidgetRtf dlg = new EditWidgetRtf();
			dlg.Rtf = rtf;
            dlg.WidgetCaption = caption;
            dlg.RtfBackColor = Color.FromArgb(BackColor);

			// The fields change only on OK, and Cancel leaves the descriptor untouched.
			DialogResult result = dlg.ShowDialog();
			if(result == DialogResult.OK)
			{
				rtf = dlg.Rtf;
                caption = dlg.WidgetCaption;
                BackColor = dlg.RtfBackColor.ToArgb();
			}
			return result;
		}

        /// <summary>
        /// Returns a new descriptor of this type
        /// </summary>
        /// <returns></returns>
		public override WidgetDescriptor GetDescriptor()
		{
			return new WidgetRtfDescriptor();
		}

        /// <param name="childWidget"></param>
		public override void CopyParentInfo(WidgetDescriptor childWidget)
		{
			// Transfer parent widget 
			base.CopyParentInfo(childWidget);

			// Copy data from ourselves
			((WidgetRtfDescriptor)childWidget).rtf = rtf;
            ((WidgetRtfDescriptor)childWidget).BackColor = this.BackColor;
		}


        /// <param name="parentWidget"></param>
		public override void MoveParentInfo(WidgetDescriptor parentWidget)
		{
			
			base.MoveParentInfo(parentWidget);

			// Copy data from ourselves
			((WidgetRtfDescriptor)parentWidget).rtf = rtf;
            ((WidgetRtfDescriptor)parentWidget).BackColor = this.BackColor;
			// After handing its text to the parent, this descriptor holds an empty rtf, and
			// BackColor is left as it is.
			this.rtf = "";
		}


        /// <param name="sourceDescriptor"></param>
        public override void AssignPosAndDataFrom(WidgetDescriptor sourceDescriptor)
		{
			base.AssignPosAndDataFrom(sourceDescriptor);
			WidgetRtfDescriptor descriptorSource = sourceDescriptor as WidgetRtfDescriptor;
			if(descriptorSource == null)
			{
				// A source of another descriptor type gives only its base position and data.
				return;
			}
			this.rtf = descriptorSource.rtf;
            this.BackColor = descriptorSource.BackColor;
		}

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild this descriptor from
        /// the saved layout.
        /// </summary>
        public WidgetRtfDescriptor()
        {
            
        }
        
    }
}
