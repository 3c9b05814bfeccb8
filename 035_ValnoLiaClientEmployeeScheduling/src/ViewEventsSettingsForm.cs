/*
 * Dialog that edits the viewFilter held by a shared ScheduleHelper through a set of checkboxes. On
 * Load it copies the icon from ParentForm, copies the filter flags into the checkboxes, then
 * clears and disables the options the user lacks permission for. OK writes the checkboxes back
 * into the same filter object, asks the helper to apply the filter and the tree filter, and
 * closes. Cancel closes without writing anything. Every close unregisters the form from the
 * helper, and TryClose and ForceClose let the helper close the form as an IScheduleChildForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Localization;

namespace ValnoLia.Client.EmployeeScheduling
{
	/// <summary>
	/// Summary description for ViewEventsSettingsForm.
	/// </summary>
	public class ViewEventsSettingsForm : LocalizationFormBase, IScheduleChildForm
	{
		#region Designer fields
		private System.Windows.Forms.CheckBox chCorporateEvent;
		private System.Windows.Forms.CheckBox chWorkTime;
		private System.Windows.Forms.CheckBox chUncommitedEvents;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chHomeApprovedTimeOff;
		private System.Windows.Forms.CheckBox chHomeRequestedTimeOff;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chAvailApprovedTimeOff;
		private System.Windows.Forms.CheckBox chAvailRequestedTimeOff;
		private System.Windows.Forms.CheckBox chInactiveEmployees;
		private System.Windows.Forms.CheckBox chInactiveStores;
		private System.Windows.Forms.Button btOK;
		private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.CheckBox chConflickEvents;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Fields
		/// <summary>
		/// Shared with the caller: its viewFilter is read on Load and written on OK, and the form
		/// unregisters from it once closed.
		/// </summary>
		private ScheduleHelper helper;
		#endregion

		#region Constructor
		public ViewEventsSettingsForm(ScheduleHelper helper)
		{
			this.helper = helper;
			InitializeComponent();
		}
		#endregion

		#region SetPermissions
		/// <summary>
		/// Runs after AssignFrom, so a denied option ends up unchecked even if the filter had it
		/// set. Because AssignTo reads Checked, pressing OK then stores false for those flags. Both
		/// requested time-off boxes share one permission check.
		/// </summary>
		private void SetPermissions()
		{
			if (!DictionaryFasade.CheckPerm("M020A018S001F001"))
			{
				chHomeRequestedTimeOff.Checked = false;
				chAvailRequestedTimeOff.Checked = false;
				chHomeRequestedTimeOff.Enabled = false;
				chAvailRequestedTimeOff.Enabled = false;
			}
			if (!DictionaryFasade.CheckPerm("M020A018S001F002"))
			{
				chUncommitedEvents.Checked = false;
				chUncommitedEvents.Enabled = false;
			}
			if (!DictionaryFasade.CheckPerm("M020A018S001F003"))
			{
				chConflickEvents.Checked = false;
				chConflickEvents.Enabled = false;
			}
		}
		#endregion

		#region AssignFrom, AssignTo
		/// <summary>
		/// Copies ten flags from the filter into the checkboxes. chInactiveStores is hidden in the
		/// designer, but its flag still passes through here and through AssignTo.
		/// </summary>
		private void AssignFrom(ViewEventsSettingsFilter filter)
		{
			chCorporateEvent.Checked = filter.CorporateEvent;
			chHomeApprovedTimeOff.Checked = filter.HomeApprovedTimeOff;
			chHomeRequestedTimeOff.Checked = filter.HomeRequestedTimeOff;
			chAvailApprovedTimeOff.Checked = filter.AvailApprovedTimeOff;
			chAvailRequestedTimeOff.Checked = filter.AvailRequestedTimeOff;
			chInactiveEmployees.Checked = filter.InactiveEmployees;
			chInactiveStores.Checked = filter.InactiveStores;
			chUncommitedEvents.Checked = filter.UncommitedEvents;
			chWorkTime.Checked = filter.WorkTime;
            chConflickEvents.Checked = filter.ConflictEventsOnly;
        }

		/// <summary>
		/// Mirrors AssignFrom field by field, so a filter flag added to one method needs a matching
		/// line in the other.
		/// </summary>
		private void AssignTo(ViewEventsSettingsFilter filter)
		{
			filter.CorporateEvent = chCorporateEvent.Checked;
			filter.HomeApprovedTimeOff = chHomeApprovedTimeOff.Checked;
			filter.HomeRequestedTimeOff = chHomeRequestedTimeOff.Checked;
			filter.AvailApprovedTimeOff = chAvailApprovedTimeOff.Checked;
			filter.AvailRequestedTimeOff= chAvailRequestedTimeOff.Checked;
			filter.InactiveEmployees = chInactiveEmployees.Checked;
			filter.InactiveStores = chInactiveStores.Checked ;
			filter.UncommitedEvents = chUncommitedEvents.Checked;
			filter.WorkTime = chWorkTime.Checked;
            filter.ConflictEventsOnly = chConflickEvents.Checked;
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewEventsSettingsForm));
			this.chCorporateEvent = new System.Windows.Forms.CheckBox();
			this.chWorkTime = new System.Windows.Forms.CheckBox();
			this.chUncommitedEvents = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chHomeApprovedTimeOff = new System.Windows.Forms.CheckBox();
			this.chHomeRequestedTimeOff = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.chAvailApprovedTimeOff = new System.Windows.Forms.CheckBox();
			this.chAvailRequestedTimeOff = new System.Windows.Forms.CheckBox();
			this.chInactiveEmployees = new System.Windows.Forms.CheckBox();
			this.chInactiveStores = new System.Windows.Forms.CheckBox();
			this.btOK = new System.Windows.Forms.Button();
			this.btCancel = new System.Windows.Forms.Button();
			this.chConflickEvents = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// chCorporateEvent
			// 
			this.chCorporateEvent.AutoSize = true;
			this.chCorporateEvent.Location = new System.Drawing.Point(19, 14);
			this.chCorporateEvent.Name = "chCorporateEvent";
			this.chCorporateEvent.Size = new System.Drawing.Size(108, 17);
			this.chCorporateEvent.TabIndex = 0;
			this.chCorporateEvent.Text = "Corporate Events";
			this.chCorporateEvent.UseVisualStyleBackColor = true;
			// 
			// chWorkTime
			// 
			this.chWorkTime.AutoSize = true;
			this.chWorkTime.Location = new System.Drawing.Point(160, 14);
			this.chWorkTime.Name = "chWorkTime";
			this.chWorkTime.Size = new System.Drawing.Size(114, 17);
			this.chWorkTime.TabIndex = 1;
			this.chWorkTime.Text = "Work Time Events";
			this.chWorkTime.UseVisualStyleBackColor = true;
			// 
			// chUncommitedEvents
			// 
			this.chUncommitedEvents.AutoSize = true;
			this.chUncommitedEvents.Location = new System.Drawing.Point(337, 14);
			this.chUncommitedEvents.Name = "chUncommitedEvents";
			this.chUncommitedEvents.Size = new System.Drawing.Size(121, 17);
			this.chUncommitedEvents.TabIndex = 2;
			this.chUncommitedEvents.Text = "Unpublished Events";
			this.chUncommitedEvents.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chHomeApprovedTimeOff);
			this.groupBox1.Controls.Add(this.chHomeRequestedTimeOff);
			this.groupBox1.Location = new System.Drawing.Point(10, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(460, 47);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Time-Off Events in Employee Home Store:";
			// 
			// chHomeApprovedTimeOff
			// 
			this.chHomeApprovedTimeOff.AutoSize = true;
			this.chHomeApprovedTimeOff.Location = new System.Drawing.Point(211, 19);
			this.chHomeApprovedTimeOff.Name = "chHomeApprovedTimeOff";
			this.chHomeApprovedTimeOff.Size = new System.Drawing.Size(151, 17);
			this.chHomeApprovedTimeOff.TabIndex = 1;
			this.chHomeApprovedTimeOff.Text = "Approved Time-Off Events";
			this.chHomeApprovedTimeOff.UseVisualStyleBackColor = true;
			this.chHomeApprovedTimeOff.CheckedChanged += new System.EventHandler(this.chHomeApprovedTimeOff_CheckedChanged);
			// 
			// chHomeRequestedTimeOff
			// 
			this.chHomeRequestedTimeOff.AutoSize = true;
			this.chHomeRequestedTimeOff.Location = new System.Drawing.Point(9, 19);
			this.chHomeRequestedTimeOff.Name = "chHomeRequestedTimeOff";
			this.chHomeRequestedTimeOff.Size = new System.Drawing.Size(144, 17);
			this.chHomeRequestedTimeOff.TabIndex = 0;
			this.chHomeRequestedTimeOff.Text = "Pending Time-Off Events";
			this.chHomeRequestedTimeOff.UseVisualStyleBackColor = true;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.chAvailApprovedTimeOff);
			this.groupBox2.Controls.Add(this.chAvailRequestedTimeOff);
			this.groupBox2.Location = new System.Drawing.Point(10, 94);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(460, 48);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Time-Off Events in Employee Available Stores:";
			// 
			// chAvailApprovedTimeOff
			// 
			this.chAvailApprovedTimeOff.AutoSize = true;
			this.chAvailApprovedTimeOff.Location = new System.Drawing.Point(211, 19);
			this.chAvailApprovedTimeOff.Name = "chAvailApprovedTimeOff";
			this.chAvailApprovedTimeOff.Size = new System.Drawing.Size(151, 17);
			this.chAvailApprovedTimeOff.TabIndex = 1;
			this.chAvailApprovedTimeOff.Text = "Approved Time-Off Events";
			this.chAvailApprovedTimeOff.UseVisualStyleBackColor = true;
			// 
			// chAvailRequestedTimeOff
			// 
			this.chAvailRequestedTimeOff.AutoSize = true;
			this.chAvailRequestedTimeOff.Location = new System.Drawing.Point(9, 19);
			this.chAvailRequestedTimeOff.Name = "chAvailRequestedTimeOff";
			this.chAvailRequestedTimeOff.Size = new System.Drawing.Size(144, 17);
			this.chAvailRequestedTimeOff.TabIndex = 0;
			this.chAvailRequestedTimeOff.Text = "Pending Time-Off Events";
			this.chAvailRequestedTimeOff.UseVisualStyleBackColor = true;
			// 
			// chInactiveEmployees
			// 
			this.chInactiveEmployees.AutoSize = true;
			this.chInactiveEmployees.Location = new System.Drawing.Point(23, 155);
			this.chInactiveEmployees.Name = "chInactiveEmployees";
			this.chInactiveEmployees.Size = new System.Drawing.Size(118, 17);
			this.chInactiveEmployees.TabIndex = 1;
			this.chInactiveEmployees.Text = "Inactive Employees";
			this.chInactiveEmployees.UseVisualStyleBackColor = true;
			this.chInactiveEmployees.CheckedChanged += new System.EventHandler(this.checkBox6_CheckedChanged);
			// 
			// chInactiveStores
			// 
			this.chInactiveStores.AutoSize = true;
			this.chInactiveStores.Location = new System.Drawing.Point(94, 204);
			this.chInactiveStores.Name = "chInactiveStores";
			this.chInactiveStores.Size = new System.Drawing.Size(97, 17);
			this.chInactiveStores.TabIndex = 0;
			this.chInactiveStores.Text = "Inactive Stores";
			this.chInactiveStores.UseVisualStyleBackColor = true;
			this.chInactiveStores.Visible = false;
			// 
			// btOK
			// 
			this.btOK.Location = new System.Drawing.Point(209, 200);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(75, 23);
			this.btOK.TabIndex = 6;
			this.btOK.Text = "OK";
			this.btOK.UseVisualStyleBackColor = true;
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// btCancel
			// 
			this.btCancel.Location = new System.Drawing.Point(290, 200);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.TabIndex = 7;
			this.btCancel.Text = "Cancel";
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// chConflickEvents
			// 
			this.chConflickEvents.AutoSize = true;
			this.chConflickEvents.Location = new System.Drawing.Point(221, 155);
			this.chConflickEvents.Name = "chConflickEvents";
			this.chConflickEvents.Size = new System.Drawing.Size(121, 17);
			this.chConflickEvents.TabIndex = 8;
			this.chConflickEvents.Text = "Only Conflict Events";
			this.chConflickEvents.UseVisualStyleBackColor = true;
			// 
			// ViewEventsSettingsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(480, 228);
			this.Controls.Add(this.chConflickEvents);
			this.Controls.Add(this.chInactiveStores);
			this.Controls.Add(this.chInactiveEmployees);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.chUncommitedEvents);
			this.Controls.Add(this.chWorkTime);
			this.Controls.Add(this.chCorporateEvent);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ViewEventsSettingsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "View Events Settings";
			this.Load += new System.EventHandler(this.ViewEventsSettingsForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ViewEventsSettingsForm_FormClosed);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion

		private void checkBox6_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

        private void SetIcon()
        {
            this.Icon = this.ParentForm.Icon;
        }

		private void ViewEventsSettingsForm_Load(object sender, System.EventArgs e)
		{
            SetIcon();
            AssignFrom(helper.viewFilter);
			SetPermissions();
		}

		private void btOK_Click(object sender, System.EventArgs e)
		{
			// The filter is changed in place before ApplyFilter and ApplyTreeFilter are called, so
			// both calls see the new values.
			AssignTo(helper.viewFilter);
			helper.ApplyFilter();
			helper.ApplyTreeFilter();
			this.Close();
		}

		private void btCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void chHomeApprovedTimeOff_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		#region IChildForm Members

		/// <summary>
		/// Activate brings the form to the front before Close. Returning !Visible reports success
		/// only when the form has actually closed.
		/// </summary>
		public bool TryClose()
		{
			Activate();
			this.Close();
			return !this.Visible;	
		}

		/// <summary>
		/// Returns true without checking whether Close took effect.
		/// </summary>
		public bool ForceClose()
		{
			this.Close();
			return true;	
		}

		#endregion

		private void ViewEventsSettingsForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// FormClosed fires for OK, Cancel, TryClose, ForceClose and the window's own close
			// button, so unregistering here covers each of those paths.
			helper.UnRegisterChildForm(this);	
		}
		
	}
}
