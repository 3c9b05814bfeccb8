/*
 * Shows a bulletin board widget as a scrollable list of message panels built from a
 * WidgetBBoardDescriptor, with a header label for posting and per-message delete buttons on the
 * admin screen. LoadDataFromDescriptor fills the list through RefreshMessages, which clears the
 * list and rebuilds one BBPanel for each stored message. Adding and deleting first pass a
 * permission check, then change the descriptor and save it through the descriptor's manager. When
 * the board has a parent (ParentID > 0), new posts are also added to the master board's descriptor
 * and deletes are also applied to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

using WirelessClient;

namespace ValnoLia.Client.Widgets.Core.Controls
{
	/// <summary> Widget for bulletin board. </summary>
	public class WidgetBBoard : WidgetBase
	{
		// constants for security
		public const string signature_BBAddMessage = "M909A013S001F001"; 
		/// <summary>
		/// Permission signatures passed to ApplicationClient.CheckPermission before a message is
		/// added or deleted.
		/// </summary>
		public const string signature_BBDelMessage = "M909A013S001F002"; 

		/// <summary>
		/// Default size, read by the WidgetBBoardDescriptor constructor for new boards.
		/// </summary>
		public static int defaultWidth = 368;
		public static int defaultHeight = 370;

		// Infragistics components
		private Infragistics.Win.Misc.UltraPanel pnBG;
		/// <summary>
		/// Client area holds one BBPanel per message; the constructor turns on AutoScroll so long
		/// boards scroll.
		/// </summary>
		private Infragistics.Win.Misc.UltraPanel pnMessages;
		private Infragistics.Win.Misc.UltraPanel ultraPanel3;
		private Infragistics.Win.Misc.UltraPanel pnDiv;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;

		// non-Infragistics components 
		private System.ComponentModel.IContainer components = null;
		
		public WidgetBBoard()
		{
			InitializeComponent();

			pnMessages.AutoScroll = true;
			minWidth = 200;
			minHeight = 200;

			// Replaces the designer's fixed label text with the localized resource.
			ultraLabel1.Text = Resources.Messages.WBB_NewMessage;
		}
		
		/// <summary>
		/// Returns the widget height capped at MaxWidgetBarHeight: a height of 370 gives 370, and a
		/// height of 600 gives 500.
		/// </summary>
		internal override int WidgetBarHeight {
			get {
				if(this.Height <= MaxWidgetBarHeight) {
					return this.Height;
				}
				return MaxWidgetBarHeight;
			}
		}
		
		/// <summary>
		/// pnBG stays hidden for the whole move and is shown again in OnEndMove, so the two calls
		/// must come in pairs or the board stays blank.
		/// </summary>
		public override void OnStartMove()
		{
			base.OnStartMove();
			
			// ce control nu deseneaza scroll bar-ul atunci cand se misca fereastra
			// si este modificat clientul; de aceea, dam umbra, redesenam si apoi dam drumul agailor
			this.pnBG.Visible = false;
		}
		
		public override void OnEndMove()
		{
			base.OnEndMove();
			this.pnBG.Visible = true;
		}
		
		
		// RESIZE
		
		protected override void OnResize(EventArgs e)
		{
			Rectangle imgSrcBackgroundBound = CreateBackgroundRectangle();
			
			// panel
			Rectangle rectPanel = GetPanelRectangle(imgSrcBackgroundBound);
			
			// pnBG is null until InitializeComponent has run, so a resize that arrives earlier
			// only reaches the base handler.
			if (pnBG != null) {
				pnBG.Location = rectPanel.Location;
				pnBG.Size = rectPanel.Size;
			}
			
			base.OnResize(e);
		}
		
		// DATA
		public override void LoadDataFromDescriptor(WidgetDescriptor descriptor)
		{
			// V 3.1
			base.LoadDataFromDescriptor(descriptor);

			// The list is rebuilt after the base load so it reflects the descriptor just loaded.
			RefreshMessages();
		}
	
		private void ClearMessages()
		{
			this.pnMessages.ClientArea.Controls.Clear();
		}
		
		/// <summary>
		/// Clears the list and rebuilds it from the descriptor's messages in their stored order
		/// while pnBG is hidden. The finally block shows pnBG again even if a message fails to
		/// load. Expects widgetDescriptor to be a WidgetBBoardDescriptor.
		/// </summary>
		private void RefreshMessages()
		{
			try {
				pnBG.Visible = false;
			
				ClearMessages();
				
				WidgetBBoardDescriptor bb = this.widgetDescriptor as WidgetBBoardDescriptor;
				foreach(BBMessage msg in bb.messages) {
					AddMessage(msg);
				}
			}
			finally {
				pnBG.Visible = true;
			}
		}
		
		/// <summary>
		/// Removes the panel, deletes its message from this board's descriptor and saves it. For a
		/// child board, the master's matching messages are also removed and the master is saved.
		/// </summary>
		private void DeleteMessage(BBPanel ctlMessage)
		{
			this.pnMessages.ClientArea.Controls.Remove(ctlMessage);
		
			WidgetBBoardDescriptor bb = this.widgetDescriptor as WidgetBBoardDescriptor;
			bb.DeleteMessage(ctlMessage.message);
			bb.manager.SaveWidget(bb);

			// A child board shows its master's messages, so the message is deleted from the master
			// as well; else the master's copy brings it back.
			if(bb.ParentID > 0) {
				var bbMaster = bb.manager.GetCommonWidgets(true).GetById(bb.ParentID) as WidgetBBoardDescriptor;
				if(null != bbMaster)
				{
					BBMessage msg = ctlMessage.message;
					// Matches on creation time, title and content rather than on reference, so
					// every equal entry in the master is removed, duplicates included.
					bbMaster.messages.RemoveAll(m => m.Created == msg.Created && m.Title == msg.Title && m.Content == msg.Content);
					bb.manager.SaveWidget(bbMaster);
				}
			}
		}
		
		/// <summary>
		/// Builds one panel for a message. The delete button shows only when the board is on the
		/// admin screen, and its click goes through DeleteWidgetClick for the permission check.
		/// </summary>
		private void AddMessage(BBMessage msg)
		{
			BBPanel ctlMessage = new BBPanel(msg);
			ctlMessage.DeleteVisible = this.WidgetContainer == EnWidgetContainer.AdminScreen;
			ctlMessage.DeleteClick += new WidgetEventHandler(DeleteWidgetClick);
			ctlMessage.Autosize();
			pnMessages.ClientArea.Controls.Add(ctlMessage);
			
			ctlMessage.Dock = DockStyle.Top;
		}
			
		// EVENT HANDLING
		private void DeleteWidgetClick(object sender, WidgetEventArg e)
		{
			// check security
			if(!WirelessClient.ApplicationClient.CheckPermission(signature_BBDelMessage, true))	return;
			
			// delete message from board
			BBPanel ctlMsg = sender as BBPanel;
			
			// Ignores clicks from anything other than a BBPanel.
			if(ctlMsg == null) return;
			
			DeleteMessage(ctlMsg);
		}
		
		/// <summary>
		/// Posts a new message. It checks the add permission for the current store, then reloads
		/// the board from its master, or from itself when it has no parent, before showing the edit
		/// dialog.
		/// </summary>
		private void btAddMessage_Click_1(object sender, System.EventArgs e)
		{
			// check security
			if(!WirelessClient.ApplicationClient.CheckPermission(signature_BBAddMessage, WidgetUIHelper.manager.CurrentStoreId, true))	return;
			
			// reload the messages of the master widget so the board shows the real grouped data - In-place editing
			ValnoLia.Client.Widgets.Core.Dialogs.EditWidgetBBoard dialog = new ValnoLia.Client.Widgets.Core.Dialogs.EditWidgetBBoard();
			// A ParentID of 12 loads widget 12; a ParentID of 0 loads this widget's own ID.
			int id = widgetDescriptor.ParentID > 0 ? widgetDescriptor.ParentID : widgetDescriptor.widgetID;
			WidgetBBoardDescriptor d = widgetDescriptor.manager.GetWidget(id) as WidgetBBoardDescriptor;
			if(null != d)
			{
				// Copies the stored messages into this descriptor before the list is rebuilt, so
				// the dialog opens over current data.
				widgetDescriptor.AssignPosAndDataFrom(d);
				RefreshMessages();
			}

			// On Cancel nothing is added or saved.
			if(dialog.ShowDialog() == DialogResult.OK) {
				BBMessage msg1 = new BBMessage();
				var bb = this.widgetDescriptor as WidgetBBoardDescriptor;
				msg1.Title = dialog.Title;
				msg1.Content = dialog.Content;
				msg1.UserFullName = bb.manager.CurrentUserFullName;

				// The message goes into this board's descriptor and on-screen list first.
				bb.AddMessage(msg1);
				AddMessage(msg1);

				// A child board adds the message to the master too and saves only the master
				// descriptor; a board without a parent saves itself.
				if(bb.ParentID > 0) {
					// get master widget
					var bbMaster = bb.manager.GetCommonWidgets(true).GetById(bb.ParentID) as WidgetBBoardDescriptor;
					if(null != bbMaster)
					{
						// add msg to master widget
						bbMaster.AddMessage(msg1);
						bb.manager.SaveWidget(bbMaster);						
					}
				}
				else {
					bb.manager.SaveWidget(bb);
				}
			}
		}
		
		// WINDOWS FORM DESIGNER CODE
		
		protected override void Dispose( bool disposing )
		{
			if ( disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Designer layout: pnBG contains a 22-pixel header (ultraPanel3 with the clickable label),
		/// a 2-pixel divider docked at the bottom, and pnMessages filling the rest.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook uiScrollbarLook = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			Infragistics.Win.Appearance uiAppColorBG = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance uiAppAddMessage = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance uiAppAddMessageTop = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance uiAppAddMessageButton = new Infragistics.Win.Appearance();
			this.pnBG = new Infragistics.Win.Misc.UltraPanel();
			this.pnMessages = new Infragistics.Win.Misc.UltraPanel();
			this.pnDiv = new Infragistics.Win.Misc.UltraPanel();
			this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.pnBG.ClientArea.SuspendLayout();
			this.pnBG.SuspendLayout();
			this.pnMessages.SuspendLayout();
			this.pnDiv.SuspendLayout();
			this.ultraPanel3.ClientArea.SuspendLayout();
			this.ultraPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnBG
			// 
			//
			// pnBG.ClientArea
			//
			this.pnBG.ClientArea.Controls.Add(this.pnMessages);
			this.pnBG.ClientArea.Controls.Add(this.pnDiv);
			this.pnBG.ClientArea.Controls.Add(this.ultraPanel3);
			this.pnBG.Location = new System.Drawing.Point(23, 39);
			this.pnBG.Name = "pnBG";
			this.pnBG.Size = new System.Drawing.Size(239, 201);
			this.pnBG.TabIndex = 0;
			// 
			// pnMessages
			// 
			this.pnMessages.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnMessages.Location = new System.Drawing.Point(0, 22);
			this.pnMessages.Name = "pnMessages";
			uiAppColorBG.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			uiAppColorBG.ForeColor = System.Drawing.Color.White;
			uiScrollbarLook.Appearance = uiAppColorBG;
			uiScrollbarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.VisualStudio2005;
			this.pnMessages.ScrollBarLook = uiScrollbarLook;
			this.pnMessages.Size = new System.Drawing.Size(239, 177);
			this.pnMessages.TabIndex = 1;
			this.pnMessages.UseAppStyling = false;
			this.pnMessages.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			// 
			// pnDiv
			// 
			uiAppAddMessage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.pnDiv.Appearance = uiAppAddMessage;
			this.pnDiv.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.pnDiv.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnDiv.Location = new System.Drawing.Point(0, 199);
			this.pnDiv.Name = "pnDiv";
			this.pnDiv.Size = new System.Drawing.Size(239, 2);
			this.pnDiv.TabIndex = 0;
			// 
			// ultraPanel3
			//
			uiAppAddMessageTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.ultraPanel3.Appearance = uiAppAddMessageTop;
			this.ultraPanel3.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			//
			// ultraPanel3.ClientArea
			//
			this.ultraPanel3.ClientArea.Controls.Add(this.ultraLabel1);
			this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraPanel3.Location = new System.Drawing.Point(0, 0);
			this.ultraPanel3.Name = "ultraPanel3";
			this.ultraPanel3.Size = new System.Drawing.Size(239, 22);
			this.ultraPanel3.TabIndex = 2;
			this.ultraPanel3.UseAppStyling = false;
			this.ultraPanel3.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			this.ultraPanel3.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			//
			// ultraLabel1
			//
			uiAppAddMessageButton.Cursor = System.Windows.Forms.Cursors.Hand;
			uiAppAddMessageButton.FontData.UnderlineAsString = "True";
			uiAppAddMessageButton.ForeColor = System.Drawing.Color.White;
			this.ultraLabel1.Appearance = uiAppAddMessageButton;
			this.ultraLabel1.Location = new System.Drawing.Point(3, 3);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(100, 15);
			this.ultraLabel1.TabIndex = 1;
			this.ultraLabel1.Text = "New Message";
			this.ultraLabel1.Click += new System.EventHandler(this.btAddMessage_Click_1);
			// 
			// WidgetBBoard
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnBG);
			this.Name = "WidgetBBoard";
			this.Size = new System.Drawing.Size(368, 401);
			this.pnBG.ClientArea.ResumeLayout(false);
			this.pnBG.ResumeLayout(false);
			this.pnMessages.ResumeLayout(false);
			this.pnDiv.ResumeLayout(false);
			this.ultraPanel3.ClientArea.ResumeLayout(false);
			this.ultraPanel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Upper limit applied by WidgetBarHeight.
		/// </summary>
		public static int MaxWidgetBarHeight = 500;
	}
}
