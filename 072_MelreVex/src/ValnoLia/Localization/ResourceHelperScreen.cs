/*
 * Dialog that shows the resource text generated for a container type in an editable multiline
 * editor and saves it as a .resx file. On Load it fills the editor and appends the type name to
 * the caption. It also selects a language in the "Languages" combo: the one picked last time, kept
 * in a static field by the value-changed handler, or else the first item. Clicking Save proposes a
 * file name built from the type name and the selected language, then writes the editor's current
 * text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;

using System.IO;
using Microsoft.Win32;
using System.Resources;




namespace ValnoLia.Localization
{
	/// <summary>
	/// Summary description for ResourceHelperScreen.
	/// </summary>
	internal class ResourceHelperScreen : System.Windows.Forms.Form
	{
		#region Fields

		/// <summary>
		/// Used only for its Name, in the caption and the proposed file name.
		/// </summary>
		private System.Type _containerType;

		private string _text;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager;
	
		/// <summary>
		/// Static, so the last language chosen carries over to the next instance of this dialog
		/// within the process.
		/// </summary>
		private static object _savedLanguage;

		#endregion

		#region Constructors

		public ResourceHelperScreen (System.Type containerType, string text)
		{
			// Both arguments are checked before InitializeComponent, so invalid input fails before
			// any control is created.
			if ( containerType == null)
				throw new System.ArgumentNullException("containerType", "containerType is null.");
			if (string.IsNullOrEmpty (text))
				throw new System.ArgumentException ("text is null or empty.", "text");

			InitializeComponent();

			this._containerType = containerType;

			this._text = text;
		}

		#endregion


		#region Methods

		#region Events

		private void toolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			if (e.Tool.Key == "Save")
			{
				using (System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog())
				{
					dlg.Filter = "resx files (*.resx)|*.resx|All files (*.*)|*.*";
					dlg.FilterIndex = 1;
					dlg.RestoreDirectory = true;
					// GetFileName throws if the combo value is not a string, and that throw
					// happens outside any try; "CustomerScreen" with "es-MX" gives
					// "CustomerScreen.es-MX.resx".
					dlg.FileName = GetFileName();

					if (dlg.ShowDialog(this) == DialogResult.OK)
					{
						System.IO.Stream stream = dlg.OpenFile();

						if (stream != null)
						{

							try
							{
								// Write errors are reported in a message box rather than
								// propagated; what is saved is the edited text, not the original
								// _text.
								using (System.IO.StreamWriter sw = new System.IO.StreamWriter(stream))
								{
									sw.Write(this.textEditor.Text);
								}
							}
							catch (System.Exception ex)
							{
								System.Windows.Forms.MessageBox.Show(string.Format("Saving file failed:\n\n{0}", ex.Message));
							}
							finally
							{
								stream.Close();
							}
						}
					}
				}
			}
		}
		#endregion

		#region ResourceHelperScreen_Load
		private void ResourceHelperScreen_Load(object sender, System.EventArgs e)
		{
			this.textEditor.Text = this._text;
			// The designer sets the caption to "Resource for ", so this yields, for example,
			// "Resource for CustomerScreen".
			this.Text = this.Text + this._containerType.Name;

			// select default language on the combo
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool = this.toolbarsManager.Tools["Languages"] as Infragistics.Win.UltraWinToolbars.ComboBoxTool;
			if (comboBoxTool == null)
				throw new System.InvalidOperationException("Languages combo not found");
			// With no saved language, index 0 selects fr-CA, the first of the three items set in
			// InitializeComponent.
			if (_savedLanguage != null)
				comboBoxTool.Value = _savedLanguage;
			else
				comboBoxTool.SelectedIndex = 0;


		}
		#endregion

		#region GetFileName
		private string GetFileName()
		{
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool = this.toolbarsManager.Tools["Languages"] as Infragistics.Win.UltraWinToolbars.ComboBoxTool;
			if (comboBoxTool == null)
				throw new System.InvalidOperationException("Languages combo not found");

			string selected = comboBoxTool.Value as string;
			if (selected == null)
				throw new System.InvalidOperationException("Selected string must be a string");

			return string.Format("{0}.{1}.resx", this._containerType.Name, selected);
		}

		#endregion

		#region GetVS8InstallDirectory
		/// <summary>
		/// Any failure returns an empty string, including a missing key (OpenSubKey then returns
		/// null) or a missing ProductDir value.
		/// </summary>
		public static string GetVS8InstallDirectory()
		{
			try
			{
				using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(
					"SOFTWARE\\Microsoft\\VisualStudio\\8.0\\Setup\\VS"))
				{
					string ret = rk.GetValue("ProductDir").ToString();
					rk.Close();
					return ret;
				}
			}
			catch
			{
				return string.Empty;
			}
		}
		#endregion


		#region toolbarsManager_ToolValueChanged
		private void toolbarsManager_ToolValueChanged(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
		{
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool = this.toolbarsManager.Tools["Languages"] as Infragistics.Win.UltraWinToolbars.ComboBoxTool;
			if (comboBoxTool == null)
				throw new System.InvalidOperationException("Languages combo not found");

			// Remembers the combo value for the next instance; GetFileName later reads the value
			// from the combo itself.
			_savedLanguage = comboBoxTool.Value;
		}
		#endregion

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarManager");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Languages");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceHelperScreen));
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Languages");
			Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.toolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._ResourceHelperScreen_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ResourceHelperScreen_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ResourceHelperScreen_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ResourceHelperScreen_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.textEditor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbarsManager
            // 
            this.toolbarsManager.DesignerFlags = 1;
            this.toolbarsManager.DockWithinContainer = this;
            this.toolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.Text = "ToolbarManager";
            comboBoxTool1.InstanceProps.IsFirstInGroup = true;
            comboBoxTool1.InstanceProps.Width = 287;
            ultraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            comboBoxTool1});
            this.toolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.toolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            this.toolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.toolbarsManager.ToolbarSettings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Solid;
            this.toolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.toolbarsManager.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            this.toolbarsManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance2.Image = resources.GetObject("appearance2.Image");
            buttonTool2.SharedProps.AppearancesSmall.Appearance = appearance2;
            buttonTool2.SharedProps.Caption = "Save";
            comboBoxTool2.SharedProps.Caption = "Language:";
            valueListItem1.DataValue = "fr-CA";
            valueListItem1.DisplayText = "fc-CA: Canadian French";
            valueListItem2.DataValue = "ru-RU";
            valueListItem2.DisplayText = "ru-RU: Russian";
            valueListItem3.DataValue = "es-MX";
            valueListItem3.DisplayText = "es-MX: Mexican Spanish";
            valueList1.ValueListItems.Add(valueListItem1);
            valueList1.ValueListItems.Add(valueListItem2);
            valueList1.ValueListItems.Add(valueListItem3);
            comboBoxTool2.ValueList = valueList1;
            this.toolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            comboBoxTool2});
            this.toolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.toolbarsManager_ToolValueChanged);
            this.toolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManager_ToolClick);
            // 
            // _ResourceHelperScreen_Toolbars_Dock_Area_Left
            // 
            this._ResourceHelperScreen_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ResourceHelperScreen_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ResourceHelperScreen_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ResourceHelperScreen_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ResourceHelperScreen_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._ResourceHelperScreen_Toolbars_Dock_Area_Left.Name = "_ResourceHelperScreen_Toolbars_Dock_Area_Left";
            this._ResourceHelperScreen_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 449);
            this._ResourceHelperScreen_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManager;
            // 
            // _ResourceHelperScreen_Toolbars_Dock_Area_Right
            // 
            this._ResourceHelperScreen_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ResourceHelperScreen_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ResourceHelperScreen_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ResourceHelperScreen_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ResourceHelperScreen_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(867, 24);
            this._ResourceHelperScreen_Toolbars_Dock_Area_Right.Name = "_ResourceHelperScreen_Toolbars_Dock_Area_Right";
            this._ResourceHelperScreen_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 449);
            this._ResourceHelperScreen_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManager;
            // 
            // _ResourceHelperScreen_Toolbars_Dock_Area_Top
            // 
            this._ResourceHelperScreen_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ResourceHelperScreen_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ResourceHelperScreen_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ResourceHelperScreen_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ResourceHelperScreen_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ResourceHelperScreen_Toolbars_Dock_Area_Top.Name = "_ResourceHelperScreen_Toolbars_Dock_Area_Top";
            this._ResourceHelperScreen_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(867, 24);
            this._ResourceHelperScreen_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManager;
            // 
            // _ResourceHelperScreen_Toolbars_Dock_Area_Bottom
            // 
            this._ResourceHelperScreen_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ResourceHelperScreen_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ResourceHelperScreen_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ResourceHelperScreen_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ResourceHelperScreen_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 473);
            this._ResourceHelperScreen_Toolbars_Dock_Area_Bottom.Name = "_ResourceHelperScreen_Toolbars_Dock_Area_Bottom";
            this._ResourceHelperScreen_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(867, 0);
            this._ResourceHelperScreen_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManager;
            // 
            // textEditor
            // 
            this.textEditor.AcceptsReturn = true;
            this.textEditor.AcceptsTab = true;
            this.textEditor.AlwaysInEditMode = true;
            appearance1.FontData.Name = "Microsoft Sans Serif";
            this.textEditor.Appearance = appearance1;
            this.textEditor.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Flat;
            this.textEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textEditor.Location = new System.Drawing.Point(0, 24);
            this.textEditor.MaxLength = 16777216;
            this.textEditor.Multiline = true;
            this.textEditor.Name = "textEditor";
            this.textEditor.Scrollbars = System.Windows.Forms.ScrollBars.Both;
            this.textEditor.Size = new System.Drawing.Size(867, 449);
            this.textEditor.TabIndex = 4;
            this.textEditor.TabStop = false;
            this.textEditor.WordWrap = false;
            // 
            // ResourceHelperScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 473);
            this.Controls.Add(this.textEditor);
            this.Controls.Add(this._ResourceHelperScreen_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ResourceHelperScreen_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ResourceHelperScreen_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ResourceHelperScreen_Toolbars_Dock_Area_Bottom);
            this.Name = "ResourceHelperScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Resource for ";
            this.Load += new System.EventHandler(this.ResourceHelperScreen_Load);
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#endregion

		#region Properties

		#endregion

		#region Controls declaration

		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ResourceHelperScreen_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ResourceHelperScreen_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ResourceHelperScreen_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ResourceHelperScreen_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditor;

		#endregion

	}
}
