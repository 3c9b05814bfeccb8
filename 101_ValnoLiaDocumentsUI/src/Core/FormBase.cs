using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Common.Forms;
using ValnoLia.Localization;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ValnoLia.Documents.UI.Core
{
	/// <summary>
	/// Represents the Base class for all forms.
	/// </summary>
	[ComVisible(true)]
	[PermissionSet(SecurityAction.Demand, Name="FullTrust")]
	public class FormBase : LocalizationFormBase, MelreVex.Wireless.Client.IWirelessForm
	{
		public const Int32 WM_ACTIVATE = 0x6;
		public const Int32 WM_SETFOCUS = 0x7;
		public const Int32 WM_KILLFOCUS = 0x8;
		public const Int32 WM_CHILDACTIVATE = 0x22;
		public const Int32 WM_NCACTIVATE = 0x86;
		public const Int32 WM_MDIACTIVATE = 0x0222;
		public const Int32 WM_WINDOWPOSCHANGING = 0x46;
		public const Int32 WM_WINDOWPOSCHANGED = 0x47;
		public const Int32 WM_CAPTURECHANGED = 0x215;
		public const Int32 WM_MOUSEACTIVATE = 0x21;
		public const Int32 WM_SETCURSOR = 0x20;
		public const Int32 WM_LBUTTONDOWN = 0x201;
		public const Int32 WM_LBUTTONUP = 0x202;
		public const Int32 WM_LBUTTONDBLCLK = 0x203;
		public const Int32 WM_NCHITTEST = 0x84;
		public const Int32 WM_ERASEBKGND = 0x14;
		public const Int32 WM_NCPAINT = 0x85;
		public const Int32 WM_PAINT = 0xF;
		public const Int32 WM_CLOSE = 0x10;
		public const Int32 WM_MOVE = 0x3;
		public const Int32 WM_SIZE = 0x5;
		public const Int32 WM_SYSCOMMAND = 0x112;
		public const Int32 WM_STYLECHANGING = 0x7C;
		public const Int32 WM_STYLECHANGED = 0x7D;
		public const Int32 SC_MINIMIZE = 0xF020;
		public const Int32 SC_MAXIMIZE = 0xF030;
		public const Int32 SC_RESTORE = 0xF120;
		public const Int32 WA_INACTIVE = 0;
		public const Int32 WA_ACTIVE = 1;
		public const Int32 WA_CLICKACTIVE = 2;

		/// <summary>
		/// The grid row back color.
		/// </summary>
		public static Color GridRowBackColor = System.Drawing.SystemColors.Window;

		/// <summary>
		/// The grid alternate row back color.
		/// </summary>
		public static Color GridAlternateRowBackColor = Color.WhiteSmoke;

		/// <summary>
		/// Cascade step in pixels, taken once per instance when the form is built.
		/// </summary>
		private int RepositionInterval=SystemInformation.CaptionHeight;
		/// <summary>
		/// Shared by all forms and keyed by concrete type, so each form class keeps its own
		/// cascade. An entry lives from Load until FormClosed.
		/// </summary>
		private static Dictionary<Type, Dictionary<Form, Point>> positions = new Dictionary<Type, Dictionary<Form, Point>>();
		private Form modalChildForm;
		private List<Control> _ignoredControls = new List<Control>();
		private Hashtable _disabledControls;
		private System.ComponentModel.IContainer components;

		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=false)]
		internal static extern IntPtr GetFocus();

		[DllImport("user32.dll", EntryPoint="SendMessageW", ExactSpelling=true, CharSet=CharSet.Auto)]
		static extern IntPtr SendMessage(
			IntPtr hWnd,
			Int32 Msg,
			IntPtr wParam,
			IntPtr lParam);

		private bool locked ;

		/// <summary>
		/// Initializes a new instance of FormBase.
		/// </summary>
		public FormBase()
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();

			// In the designer there is no running workspace or application main form to read from.
			if(LicenseManager.UsageMode != LicenseUsageMode.Designtime)
			{
                this.MdiParent=WorkspaceCore.MdiParent;
				this.Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;
			}
		}

		/// <summary>
		/// Sets the grid style.
		/// </summary>
		/// <param name="theGrid"> The grid. </param>
		public static void SetGridStyle(UltraGrid theGrid)
		{
			theGrid.SupportThemes = false ;
			// Only properties still at their default are filled in, so values set in the designer
			// win. SupportThemes and the two scroll settings are always overwritten.
			if(theGrid.DisplayLayout.Appearance.TextVAlign == VAlign.Default)
				theGrid.DisplayLayout.Appearance.TextVAlign = VAlign.Middle ;
			if(theGrid.DisplayLayout.Appearance.BorderColor == Color.Empty)
				theGrid.DisplayLayout.Appearance.BorderColor = SystemColors.ControlDark ;
			if(theGrid.DisplayLayout.Override.HeaderAppearance.FontData.Bold == DefaultableBoolean.Default)
				theGrid.DisplayLayout.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;
			if(theGrid.DisplayLayout.ScrollBarLook.Appearance.ThemedElementAlpha == Alpha.Default)
				theGrid.DisplayLayout.ScrollBarLook.Appearance.ThemedElementAlpha = Alpha.UseAlphaLevel ;
			if(theGrid.DisplayLayout.Bands.Count > 0)
				foreach(UltraGridBand band in theGrid.DisplayLayout.Bands)
					if(band.Override.AllowRowLayoutCellSizing == RowLayoutSizing.Default)
						band.Override.AllowRowLayoutCellSizing = RowLayoutSizing.None ;
			if(theGrid.DisplayLayout.CaptionAppearance.FontData.SizeInPoints == 0)
				theGrid.DisplayLayout.CaptionAppearance.FontData.SizeInPoints = 10;
			if(theGrid.DisplayLayout.CaptionAppearance.FontData.Bold == DefaultableBoolean.Default)
				theGrid.DisplayLayout.CaptionAppearance.FontData.Bold = DefaultableBoolean.True;
			if(theGrid.DisplayLayout.BorderStyle == UIElementBorderStyle.Default)
				theGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
			if(theGrid.DisplayLayout.BorderStyleCaption == UIElementBorderStyle.Default)
				theGrid.DisplayLayout.BorderStyleCaption = UIElementBorderStyle.None ;

			if(theGrid.DisplayLayout.GroupByBox.ShowBandLabels == ShowBandLabels.Default)
				theGrid.DisplayLayout.GroupByBox.ShowBandLabels = ShowBandLabels.None ;
			if(theGrid.DisplayLayout.Override.AllowAddNew == AllowAddNew.Default)
				theGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No ;
			if(theGrid.DisplayLayout.Override.CellDisplayStyle == CellDisplayStyle.Default)
				theGrid.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay ;
			if(theGrid.DisplayLayout.Override.RowSizing == RowSizing.Default)
				theGrid.DisplayLayout.Override.RowSizing = RowSizing.Fixed ;
			if(theGrid.DisplayLayout.Override.AllowColMoving == AllowColMoving.Default)
				theGrid.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed ;
			if(theGrid.DisplayLayout.Override.AllowColSwapping == AllowColSwapping.Default)
				theGrid.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed ;
			if(theGrid.DisplayLayout.Override.AllowDelete == DefaultableBoolean.Default)
				theGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
			if(theGrid.DisplayLayout.Override.AllowGroupBy == DefaultableBoolean.Default)
				theGrid.DisplayLayout.Override.AllowGroupBy = DefaultableBoolean.False;
			if(theGrid.DisplayLayout.Override.AllowGroupMoving == AllowGroupMoving.Default)
				theGrid.DisplayLayout.Override.AllowGroupMoving = AllowGroupMoving.NotAllowed ;
			if(theGrid.DisplayLayout.Override.AllowGroupSwapping == AllowGroupSwapping.Default)
				theGrid.DisplayLayout.Override.AllowGroupSwapping = AllowGroupSwapping.NotAllowed ;
			// The value -1 is treated as unset for DefaultRowHeight, MaxSelectedRows and
			// MinRowHeight.
			if(theGrid.DisplayLayout.Override.DefaultRowHeight == -1)
				theGrid.DisplayLayout.Override.DefaultRowHeight =22;
			if(theGrid.DisplayLayout.Override.BorderStyleCell == UIElementBorderStyle.Default)
				theGrid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Solid;
			if(theGrid.DisplayLayout.Override.BorderStyleRow == UIElementBorderStyle.Default)
				theGrid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Solid;

			if(theGrid.DisplayLayout.Override.GroupByColumnsHidden == DefaultableBoolean.Default)
				theGrid.DisplayLayout.Override.GroupByColumnsHidden = DefaultableBoolean.False;
			if(theGrid.DisplayLayout.Override.HeaderClickAction == HeaderClickAction.Default)
				theGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
			if(theGrid.DisplayLayout.Override.MaxSelectedRows == -1 )
				theGrid.DisplayLayout.Override.MaxSelectedRows= 1;
			if(theGrid.DisplayLayout.Override.MinRowHeight == -1)
				theGrid.DisplayLayout.Override.MinRowHeight=20;
			if(theGrid.DisplayLayout.Override.SelectTypeCell == SelectType.Default)
				theGrid.DisplayLayout.Override.SelectTypeCell = SelectType.Single;
			if(theGrid.DisplayLayout.Override.TipStyleRowConnector == TipStyle.Default)
				theGrid.DisplayLayout.Override.TipStyleRowConnector = TipStyle.Hide;
			if(theGrid.DisplayLayout.Override.TipStyleScroll == TipStyle.Default)
				theGrid.DisplayLayout.Override.TipStyleScroll = TipStyle.Hide;

			theGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem ;
			theGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;

			if(theGrid.DisplayLayout.Override.RowAppearance.BackColor == Color.Empty)
				theGrid.DisplayLayout.Override.RowAppearance.BackColor = GridRowBackColor;
			if(theGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor == Color.Empty)
				theGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor  = GridAlternateRowBackColor;
		}

		/// <summary>
		/// Sets the grid style for POS.
		/// </summary>
		/// <param name="theGrid"> The grid. </param>
		public static void SetGridStylePOS(UltraGrid theGrid)
		{
			theGrid.SupportThemes = false ;

			if(theGrid.DisplayLayout.Appearance.TextVAlign == VAlign.Default)
				theGrid.DisplayLayout.Appearance.TextVAlign = VAlign.Middle ;
			if(theGrid.DisplayLayout.Appearance.BorderColor == Color.Empty)
				theGrid.DisplayLayout.Appearance.BorderColor = SystemColors.ControlDark ;
			// Unlike SetGridStyle, the header boldness, header colours and grid back colours are
			// forced here whatever the designer set.
			theGrid.DisplayLayout.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.False;

			if(theGrid.DisplayLayout.ScrollBarLook.Appearance.ThemedElementAlpha == Alpha.Default)
				theGrid.DisplayLayout.ScrollBarLook.Appearance.ThemedElementAlpha = Alpha.UseAlphaLevel ;
			if(theGrid.DisplayLayout.Bands.Count > 0)
				foreach(UltraGridBand band in theGrid.DisplayLayout.Bands)
					if(band.Override.AllowRowLayoutCellSizing == RowLayoutSizing.Default)
						band.Override.AllowRowLayoutCellSizing = RowLayoutSizing.None ;
			if(theGrid.DisplayLayout.CaptionAppearance.FontData.SizeInPoints == 0)
				theGrid.DisplayLayout.CaptionAppearance.FontData.SizeInPoints = 10;
			if(theGrid.DisplayLayout.CaptionAppearance.FontData.Bold == DefaultableBoolean.Default)
				theGrid.DisplayLayout.CaptionAppearance.FontData.Bold = DefaultableBoolean.True;
			if(theGrid.DisplayLayout.BorderStyle == UIElementBorderStyle.Default)
				theGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
			if(theGrid.DisplayLayout.BorderStyleCaption == UIElementBorderStyle.Default)
				theGrid.DisplayLayout.BorderStyleCaption = UIElementBorderStyle.None ;

			if(theGrid.DisplayLayout.GroupByBox.ShowBandLabels == ShowBandLabels.Default)
				theGrid.DisplayLayout.GroupByBox.ShowBandLabels = ShowBandLabels.None ;

			theGrid.DisplayLayout.Appearance.BackColor = Color.FromArgb(242,241,240);
			theGrid.DisplayLayout.Appearance.BackColorDisabled = Color.FromArgb(242,241,240);
			theGrid.DisplayLayout.Appearance.ForeColorDisabled = System.Drawing.SystemColors.WindowText;
			theGrid.DisplayLayout.Override.HeaderAppearance.ForeColor = System.Drawing.Color.RoyalBlue;
			theGrid.DisplayLayout.Override.HeaderAppearance.BackColor = System.Drawing.Color.White;
			if(theGrid.DisplayLayout.Override.DefaultRowHeight == -1)
				theGrid.DisplayLayout.Override.DefaultRowHeight =22;
			if(theGrid.DisplayLayout.Override.BorderStyleCell == UIElementBorderStyle.Default)
				theGrid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Solid;
			if(theGrid.DisplayLayout.Override.BorderStyleRow == UIElementBorderStyle.Default)
				theGrid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Solid;

			if(theGrid.DisplayLayout.Override.GroupByColumnsHidden == DefaultableBoolean.Default)
				theGrid.DisplayLayout.Override.GroupByColumnsHidden = DefaultableBoolean.False;
			if(theGrid.DisplayLayout.Override.HeaderClickAction == HeaderClickAction.Default)
				theGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
			if(theGrid.DisplayLayout.Override.MinRowHeight == -1)
				theGrid.DisplayLayout.Override.MinRowHeight=20;
			if(theGrid.DisplayLayout.Override.TipStyleRowConnector == TipStyle.Default)
				theGrid.DisplayLayout.Override.TipStyleRowConnector = TipStyle.Hide;
			if(theGrid.DisplayLayout.Override.TipStyleScroll == TipStyle.Default)
				theGrid.DisplayLayout.Override.TipStyleScroll = TipStyle.Hide;

			theGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem ;
			theGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;

			if(theGrid.DisplayLayout.Override.RowAppearance.BackColor == Color.Empty)
				theGrid.DisplayLayout.Override.RowAppearance.BackColor = GridRowBackColor;
			if(theGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor == Color.Empty)
				theGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor  = GridAlternateRowBackColor;
		}

		/// <summary>
		/// Sets the toolbar style.
		/// </summary>
		/// <param name="theToolbarsManager"> The toolbars manager. </param>
		public static void SetToolbarStyle(Infragistics.Win.UltraWinToolbars.UltraToolbarsManager theToolbarsManager)
		{
			theToolbarsManager.ImageSizeSmall = new System.Drawing.Size(20,20);
			theToolbarsManager.LockToolbars=true;
			theToolbarsManager.ShowQuickCustomizeButton=false;
			theToolbarsManager.ToolbarSettings.AllowCustomize=DefaultableBoolean.False;

			Infragistics.Win.Appearance appearance=new Infragistics.Win.Appearance();
			appearance.BackColor = SystemColors.Control ;
			appearance.BackColor2 =Color.FromArgb(247,246,239);
			appearance.BackGradientStyle = GradientStyle.Vertical ;
			// Replaces the shared toolbar appearance on every call.
			theToolbarsManager.ToolbarSettings.Appearance = appearance;
			
			foreach(UltraToolbar toolbar in theToolbarsManager.Toolbars)
			{
				if(toolbar.IsMainMenuBar)
				{
					toolbar.Settings.Appearance.BackGradientStyle = GradientStyle.None;
				}
				else
				{
					toolbar.Settings.AllowCustomize = DefaultableBoolean.False;
					toolbar.Settings.AllowDockBottom = DefaultableBoolean.False;
					toolbar.Settings.AllowDockLeft = DefaultableBoolean.False;
					toolbar.Settings.AllowDockRight = DefaultableBoolean.False;
					toolbar.Settings.AllowDockTop = DefaultableBoolean.False;
					toolbar.Settings.AllowFloating = DefaultableBoolean.False;
					toolbar.Settings.AllowHiding = DefaultableBoolean.False;
					// The toolbar keyed "mainToolBar" always loses its border. Other toolbars get
					// an etched border only when none was set.
					if(toolbar.Key.CompareTo("mainToolBar")!=0)
					{ 
						if(toolbar.Settings.BorderStyleDocked == UIElementBorderStyle.Default)
							toolbar.Settings.BorderStyleDocked = UIElementBorderStyle.Etched;
					}
					else
						toolbar.Settings.BorderStyleDocked = UIElementBorderStyle.None;

					toolbar.Settings.FillEntireRow= DefaultableBoolean.True;

					foreach(ToolBase tool in toolbar.Tools)
					{
						//Reemplazam este cararcter, para que se pueda usar el tooltip con esta opcion
						tool.SharedProps.ToolTipText =tool.SharedProps.ToolTipText.Replace("\\n","\n");
					}
				}
			}
		}

		/// <summary>
		/// Gets the MDI client.
		/// </summary>
		/// <returns> The MDI client. </returns>
		protected System.Windows.Forms.MdiClient GetMDIClient()
		{
			// Throws when MdiParent is null. RelocateForm checks for that before calling here.
			foreach(Control ctrl in this.MdiParent.Controls)
			{
				if(ctrl is MdiClient)
					return ctrl as MdiClient;
			}
			return null;
		}

		/// <summary>
		/// Gets the MDI size.
		/// </summary>
		/// <returns> The MDI size. </returns>
		protected Size GetMDISize()
		{
			MdiClient mdiClient = GetMDIClient();
			// With no MDI client, the size is 0x0 and centring clamps to 0.
			if(mdiClient == null)
				return new Size();

			return mdiClient.Size;
		}

		/// <summary>
		/// Relocates the form.
		/// </summary>
		protected virtual void RelocateForm()
		{
			if(this.MdiParent == null)
				return;

			// Start from the centre of the MDI client, 30 pixels above true centre and never
			// negative. For example, a 1000x700 client and a 400x300 form give Left 300 and Top
			// 170.
			this.Left = Math.Max((GetMDISize().Width / 2) - (this.Width / 2),0);
			this.Top = Math.Max((GetMDISize().Height / 2) - 30 - (this.Height / 2),0);

			// Forms of the same type then cascade from the last recorded point, one caption height
			// down and right. For example, a last point of (100,80) with a caption height of 23
			// gives (123,103).
			if(positions.TryGetValue(this.GetType(), out Dictionary<Form, Point> defs))
			{
				if(defs.Values.Count == 0)
					return;

				Point p = GetLastPoint(this.GetType()); ;
				int New_X = p.X + this.RepositionInterval;
				int New_Y = p.Y + this.RepositionInterval;

				// If the next cascade step would leave the MDI client, the records for this type
				// are dropped and the form stays centred. The next form of this type then cascades
				// from this one.
				if(New_X + this.Width > GetMDISize().Width || New_Y + this.Height > GetMDISize().Height)
				{
					defs.Clear();
					return;
				}
				
				this.Left = Math.Max(New_X,0);
				this.Top = Math.Max(New_Y, 0);
			}
		}

		private void AddPosition(Point Point)
		{
			if(positions.TryGetValue(this.GetType(), out Dictionary<Form, Point> defs))
			{
				// Dictionary.Add throws on a duplicate key, so each form instance may be recorded
				// only once.
				positions[this.GetType()].Add(this,Point);
			}
			else
			{
				positions.Add(this.GetType(),new Dictionary<Form, Point>());
				positions[this.GetType()].Add(this,Point);
			}
		}

		Point GetLastPoint(Type Type)
		{
			Point last = Point.Empty;
			// The key is this form's own type, and the argument is not read. Point.Empty is
			// returned when there are no records.
			if(positions.TryGetValue(this.GetType(), out Dictionary<Form, Point> defs))
			{
				// The result is whichever value Dictionary enumerates last.
				foreach(Point p in defs.Values)
				{
					last = p;
				}
			}
			return last;
		}

		#region "UI functions"
		/// <summary>
		/// Applies the form appearance.
		/// </summary>
		protected void ApplyFormAppearance()
		{
			this.RecursivelyFormat(this);
		}

		/// <summary>
		/// Modifies Sets all the UltraGrid and UltraToolbarManagers in the form to have the given look and feel.
		/// </summary>
		/// <param name="control">The control to search.</param>
		public void RecursivelyFormat(Control control)
		{			
			// An ignored control skips its whole subtree, not just itself.
			if (_ignoredControls.Contains(control))
				return;

			for (int i=0; i < control.Controls.Count ;i++)
			{
				// An exact type match, so subclasses of the dock area are not styled, while grids
				// are matched with is and subclasses count.
				if(control.Controls[i].GetType() == typeof(UltraToolbarsDockArea))
				{
					
					UltraToolbarsDockArea tda = (UltraToolbarsDockArea)control.Controls[i];
					if(tda.ToolbarsManager != null)
					{

						SetToolbarStyle(tda.ToolbarsManager);
						ImageHelper.ReconcileToolbarImage(
							tda.ToolbarsManager);
					}
				}
				if(control.Controls[i] is UltraGrid)
				{
					SetGridStyle((UltraGrid)control.Controls[i]);						
				}
				// Always true inside the loop, so every child is visited, including a grid's own
				// children.
				if(control.Controls.Count > 0)
					RecursivelyFormat(control.Controls[i]);
			}
		}

		/// <summary>
		/// Recursively formats for win xp.
		/// </summary>
		/// <param name="control"> The control to search. </param>
		public static void RecursivelyFormatForWinXP(Control control)
		{			
			for (int i=0; i < control.Controls.Count ;i++)
			{
				if(control.Controls[i].GetType() == typeof(UltraToolbarsDockArea))
				{
					
					UltraToolbarsDockArea tda = (UltraToolbarsDockArea)control.Controls[i];
					if(tda.ToolbarsManager != null)
					{

						SetToolbarStyle(tda.ToolbarsManager);
						ImageHelper.ReconcileToolbarImage(
							tda.ToolbarsManager);
					}

				}
				if(control.Controls[i] is UltraGrid)
				{
					SetGridStyle((UltraGrid)control.Controls[i]);						
				}
				if(control.Controls.Count > 0)
					RecursivelyFormatForWinXP(control.Controls[i]);
			}
		}

		/// <summary>
		/// Applies the form appearance.
		/// </summary>
		/// <param name="Form"> The form. </param>
		public static void ApplyFormAppearance(Form Form)
		{
			RecursivelyFormatForWinXP(Form);
		}

		/// <summary>
		/// Gets the focused control.
		/// </summary>
		/// <returns> The focused control. </returns>
		public Control GetFocusedControl()
		{
			Control focusedControl = null;
			// To get hold of the focused control:
			IntPtr focusedHandle = GetFocus();
			if (focusedHandle != IntPtr.Zero)
			{
				// Note that if the focused Handle is not a .Net control, then this will return a null.
				focusedControl = Control.FromHandle(focusedHandle);
			}
			return focusedControl;
		}

		/// <summary>
		/// Controls the ignored on/off.
		/// </summary>
		/// <param name="control"> The control. </param>
		/// <param name="ignore"> The ignore. </param>
		public void IgnoreControlStyling(Control control, bool ignore)
		{
			if(ignore)
				_ignoredControls.Add(control);
			else
				_ignoredControls.Remove(control);
		}
		#endregion

		/// <summary>
		/// Closes the form.
		/// </summary>
		/// <param name="ForceClose"> The force close. </param>
		/// <returns> Boolean value. </returns>
		public virtual bool CloseForm(bool ForceClose)
		{
			// ForceClose skips the TryCloseForm veto.
			if(ForceClose)
			{
				LowClose();
				return true;
			}

			// Subclasses may override TryCloseForm and return false to keep the form open.
			bool ok = this.TryCloseForm();
			if(ok)
				LowClose();
			return ok;			
		}

		/// <summary>
		/// Tries the close form.
		/// </summary>
		/// <returns> Boolean value. </returns>
		public virtual bool TryCloseForm()
		{
			return true;
		}

		/// <summary>
		/// Lows the close.
		/// </summary>
		public virtual void LowClose()
		{
			base.Close();
		}

		#region Private Methods

		/// <summary>
		/// Handles the Load event of the FormBase control.
		/// </summary>
		/// <param name="sender"> The source of the event. </param>
		/// <param name="e"> The <see cref="System.EventArgs"/> instance containing the event data. </param>
		private void FormBase_Load(object sender, System.EventArgs e)
		{
			// Styling runs before relocation. The final Location is recorded even without an MDI
			// parent.
			this.ApplyFormAppearance();
			if(this.MdiParent != null)
				RelocateForm();
			AddPosition(Location);

			// Hooked after layout, so activating a blocked form brings its modal child forward.
			this.Activated += new EventHandler(ModalForm_Activated);
		}

		/// <summary>
		/// Handles the FormClosed event of the FormBase control.
		/// </summary>
		/// <param name="sender"> The source of the event. </param>
		/// <param name="e"> The <see cref="System.Windows.Forms.FormClosedEventArgs"/> instance containing the event data. </param>
		private void FormBase_FormClosed(object sender, FormClosedEventArgs e)
		{
			if(positions.TryGetValue(this.GetType(), out Dictionary<Form, Point> defs))
			{
				foreach(Form f in positions[this.GetType()].Keys)
				{
					// Returning right after Remove ends the enumeration, which would otherwise
					// throw because the collection changed.
					if(f.Equals(this))
					{
						positions[this.GetType()].Remove(f);
						return;
					}
				}
			}
		}
		#endregion
		#region Modal functions
		/// <summary>
		/// Called when [child shown].
		/// </summary>
		public event System.EventHandler OnChildShown;

		/// <summary>
		/// Called when [child closed].
		/// </summary>
		public event System.EventHandler OnChildClosed;

		/// <summary>
		/// Shows the modal.
		/// </summary>
		/// <param name="ModalChildForm"> The modal child form. </param>
		public void ShowModal(MelreVex.Wireless.Client.Common.Forms.ModalForm ModalChildForm)
		{
			// Off the UI thread the call is reposted with BeginInvoke, so it returns before the
			// child is shown.
			if(!this.InvokeRequired)
			{
				// Only one modal child is tracked at a time. An existing child's Closing handler
				// is removed and the child is forgotten first.
				if(this.Blocked)
					this.UnlockDock();
				// Panels are disabled before the child is stored, so a restore triggered by the
				// child closing finds them recorded.
				this.SetAllControlsEnabled(false);

				this.modalChildForm = ModalChildForm;
				modalChildForm.Closing +=new CancelEventHandler(this.OnModalForm_Closing);
				modalChildForm.Closed +=new EventHandler(this.OnModalForm_Closed);
				// Attached before Show, so the child cannot raise PreSelectData before it is
				// handled.
				SetupPreDataSelectEvent();
				modalChildForm.Show();
				if(OnChildShown != null)
					OnChildShown(modalChildForm,new System.EventArgs());
			}
			else
			{
				DoModalDelegate d = new DoModalDelegate(this.ShowModal);
				BeginInvoke(d, ModalChildForm);
			}
		}

		/// <summary>
		/// Shows the modal.
		/// </summary>
		/// <param name="ModalChildForm">The modal child form.</param>
		public void ShowModal(ValnoLia.Documents.UI.Core.FormBase ModalChildForm)
		{
			if(!this.InvokeRequired)
			{
				if(this.Blocked)
					this.UnlockDock();
				this.SetAllControlsEnabled(false);

				this.modalChildForm = ModalChildForm;
				modalChildForm.Closing +=new CancelEventHandler(this.OnModalForm_Closing);
				modalChildForm.Closed +=new EventHandler(this.OnModalForm_Closed);
				SetupPreDataSelectEvent();
				modalChildForm.Show();
				if(OnChildShown != null)
					OnChildShown(modalChildForm,new System.EventArgs());
			}
			else
			{
				Action<ValnoLia.Documents.UI.Core.FormBase> d = new Action<ValnoLia.Documents.UI.Core.FormBase>(this.ShowModal);
				BeginInvoke(d, ModalChildForm);
			}
		}

		/// <summary>
		/// Does the semi modal.
		/// </summary>
		/// <param name="Parent"> The parent. </param>
		/// <returns> The dialog result. </returns>
		public DialogResult DoSemiModal(ValnoLia.Documents.UI.Core.FormBase Parent)
		{
			if(this.MdiParent==null)
				this.MdiParent=WorkspaceCore.MdiParent;
			// The parent disables its panels and redirects focus to this form until it closes.
			Parent.ShowModal(this);
			
			try
			{
				this.Closed +=new EventHandler(this.OnThisForm_Closed);
				this.Locked=true;
				// Pumps messages until OnThisForm_Closed clears Locked, so the caller waits while
				// the UI stays live. Other handlers may run inside this loop. Sleep(1) keeps the
				// loop from spinning at full CPU.
				do
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(1);
				}
				while(this.Locked);
			}
			catch
			{
				return DialogResult.Cancel;
			}
			return this.DialogResult;
		}

		/// <summary>
		/// Does the semi modal.
		/// </summary>
		/// <param name="Parent"> The parent. </param>
		/// <returns> The dialog result. </returns>
		public DialogResult DoSemiModal(MelreVex.Wireless.Client.Common.Forms.ModalForm Parent)
		{
			if(this.MdiParent==null)
				this.MdiParent=WorkspaceCore.MdiParent;
			// The ModalForm parent is not asked to block here; this form is only shown.
			this.Show();
			try
			{
				this.Closed +=new EventHandler(this.OnThisForm_Closed);
				this.Locked=true;
				do
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(1);
				}
				while(this.Locked);
			}
			catch
			{
				return DialogResult.Cancel;
			}
			return this.DialogResult;
		}

		/// <summary>
		/// Gets the modal child form.
		/// </summary>
		/// <value> The modal child form. </value>
		public MelreVex.Wireless.Client.Common.Forms.ModalForm ModalChildForm
		{
			get
			{return this.modalChildForm as MelreVex.Wireless.Client.Common.Forms.ModalForm;}
		}

		/// <summary>
		/// Gets the modal child form base.
		/// </summary>
		/// <value> The modal child form base. </value>
		public ValnoLia.Documents.UI.Core.FormBase ModalChildFormBase
		{
			get {
					return this.modalChildForm as ValnoLia.Documents.UI.Core.FormBase;
			}
		}

		/// <summary>
		/// Unlocks the dock.
		/// </summary>
		public void UnlockDock()
		{
			if(!this.InvokeRequired)
			{
				if(this.Blocked)
				{
					// Only the Closing handler is removed here. Clearing the field is what
					// unblocks WndProc.
					this.modalChildForm.Closing -=new CancelEventHandler(this.OnModalForm_Closing);
					this.modalChildForm=null;
				}
			}
			else
			{
				UnlockDockDelegate d = new UnlockDockDelegate(this.UnlockDock);
				// Invoke is synchronous, so the dock is unlocked before this call returns.
				this.Invoke(d);
			}
		}

		/// <summary>
		/// Activates the doc.
		/// </summary>
		protected void ActivateDoc()
		{
			if(this.Blocked)
			{
				// Focusing this form and then activating the child keeps the child in front
				// whenever a blocked parent is activated.
				if(this.CanFocus)
					this.Focus();
				this.modalChildForm.Activate();
			}
		}

		/// <summary>
		/// Gets the disabled controls.
		/// </summary>
		/// <value> The disabled controls. </value>
		protected Hashtable DisabledControls
		{
			get {
				// Created on first use.
				if(this._disabledControls == null)
					this._disabledControls = new Hashtable();
				return this._disabledControls;
			}
		}

		/// <summary>
		/// Simple event delegate.
		/// </summary>
		protected delegate void SimplyEvent();

		/// <summary>
		/// Sets all controls enabled.
		/// </summary>
		/// <param name="Enabled"> if set to <c> true </c> [enabled]. </param>
		private void SetAllControlsEnabled(bool Enabled)
		{
			if(!this.InvokeRequired)
				if(!Enabled)
				{
					StoreControlsState(this);
				}
				else
				{
					RestoreControlsState();
				}
			else
			{
				SetAllControlsEnabledDelegate d = new SetAllControlsEnabledDelegate(this.SetAllControlsEnabled);
				// Synchronous, so the enable state has changed when the caller continues.
				this.Invoke(d, Enabled);
			}
		}

		/// <summary>
		/// Stores the controls state.
		/// </summary>
		/// <param name="Parent"> The parent. </param>
		private void StoreControlsState(Control Parent)
		{
			try
			{
				// Disables every Panel and Panel subclass, and the grid type matched by full name,
				// at any depth. The walk also descends into controls it has just disabled.
				foreach(Control control in Parent.Controls)
				{
					if(control.GetType().ToString() == "ValnoLia.Documents.UI.Components.Document.Control.Grid.DetailsGridControl")
					{
						// Hashtable.Add throws if the key is already present. The catch below then
						// ends the walk of the remaining siblings at this level.
						this.DisabledControls.Add(control,control);
						control.Enabled = false;
					}
					if(control.GetType().IsSubclassOf(typeof(System.Windows.Forms.Panel)) || control is System.Windows.Forms.Panel)
					{
						this.DisabledControls.Add(control,control);
						control.Enabled = false;
					}
					this.StoreControlsState(control);		
				}
			}
			catch {}
		}

		/// <summary>
		/// Restores the controls state.
		/// </summary>
		private void RestoreControlsState()
		{
			try
			{
				// Every stored control is set enabled, whatever its state was before it was
				// stored.
				foreach(Control control in this.DisabledControls.Keys)
				{
					control.Enabled = true;
				}
				// Clearing makes a second restore a no-op, as happens when both Closing and Closed
				// fire.
				this.DisabledControls.Clear();
			}
			catch {}
		}
		
		/// <summary>
		/// Gets a value indicating whether this instance is blocked.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is blocked; otherwise, <c>false</c>.
		/// </value>
		protected bool Blocked
		{
			get {
				// True exactly while a modal child is set, from ShowModal until UnlockDock.
				if(this.modalChildForm !=null)
					return true;
				return false;
			}
		}
		
		private void RedirectMessage2ChildForm(ref Message msg)
		{
			// Only acts once the child has a window handle, because reading Handle would otherwise
			// create one.
			if(this.modalChildForm!=null && this.modalChildForm.IsHandleCreated) 
			{
				if(this.modalChildForm is ValnoLia.Documents.UI.Core.FormBase)
				{
					ValnoLia.Documents.UI.Core.FormBase lastForm = FindLastForm(this.modalChildForm) as ValnoLia.Documents.UI.Core.FormBase;

					// When FindLastForm yields null, the direct modal child's handle is used.
					if(lastForm==null)
						lastForm = this.modalChildForm as ValnoLia.Documents.UI.Core.FormBase;

					msg.HWnd = lastForm.Handle; 
					
				} else if(this.modalChildForm is MelreVex.Wireless.Client.Common.Forms.ModalForm) {
					MelreVex.Wireless.Client.Common.Forms.ModalForm lastForm = FindLastForm(this.modalChildForm) as MelreVex.Wireless.Client.Common.Forms.ModalForm;

					if(lastForm==null)
						lastForm = this.modalChildForm as MelreVex.Wireless.Client.Common.Forms.ModalForm;

					msg.HWnd = lastForm.Handle; 
				}
			}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether this <see cref="FormBase"/> is locked.
		/// </summary>
		/// <value> <c>true</c> if locked; otherwise, <c>false</c>. </value>
		private bool Locked
		{
			get {
					return this.locked;
			}
			set {
					this.locked =value;
			}
		}
		
		/// <summary>
		/// Setups the pre data select event.
		/// </summary>
		private void SetupPreDataSelectEvent()
		{
			try
			{
				// Any public instance event named PreSelectData is hooked by reflection.
				// AddEventHandler throws if its delegate type does not accept an EventHandler, and
				// that exception goes to HandleException.
				System.Reflection.EventInfo Event = this.modalChildForm.GetType().GetEvent("PreSelectData", BindingFlags.Public | BindingFlags.Instance);
				if(Event == null)
					return;
				Event.AddEventHandler(this.modalChildForm, new EventHandler(PreSelectData));
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}
		
		/// <summary>
		/// Overrides the <see cref="Form.WndProc"/> method.
		/// </summary>
		/// <param name="m"> Message sent to process. </param>
		protected override void WndProc(ref Message m)
		{
			// Simply process the message if the form is not blocked
			if(this.Blocked)
			{
				// The form is blocked, therefore we need to manipulate
				// the specified messages and redirect them accordingly
				switch(m.Msg)
				{
						// Focus requests are redirected to the opened modal child
					case WM_SETFOCUS:
						// The message is not passed to base, so this form does no focus handling
						// of its own while blocked.
						this.RedirectMessage2ChildForm(ref m);
						if(m.HWnd != this.Handle)
							((Form)Control.FromHandle(m.HWnd)).Activate();
						return;

						// WM_CHILDACTIVATE is processed and then masqueraded:
						// the Message's hWnd is replaced with hWnd of the modal child form
					case WM_CHILDACTIVATE:
						// Base handles the message first; the handle rewrite only affects what is
						// left in m afterwards.
						base.WndProc(ref m);
						this.RedirectMessage2ChildForm(ref m);
						return;

						// System commands (min, max, close etc.) need to be neutralized
					case WM_SYSCOMMAND:
						// Minimise, maximise, restore and close from the caption or system menu
						// are dropped while blocked.
						return; // do not continue
				}
			}
			base.WndProc(ref m);
		}

		#endregion

		#region Delegates

		/// <summary>
		/// do modal delegate.
		/// </summary>
		/// <param name="modalChildForm"> The modal child form. </param>
		private delegate void DoModalDelegate(MelreVex.Wireless.Client.Common.Forms.ModalForm modalChildForm);

		/// <summary>
		/// set all controls enabled delegate.
		/// </summary>
		/// <param name="enabled"> if set to <c> true </c> [enabled]. </param>
		private delegate void SetAllControlsEnabledDelegate(bool enabled);

		/// <summary>
		/// Unlocks the dock delegate.
		/// </summary>
		private delegate void UnlockDockDelegate();
		#endregion




		#region EventHandlers

		/// <summary>
		/// Called when [modal form_ closing].
		/// </summary>
		/// <param name="sender"> The source of the event. </param>
		/// <param name="e"> The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data. </param>
		private void OnModalForm_Closing(object sender, CancelEventArgs e)
		{
			// Runs before the child closes, so the parent is already usable while the child shuts
			// down. The close itself is never cancelled.
			this.SetAllControlsEnabled(true);
			this.UnlockDock();
		}

		/// <summary>
		/// Called when [modal form_ closed].
		/// </summary>
		/// <param name="sender"> The source of the event. </param>
		/// <param name="e"> The <see cref="System.EventArgs"/> instance containing the event data. </param>
		private void OnModalForm_Closed(object sender, EventArgs e)
		{
			// A second enable is harmless, because the Closing handler has already emptied the
			// stored list.
			if(!this.Blocked)
				this.SetAllControlsEnabled(true);
			if(OnChildClosed != null)
				OnChildClosed(sender,e);
		}

		/// <summary>
		/// Called when [this form_ closed].
		/// </summary>
		/// <param name="sender"> The source of the event. </param>
		/// <param name="e"> The <see cref="System.EventArgs"/> instance containing the event data. </param>
		private void OnThisForm_Closed(object sender, EventArgs e)
		{
			// Clearing Locked ends the wait loop in DoSemiModal.
			this.SetAllControlsEnabled(true);
			this.Locked=false;
		}

		/// <summary>
		/// Modals the form_ activated.
		/// </summary>
		/// <param name="sender"> The source of the event. </param>
		/// <param name="e"> The <see cref="System.EventArgs"/> instance containing the event data. </param>
		private void ModalForm_Activated(object sender, System.EventArgs e)
		{
			this.ActivateDoc();
		}

		/// <summary>
		/// Pres the select data.
		/// </summary>
		/// <param name="sender"> The source of the event. </param>
		/// <param name="args"> The <see cref="System.EventArgs"/> instance containing the event data. </param>
		public void PreSelectData(object sender, EventArgs args)
		{
			this.SetAllControlsEnabled(true);
			// Pumps messages so the re-enabled controls are processed before the child continues.
			System.Windows.Forms.Application.DoEvents();
		}
		#endregion

		#region "Utilities"
		private static Form FindLastForm(Form srcForm)
		{
			
			if(srcForm is MelreVex.Wireless.Client.Common.Forms.ModalForm)
			{
				MelreVex.Wireless.Client.Common.Forms.ModalForm BaseForm = srcForm as MelreVex.Wireless.Client.Common.Forms.ModalForm;
				if (BaseForm.Blocked)
					return FindLastForm(BaseForm._modalChildForm);
				else
					return srcForm;
			}
			else if (srcForm is ValnoLia.Documents.UI.Core.FormBase)
			{
				ValnoLia.Documents.UI.Core.FormBase BaseForm = srcForm as ValnoLia.Documents.UI.Core.FormBase;
				if (BaseForm.Blocked)
					return FindLastForm(BaseForm.modalChildForm);
				else
					return srcForm;
			}
			else
				return srcForm;
		}
		#endregion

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FormBase
			// 
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "FormBase";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormBase_FormClosed);
			this.Load += new System.EventHandler(this.FormBase_Load);
			this.ResumeLayout(false);

		}
		#endregion

		
	} // EOF
}
