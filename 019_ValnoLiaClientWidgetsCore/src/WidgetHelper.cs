/*
 * Implements IWidgetHelper as a thin instance facade over the static WidgetUIHelper. It adds
 * string commands that control the docked widget bar and methods that open the welcome and admin
 * screens as MDI children of the application main form. The internal docking fields are reachable
 * from WidgetUIHelper, which receives this instance in InitializeComponent and reaches a dock
 * manager through its hlpr instance.
 */
using System;
using Infragistics.Win.UltraWinDock;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using System.ComponentModel;
using ValnoLia.Client.Widgets.Core.Controls;
using ValnoLia.Client.Widgets.Forms;
using System.Drawing;

namespace ValnoLia.Client.Widgets.Core
{
    public class WidgetHelper : IWidgetHelper
    {
        /// <summary>
        /// Kept internal so code in this assembly, such as the calls through
        /// WidgetUIHelper.hlpr.ultraDockManager1 below, can reach the docking parts.
        /// </summary>
        internal UnpinnedTabArea UnpinnedTabAreaLeft;
        internal UnpinnedTabArea UnpinnedTabAreaTop;
        internal UnpinnedTabArea UnpinnedTabAreaBottom;
        internal UnpinnedTabArea UnpinnedTabAreaRight;
        internal AutoHideControl AutoHideControl;
        internal UltraDockManager ultraDockManager1;
        internal WindowDockingArea windowDockingArea1;
        internal DockableWindow dockableWindow1;


        /// <summary>
        /// When disabling, the bar is unpinned and the dock manager flown in before docking on the
        /// main dock manager is switched off; enabling only switches docking on.
        /// </summary>
        public void EnableDocking(bool value)
        {

            if (!value)
            {
                WidgetUIHelper.PinWidgetBar(false);
                WidgetUIHelper.hlpr.ultraDockManager1.FlyIn();
            }
            WidgetUIHelper.EnableDocking(WidgetUIHelper.mainDockManager, value);
        }
        public void FormatStdButton(UltraButtonBase button)
        {
            WidgetUIHelper.FormatStdButton(button);
        }

        public void InitManager(CurrentUserData userData)
        {
            WidgetUIHelper.InitManager(userData);
        }
        public void ResetManager()
        {
            WidgetUIHelper.ResetManager();
        }
        /// <summary>
        /// The leading true passed to WidgetUIHelper.InitializeComponent is the only difference
        /// from InitializeChildComponent below, which passes false.
        /// </summary>
        public void InitializeComponent(Form form, System.ComponentModel.IContainer components, params Control[] ctrls)
        {
            WidgetUIHelper.InitializeComponent(true, this, form, components, ctrls);
        }
        public void InitializeChildComponent(Form form, System.ComponentModel.IContainer components, params Control[] ctrls)
        {
            WidgetUIHelper.InitializeComponent(false, this, form, components, ctrls);
        }

        public Control CreateMainFrameWidgetBar()
        {
            return WidgetUIHelper.CreateMainFrameWidgetBar();
        }

        /// <summary>
        /// Command names are compared exactly, and unknown names are ignored. PreventOpenWorkspace
        /// marks the first welcome screen as closed, unpins and hides the bar, and flies in the
        /// dock manager. It then pumps pending window messages with DoEvents before returning.
        /// </summary>
        public void ExecuteCommand(string commandName, string commandValue)
        {
            if (commandName == "PreventOpenWorkspace")
            {
                WidgetUIHelper.FirstWelcomeScreenClosed = true;
                WidgetUIHelper.PinWidgetBar(false);
                WidgetUIHelper.HideWidgetBar(true);
                WidgetUIHelper.hlpr.ultraDockManager1.FlyIn();
                Application.DoEvents();

            }
            if (commandName == "SetWorkspaceVisible")
            {
                if (WidgetUIHelper.hlpr != null)
                {
                    // Case-insensitive: "True" or "TRUE" shows the dock manager, and any other
                    // text hides it. Hiding also marks the first welcome screen as closed; nothing
                    // happens when hlpr is null.
                    bool value = commandValue.ToLower() == "true";
                    WidgetUIHelper.hlpr.ultraDockManager1.Visible = value;
                    if (!value)
                        WidgetUIHelper.FirstWelcomeScreenClosed = true;
                }
            }
        }

        public void OpenWelcomeScreen(int refreshIntervalInSeconds)
        {
            // Scans the main form's MDI children by Name so that only one UserWelcomeScreen is
            // open; an existing one is left as it is, with its old refresh interval.
            bool isWelcomeScreenExists = false;
            if (WirelessClient.ApplicationClient.ApplicationMainForm.MdiChildren.Length != 0)
            {
                for (int i = 0; i < WirelessClient.ApplicationClient.ApplicationMainForm.MdiChildren.Length; i++)
                {
                    if (WirelessClient.ApplicationClient.ApplicationMainForm.MdiChildren[i].Name == "UserWelcomeScreen")
                    {
                        isWelcomeScreenExists = true;
                        break;
                    }
                }
            }
            if (!isWelcomeScreenExists)
            {
                Forms.UserWelcomeScreen userWelcomeScreen = new Forms.UserWelcomeScreen(refreshIntervalInSeconds);
                userWelcomeScreen.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                // Sized from the main form, so a 1280 by 1024 main form gives 1240 by 794, and
                // placed at 1,1 in the MDI area.
                userWelcomeScreen.Width = WirelessClient.ApplicationClient.ApplicationMainForm.Size.Width - 40;
                userWelcomeScreen.Height = WirelessClient.ApplicationClient.ApplicationMainForm.Size.Height - 230;
                userWelcomeScreen.Top = 1;
                userWelcomeScreen.Left = 1;
                userWelcomeScreen.Show();
            }
        }

        /// <summary>
        /// Unlike the welcome screen, no open instance is looked for, so each call opens another
        /// designer, 100 narrower and 200 shorter than the main form.
        /// </summary>
        public void OpenAdminScreen()
        {
            AdminScreen userWelcomeScreen = new AdminScreen();
            userWelcomeScreen.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
            userWelcomeScreen.Width = WirelessClient.ApplicationClient.ApplicationMainForm.Width - 100;
            userWelcomeScreen.Height = WirelessClient.ApplicationClient.ApplicationMainForm.Height - 200;
            userWelcomeScreen.Top = 1;
            userWelcomeScreen.Left = 1;
            userWelcomeScreen.Show();
        }
    }
}
