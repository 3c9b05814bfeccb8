/*
 * Base user control for the filter editors. OnInitialize keeps the FilterDocument, which the
 * Document property then exposes. OnValidate and OnClear are overridable hooks: by default
 * validation accepts and clearing does nothing. DisableControlPaint and EnableControlPaint use
 * Win32 SendMessage to suspend and restore a child control's redraw. They must be called as a pair
 * on the same control, because both share one saved event mask.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValnoLia.Client.CRM.FilterScreen
{
	public class FilterControlBase : UserControl
	{
		private const int WM_SETREDRAW = 0x000B; 
		private const int WM_USER = 0x0400;
		private const int EM_GETEVENTMASK = (WM_USER + 59);
		private const int EM_SETEVENTMASK = (WM_USER + 69);
		private FilterDocument _document;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Event mask read by the last DisableControlPaint; a second Disable call before Enable
		/// overwrites it.
		/// </summary>
		private IntPtr _eventMask = IntPtr.Zero;

		public FilterControlBase()
		{
			InitializeComponent();
		}

		public virtual void OnInitialize(FilterDocument document, String table)
		{
			_document = document;
		}

		public virtual bool OnValidate()
		{
			return true;
		}

		public virtual void OnClear()
		{
		}

        public FilterDocument Document
        {
            get
            {
                return _document;
            }
        }

		[System.Runtime.InteropServices.DllImport("user32", CharSet=System.Runtime.InteropServices.CharSet.Auto)] 
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam);


        public void DisableControlPaint(System.Windows.Forms.Control control)
        {
            // wParam 0 turns redraw off; the current event mask is saved so EnableControlPaint can
            // restore it.
            SendMessage(control.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
            _eventMask = SendMessage(control.Handle, EM_GETEVENTMASK, 0, IntPtr.Zero);
        }

        public void EnableControlPaint(System.Windows.Forms.Control control)
        {
            SendMessage(control.Handle, EM_SETEVENTMASK, 0, _eventMask);
            // The mask is restored first, then redraw is turned back on; Refresh repaints changes
            // made while drawing was off.
            SendMessage(control.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
            control.Refresh();
        }


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FilterControlBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "FilterControlBase";
			this.Size = new System.Drawing.Size(182, 167);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
