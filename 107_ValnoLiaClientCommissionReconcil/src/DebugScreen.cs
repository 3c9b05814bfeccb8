/*
 * A bare Windows Form that hosts an Infragistics toolbars manager docked to itself, with one dock
 * area per edge and no tools or other controls defined. The designer-generated InitializeComponent
 * builds the components, lays them out for a 574 by 383 client area, and adds the dock areas to
 * the form.
 */
namespace ValnoLia.Client.CommissionReconciliationManager
{
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using ValnoLia.Documents.UI;

	public class DebugScreen : System.Windows.Forms.Form
	{
		/// <summary>
		/// The toolbars manager is created with this container, so disposing the container in
		/// Dispose also disposes the manager.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebugScreen_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebugScreen_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebugScreen_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _DebugScreen_Toolbars_Dock_Area_Bottom;
		public DebugScreen()
		{
			InitializeComponent();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Only the top dock area takes space (574 by 25); left and right start at y 25 with height
		/// 358 (383 minus 25), and bottom sits at y 383 with zero height.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._DebugScreen_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._DebugScreen_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._DebugScreen_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._DebugScreen_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraToolbarsManager1
			// 
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			// 
			// _DebugScreen_Toolbars_Dock_Area_Left
			// 
			this._DebugScreen_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DebugScreen_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._DebugScreen_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._DebugScreen_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DebugScreen_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
			this._DebugScreen_Toolbars_Dock_Area_Left.Name = "_DebugScreen_Toolbars_Dock_Area_Left";
			this._DebugScreen_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 358);
			this._DebugScreen_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _DebugScreen_Toolbars_Dock_Area_Right
			// 
			this._DebugScreen_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DebugScreen_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._DebugScreen_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._DebugScreen_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DebugScreen_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(574, 25);
			this._DebugScreen_Toolbars_Dock_Area_Right.Name = "_DebugScreen_Toolbars_Dock_Area_Right";
			this._DebugScreen_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 358);
			this._DebugScreen_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _DebugScreen_Toolbars_Dock_Area_Top
			// 
			this._DebugScreen_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DebugScreen_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._DebugScreen_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._DebugScreen_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DebugScreen_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._DebugScreen_Toolbars_Dock_Area_Top.Name = "_DebugScreen_Toolbars_Dock_Area_Top";
			this._DebugScreen_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(574, 25);
			this._DebugScreen_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _DebugScreen_Toolbars_Dock_Area_Bottom
			// 
			this._DebugScreen_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._DebugScreen_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._DebugScreen_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._DebugScreen_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._DebugScreen_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 383);
			this._DebugScreen_Toolbars_Dock_Area_Bottom.Name = "_DebugScreen_Toolbars_Dock_Area_Bottom";
			this._DebugScreen_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(574, 0);
			this._DebugScreen_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// DebugScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(574, 383);
			this.Controls.Add(this._DebugScreen_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._DebugScreen_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._DebugScreen_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._DebugScreen_Toolbars_Dock_Area_Bottom);
			this.Name = "DebugScreen";
			this.Text = "DebugScreen";
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}

}
