/*
 * A check box filter: when it is checked, ToMeetTheConditionsFilter passes only values that are
 * boolean true, and when unchecked everything passes. DefaultValue holds the checked state and can
 * be changed from the box or from code. An internal-update flag keeps each change from being
 * pushed back into the box it came from.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace MelreVex.Wireless.UIP
{
	/// <summary>
	/// Summary description for FilterCarrierActive.
	/// </summary>
	public class FilterCarrierActive : System.Windows.Forms.UserControl, IObjectExplorerFilter
	{
		#region Members

		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private bool _isInternalUpdate;
		private bool _defaultValue;

		#endregion

		#region Constructors

		public FilterCarrierActive()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Also unchecks the box and raises DefaultValueChanged, before anyone can have
			// subscribed.
			DefaultValue = false;
		}
		#endregion

		#region Methods

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.SuspendLayout();
			// 
			// ultraCheckEditor1
			// 
			this.ultraCheckEditor1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraCheckEditor1.Location = new System.Drawing.Point(0, 0);
			this.ultraCheckEditor1.Name = "ultraCheckEditor1";
			this.ultraCheckEditor1.Size = new System.Drawing.Size(112, 16);
			this.ultraCheckEditor1.TabIndex = 0;
			this.ultraCheckEditor1.Text = "Show Active Only";
			this.ultraCheckEditor1.CheckedChanged += new System.EventHandler(this.ultraCheckEditor1_CheckedChanged);
			// 
			// FilterCarrierActive
			// 
			this.Controls.Add(this.ultraCheckEditor1);
			this.Name = "FilterCarrierActive";
			this.Size = new System.Drawing.Size(112, 16);
			this.ResumeLayout(false);

		}
		#endregion

		#region BeginInternalUpdate/EndInternalUpdate
		private bool IsInternalUpdate
		{
			get
			{
				return _isInternalUpdate;
			}
		}

		/// <summary>
		/// The flag is a plain boolean, not a counter: nested Begin calls are absorbed and the
		/// first End clears it.
		/// </summary>
		private void BeginInternalUpdate()
		{
			lock(this)
			{
				if(_isInternalUpdate)
				{
					return;
				}
				_isInternalUpdate = true;
			}
		}

		private void EndInternalUpdate()
		{
			lock(this)
			{
				if(!_isInternalUpdate)
				{
					return;
				}
				_isInternalUpdate = false;
			}
		}
		#endregion

		#region	BeginSetFilters/EndSetFilters
		public void BeginSetFilters()
		{
			// Callers must not use this pair; both methods throw NotSupportedException.
			throw new NotSupportedException();
		}

		public void EndSetFilters()
		{
			throw new NotSupportedException();
		}
		#endregion

		#region DefaultValue
		public object DefaultValue
		{
			get
			{
				return _defaultValue;
			}
			set
			{
				// Null or non-bool values are ignored silently; a bool equal to the current value
				// still raises DefaultValueChanged.
				if(value == null || !(value is bool))
					return;
				_defaultValue = (bool) value;
				OnDefaultValueChanged();
			}
		}

		public event EventHandler DefaultValueChanged;

		private void OnDefaultValueChanged()
		{
			// Skipped when the change came from the box itself, so Checked isn't rewritten in the
			// middle of its own event.
			if(!IsInternalUpdate)
			{
				ultraCheckEditor1.Checked = _defaultValue;
			}
			if(DefaultValueChanged != null)
				DefaultValueChanged(this,new EventArgs());
		}
		#endregion

		#region ToMeetTheConditionsFilter
		public bool ToMeetTheConditionsFilter(object value)
		{
			// Example: with the box checked, true passes, while false, null or a non-bool fails.
			if(!(bool)DefaultValue)
			{
				return true;
			}

			if(!(value is bool))
			{
				return false;
			}
			bool carrierActive = (bool)value;
			if(((bool)DefaultValue == true) & (carrierActive == true))
			{
				return true;
			}	
			return false;
		}
		#endregion

		#region IsMeetTheConditionsRequered
		public bool IsMeetTheConditionsRequered
		{
			get
			{
				return true;
			}
		}
		#endregion

		#region Events

		private void ultraCheckEditor1_CheckedChanged(object sender, System.EventArgs e)
		{
			// This guard ends the loop when a DefaultValue set from code changes Checked and fires
			// this handler again; finally clears the flag even if a DefaultValueChanged subscriber
			// throws.
			if(_defaultValue == ultraCheckEditor1.Checked)
				return;
			try
			{
				BeginInternalUpdate();
				DefaultValue = ultraCheckEditor1.Checked;
			}
			finally
			{
				EndInternalUpdate();
			}
		}
		#endregion

		#endregion

	}
}
