/*
 * Static helpers for the client's widget UI: message boxes with a shared default caption, one
 * shared WidgetManager and WidgetBar, button and dock-pane styling, and assembly of an
 * Infragistics dock manager that hosts widget controls on a form. InitManager builds the manager
 * and passes it to the bar only if CreateMainFrameWidgetBar ran first; ResetManager clears the
 * bar's lists and drops the manager. InitializeComponent puts each supplied control in a
 * right-docked tab group, and for the MDI parent its dock manager becomes mainDockManager, which
 * PinWidgetBar and HideWidgetBar act on.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using ValnoLia.Client.Widgets.Core.Controls;
using Appearance = Infragistics.Win.Appearance;

namespace ValnoLia.Client.Widgets.Core
{
    public class WidgetUIHelper
    {
        #region Messaging

        /// <summary>
        /// Returns true only when the user picks Yes; closing the box gives false.
        /// </summary>
        public static bool AskYN(string message)
        {
            return (MessageBox.Show(message, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
        }

        public static void ShowWarning(string message)
        {
            MessageBox.Show(message, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// message is a composite format string filled from args, so it must not contain stray
        /// braces.
        /// </summary>
        public static void ShowWarning(string message, params object[] args)
        {
            MessageBox.Show(string.Format(message, args), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowMessage(string message)
        {
            MessageBox.Show(message, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        /// <summary>
        /// Null until InitManager runs and again after ResetManager; IsFirstLogin4Today treats null
        /// as a first login.
        /// </summary>
        public static WidgetManager manager;

        /// <summary>
        /// Each call builds a new manager from the user's id, then copies name, company and store.
        /// The bar is initialised here only if it already exists; a bar created later is not.
        /// </summary>
        public static void InitManager(CurrentUserData userData)
        {
            manager = new WidgetManager(new WSDataProvider(), userData.UserId);
            manager.CurrentUserFullName = userData.FullUserName;
            manager.CompanyName = userData.CompanyName;
            manager.CurrentStoreId = userData.StoreID;
            if (widgetBar != null)
            {
                widgetBar.Init(manager);
            }
        }

        /// <summary>
        /// Clears the bar's lists before dropping the manager, so the bar keeps no widgets from the
        /// previous user.
        /// </summary>
        public static void ResetManager()
        {
            if (widgetBar != null)
            {
                widgetBar.ClearLists();
            }
            manager = null;
        }

        /// <summary>
        /// Set by CreateMainFrameWidgetBar; each call replaces it with a new bar.
        /// </summary>
        private static WidgetBar widgetBar;

        /// <summary>
        /// Builds a new bar with fixed location, size and title, keeps it for InitManager and
        /// ResetManager, and returns it for the caller to place on a form.
        /// </summary>
        public static Control CreateMainFrameWidgetBar()
        {
            widgetBar = new WidgetBar();
            widgetBar.Location = new System.Drawing.Point(0, 18);
            widgetBar.Name = "widgetBar1";
            widgetBar.Size = new System.Drawing.Size(225, 264);
            widgetBar.Padding = new Padding(0);
            widgetBar.Title = Resources.Messages.WW_Title;
            return widgetBar;
        }

        public static void FormatStdButton(UltraButtonBase button, string caption)
        {
            FormatStdButton(button);
            button.Text = caption;
        }

        /// <summary>
        /// App styling and OS themes are turned off so the grey gradient and white 9pt text set
        /// here are the ones drawn; the button takes no tab stop or focus.
        /// </summary>
        public static void FormatStdButton(UltraButtonBase button)
        {
            button.Appearance.BackColor = Color.FromArgb(120, 120, 120);
            button.Appearance.BackColor2 = Color.FromArgb(66, 66, 66);
            button.Appearance.BackGradientStyle = GradientStyle.GlassTop37;

            button.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003FormButton;

            button.Font = new System.Drawing.Font("Arial", 9F);
            button.Appearance.ForeColor = Color.White;
            button.Appearance.FontData.SizeInPoints = 9F;
            button.UseAppStyling = false;
            button.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            button.TabStop = false;
            button.AcceptsFocus = false;
        }

        #region Public Methods

        /// <summary>
        /// When disabling, FlyIn runs first so a flown-out pane is retracted before the manager
        /// stops responding; a null manager is ignored.
        /// </summary>
        public static void EnableDocking(UltraDockManager dockManager, bool value)
        {
            if (dockManager != null)
            {
                if (!value)
                {
                    dockManager.FlyIn();
                }
                dockManager.Enabled = value;
            }
        }

        /// <summary>
        /// True when there is no manager, or when the stored last login falls on an earlier or
        /// later calendar day than the local current date; the time of day is ignored.
        /// </summary>
        public static bool IsFirstLogin4Today()
        {
            if (manager == null)
            {
                return true;
            }

            return (manager.ManagerSettings.LastLoginTime.Date != DateTime.Now.Date);
        }
        #endregion

        #region Docking Helpers

        /// <summary>
        /// Set by InitializeComponent only when isMdiParent is true; stays null otherwise.
        /// </summary>
        public static UltraDockManager mainDockManager = null;

        #region format
        /// <summary>
        /// Each formatter changes and returns the same Appearance, so calls can be used inline in
        /// assignments.
        /// </summary>
        public static Appearance FormatWidgetPanelCaptionAppearance(Appearance app)
        {
            app.BackColor = Color.FromArgb(64, 64, 64);
            app.BackColor2 = Color.Black;
            app.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            app.FontData.BoldAsString = System.Boolean.TrueString;
            app.ForeColor = Color.White;
            app.TextHAlignAsString = "Center";
            return app;
        }

        public static Appearance FormatWidgetPanelTabAppearance(Appearance app)
        {
            app.BackColor = Color.Gray;
            app.BackColor2 = System.Drawing.Color.Black;
            app.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            app.ForeColor = Color.White;
            return app;
        }
        public static Appearance FormatWidgetPanelUnpinnedTabAreaAppearance(Appearance app)
        {
            app.BackColor = Color.Black;
            app.BackColor2 = Color.FromArgb(64, 64, 64);
            app.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            app.BorderColor3DBase = Color.Black;
            return app;
        }

        public static Appearance FormatWidgetPanelUnpinnedTabAreaAppearanceGray(Appearance app)
        {
            app.BackColor = Color.Gray;
            app.BorderColor3DBase = Color.Black;
            return app;
        }

        public static Appearance FormatWidgetPanelSplitterBarAppearance(Appearance app)
        {
            return app;
        }

        public static Appearance FormatWidgetPaneAppearance(Appearance app)
        {
            app.BackColor = Color.Black;
            app.ForeColor = Color.Black;
            return app;
        }

        /// <summary>
        /// Disables resizing, dragging, floating, closing and docking to bottom, left and top;
        /// right docking is the only side not disabled here.
        /// </summary>
        public static void FormatWidgetDockableControlPane(DockableControlPane pane)
        {
            pane.Settings.AllowResize = DefaultableBoolean.False;
            pane.Settings.AllowDragging = DefaultableBoolean.False;
            pane.Settings.AllowFloating = DefaultableBoolean.False;
            pane.Settings.AllowClose = DefaultableBoolean.False;
            pane.Settings.AllowDockBottom = DefaultableBoolean.False;
            pane.Settings.AllowDockLeft = DefaultableBoolean.False;
            pane.Settings.AllowDockTop = DefaultableBoolean.False;
        }
        #endregion

        /// <summary>
        /// Does nothing until an MDI parent has set mainDockManager.
        /// </summary>
        public static void PinWidgetBar(bool value)
        {
            if (mainDockManager == null)
            {
                return;
            }
            if (value)
            {
                mainDockManager.PinAll();
            }
            else
            {
                mainDockManager.UnpinAll();
            }
        }

        public static void HideWidgetBar(bool value)
        {
            if (mainDockManager == null)
            {
                return;
            }
            if (value)
            {
                mainDockManager.HideAll();
            }
            else
            {
                mainDockManager.ShowAll();
            }
        }

        public static bool FirstWelcomeScreenClosed = false;

        /// <summary>
        /// Keeps the first helper passed to InitializeComponent; later calls do not replace it.
        /// </summary>
        public static WidgetHelper hlpr = null;

        /// <summary>
        /// ctrls needs at least one control: the first sets the group width and, when it is a
        /// WidgetBar, picks the gray unpinned-tab style. Every control must implement
        /// IWidgetContainer, whose Title becomes the pane text. Each control becomes an unpinned
        /// pane in one right-docked tab group. BeginInit and SuspendLayout come before setup and
        /// EndInit and ResumeLayout after it, so the dock manager and layout are not applied while
        /// half configured.
        /// </summary>
        public static void InitializeComponent(bool isMdiParent, WidgetHelper helper, Form form, IContainer components, params Control[] ctrls)
        {
            if (hlpr == null)
            {
                hlpr = helper;
            }
            System.Drawing.Size frmSize = ctrls[0].Size;

            if (components == null)
            {
                components = new System.ComponentModel.Container();
            }
            DockAreaPane dockableGroupPane = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedRight, new System.Guid("193e2f40-3489-44f9-b681-623298eb844d"));
            helper.ultraDockManager1 = new Infragistics.Win.UltraWinDock.UltraDockManager(components);

            if (isMdiParent)
            {
                mainDockManager = helper.ultraDockManager1;
            }
            helper.UnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            helper.UnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            helper.UnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            helper.UnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            helper.AutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            helper.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
            helper.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
            ((System.ComponentModel.ISupportInitialize)(helper.ultraDockManager1)).BeginInit();
            helper.windowDockingArea1.SuspendLayout();
            helper.dockableWindow1.SuspendLayout();
            form.SuspendLayout();
            // 
            // ultraDockManager1
            // 
            helper.ultraDockManager1.CompressUnpinnedTabs = false;
            dockableGroupPane.ChildPaneStyle = Infragistics.Win.UltraWinDock.ChildPaneStyle.TabGroup;
            dockableGroupPane.Size = new System.Drawing.Size(frmSize.Width, 380);
            helper.ultraDockManager1.DockAreas.AddRange(new DockAreaPane[] { dockableGroupPane });
            helper.ultraDockManager1.HostControl = form;

            helper.ultraDockManager1.DragWindowStyle = DragWindowStyle.SemiTransparent;
            helper.ultraDockManager1.NavigatorSettings.NavigatorStyle = Infragistics.Win.UltraWinDock.NavigatorStyle.Buttons;
            helper.ultraDockManager1.ShowCloseButton = false;
            helper.ultraDockManager1.BorderStyleUnpinnedTabArea = UIElementBorderStyle.None;
            helper.ultraDockManager1.CaptionButtonStyle = UIElementButtonStyle.Button3DBlackBorder;
            helper.ultraDockManager1.DefaultGroupSettings.SlidingGroupButtonStyle = UIElementButtonStyle.Button3DBlackBorder;

            helper.ultraDockManager1.CompressUnpinnedTabs = false;

            helper.ultraDockManager1.SplitterBarWidth = 2;
            helper.ultraDockManager1.BorderStyleSplitterBars = Infragistics.Win.UIElementBorderStyle.RaisedSoft;
            //
            // WidgetBar
            //
            if (ctrls[0] is WidgetBar)
            {
                helper.ultraDockManager1.UnpinnedTabAreaAppearance = FormatWidgetPanelUnpinnedTabAreaAppearanceGray(new Appearance());
            }
            else
            {
                helper.ultraDockManager1.UnpinnedTabAreaAppearance = FormatWidgetPanelUnpinnedTabAreaAppearance(new Appearance());
            }
            helper.ultraDockManager1.SplitterBarAppearance = FormatWidgetPanelSplitterBarAppearance(new Appearance());
            helper.ultraDockManager1.UseOsThemes = DefaultableBoolean.False;
            helper.ultraDockManager1.UseAppStyling = false;
            helper.ultraDockManager1.AnimationEnabled = false;
            //
            // UnpinnedTabAreaLeft
            //
            helper.UnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            helper.UnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            helper.UnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            helper.UnpinnedTabAreaLeft.Name = "UnpinnedTabAreaLeft";
            helper.UnpinnedTabAreaLeft.Owner = helper.ultraDockManager1;
            helper.UnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 380);
            helper.UnpinnedTabAreaLeft.TabIndex = 0;
            //
            // UnpinnedTabAreaRight
            //
            helper.UnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            helper.UnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            helper.UnpinnedTabAreaRight.Location = new System.Drawing.Point(592, 0);
            helper.UnpinnedTabAreaRight.Name = "UnpinnedTabAreaRight";
            helper.UnpinnedTabAreaRight.Owner = helper.ultraDockManager1;
            helper.UnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 380);
            helper.UnpinnedTabAreaRight.TabIndex = 1;
            //
            // UnpinnedTabAreaTop
            //
            helper.UnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            helper.UnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            helper.UnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            helper.UnpinnedTabAreaTop.Name = "UnpinnedTabAreaTop";
            helper.UnpinnedTabAreaTop.Owner = helper.ultraDockManager1;
            helper.UnpinnedTabAreaTop.Size = new System.Drawing.Size(592, 0);
            helper.UnpinnedTabAreaTop.TabIndex = 2;
            //
            // UnpinnedTabAreaBottom
            //
            helper.UnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            helper.UnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            helper.UnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 380);
            helper.UnpinnedTabAreaBottom.Name = "UnpinnedTabAreaBottom";
            helper.UnpinnedTabAreaBottom.Owner = helper.ultraDockManager1;
            helper.UnpinnedTabAreaBottom.Size = new System.Drawing.Size(592, 0);
            helper.UnpinnedTabAreaBottom.TabIndex = 3;
            //
            // AutoHideControl
            //
            helper.AutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            helper.AutoHideControl.Location = new System.Drawing.Point(0, 0);
            helper.AutoHideControl.Name = "AutoHideControl";
            helper.AutoHideControl.Owner = helper.ultraDockManager1;
            helper.AutoHideControl.Size = new System.Drawing.Size(0, 0);
            helper.AutoHideControl.TabIndex = 4;
            // 
            // windowDockingArea1
            // 
            helper.windowDockingArea1.Controls.Add(helper.dockableWindow1);
            helper.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Right;
            helper.windowDockingArea1.Location = new System.Drawing.Point(492, 0);
            helper.windowDockingArea1.Name = "windowDockingArea1";
            helper.windowDockingArea1.Owner = helper.ultraDockManager1;
            helper.windowDockingArea1.Size = new System.Drawing.Size(330, 380);
            helper.windowDockingArea1.TabIndex = 6;

            //
            // DockableControlPane
            //

            foreach (Control ctrl in ctrls)
            {
                //
                // DockableWindow
                //
                Infragistics.Win.UltraWinDock.DockableControlPane dockableControlPane = new Infragistics.Win.UltraWinDock.DockableControlPane(System.Guid.NewGuid(), new System.Guid("00000000-0000-0000-0000-000000000000"), -1, System.Guid.NewGuid(), -1);

                IWidgetContainer iWidgetContainer = ctrl as IWidgetContainer;

                dockableControlPane.Control = ctrl;
                FormatWidgetDockableControlPane(dockableControlPane);

                dockableControlPane.OriginalControlBounds = new System.Drawing.Rectangle(305, 12, 217, 324);
                dockableControlPane.Size = new Size(ctrl.Width, ctrl.Height);
                dockableControlPane.Text = iWidgetContainer.Title;
                dockableControlPane.Pinned = false;
                #region format
                dockableControlPane.Settings.CaptionAppearance = FormatWidgetPanelCaptionAppearance(new Appearance());
                dockableControlPane.Settings.ActiveCaptionAppearance = FormatWidgetPanelCaptionAppearance(new Appearance());
                dockableControlPane.Settings.TabAppearance = FormatWidgetPanelTabAppearance(new Appearance());
                dockableControlPane.Settings.PaneAppearance = FormatWidgetPaneAppearance(new Appearance());

                dockableControlPane.FlyoutSize = new Size(ctrl.Width, -1);
                #endregion
                dockableGroupPane.Panes.AddRange(new DockablePaneBase[1] { dockableControlPane });
                helper.dockableWindow1.Controls.Add(ctrl);
            }
            //
            // dockableWindow1
            //
            helper.dockableWindow1.Location = new System.Drawing.Point(5, 0);
            helper.dockableWindow1.Name = "dockableWindow1";
            helper.dockableWindow1.Owner = helper.ultraDockManager1;
            helper.dockableWindow1.Size = new System.Drawing.Size(330, 264);
            helper.dockableWindow1.TabIndex = 7;
            // 
            // FormShellControl
            // 
            form.Controls.Add(helper.AutoHideControl);
            form.Controls.Add(helper.windowDockingArea1);
            form.Controls.Add(helper.UnpinnedTabAreaBottom);
            form.Controls.Add(helper.UnpinnedTabAreaTop);
            form.Controls.Add(helper.UnpinnedTabAreaRight);
            form.Controls.Add(helper.UnpinnedTabAreaLeft);
            ((System.ComponentModel.ISupportInitialize)(helper.ultraDockManager1)).EndInit();
            helper.windowDockingArea1.ResumeLayout(false);
            helper.dockableWindow1.ResumeLayout(false);
            form.ResumeLayout(false);
        }

        private void ultraDockManager1_BeforeToggleDockState(object sender, Infragistics.Win.UltraWinDock.CancelablePaneEventArgs e)
        {
        }

        #endregion
    }
}
