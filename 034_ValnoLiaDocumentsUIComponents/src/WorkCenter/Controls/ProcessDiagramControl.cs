/*
 * Shows a work-center process as a diagram inside panelContainer, in one of two modes. In
 * automatic mode, LoadDiagram makes one DiagramButtonControl per ClientAction and keeps them in
 * action2button. The panel's Paint handler then draws the process's stored lines and captions,
 * plus an arrow from each button's predecessor to it. In custom mode, a DiagramControlBase
 * subclass is created by type name and fills the panel instead. Both LoadDiagram overloads call
 * Reset first. Refresh(Counters) pushes draft counts to whichever mode is active, and button
 * clicks are re-raised with the ClientAction as sender.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Documents.UI.Components.WorkCenter.Diagrams;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;

namespace ValnoLia.Documents.UI.Components.WorkCenter.Controls {
    /// <summary>
    /// Represents a control that display action buttons in the diagram
    /// </summary>
    [ToolboxBitmap(typeof(Panel))]
    public partial class ProcessDiagramControl: UserControl {
        private const int ImportDocumentID = 14;
        /// <summary>
        /// Maps each loaded action to its button and drives draft-count updates, connector painting
        /// and ID lookups. It stays empty in custom mode, so the Paint handler draws nothing there.
        /// </summary>
        private readonly Dictionary<ClientAction, DiagramButtonControl> action2button = new Dictionary<ClientAction, DiagramButtonControl>();
        private readonly DiagramGraphicsHelper graphicsHelper = new DiagramGraphicsHelper();
        /// <summary>
        /// Keeps the caller's order of actions, which the connector loop indexes by position to
        /// find each action's predecessor in the list.
        /// </summary>
        private List<ClientAction> actions;
        /// <summary>
        /// Stays -1 until an automatic load sets it; Paint draws only the graphics of the
        /// ProcessAttribute whose ID matches.
        /// </summary>
        private int processID = -1;
        private DiagramTypeEnum diagramType;
        private DiagramControlBase customDiagramControl;

        private enum DiagramTypeEnum {
            Automatic,
            Custom
        }

        /// <summary>
        /// Used with Invoke in Refresh(Counters) to set one button's count.
        /// </summary>
        private delegate void SetDraftCountDelegate(DiagramButtonControl control, int count);

        /// <summary>
        /// Constructs the ProcessDiagramControl object
        /// </summary>
        public ProcessDiagramControl() {
            InitializeComponent();
        }

        #region Public Events

        /// <summary>
        /// Occurs when the user clicks the diagram button
        /// </summary>
        public event EventHandler ButtonClick;

        /// <summary>
        /// Occurs when the user clicks the drafts button
        /// </summary>
        public event EventHandler DraftsClick;

        #endregion

        #region Public Methods

        /// <summary>
        /// Load diagram attributes
        /// </summary>
        /// <param name="ProcessID">Process ID</param>
        /// <param name="Actions">Actions to draw</param>
        public void LoadDiagram(int ProcessID, List<ClientAction> Actions) {
            SuspendLayout();
            // Reset disposes the buttons of any earlier diagram, so the Add calls below do not
            // collide with keys from a previous load.
            Reset();
            DiagramType = DiagramTypeEnum.Automatic;
            try {
                actions = Actions;
                processID = ProcessID;
                foreach (ClientAction action in Actions) {
                    action2button.Add(action, MakeButtonForAction(action));
                }
            } catch (Exception ex) {
                WorkspaceCore.HandleException(ex);
            } finally {
                ResumeLayout(false);
                // Repainting raises panelContainer_Paint, which draws the connectors between the
                // new buttons.
                Refresh();
            }
        }

        /// <summary>
        /// Load diagram attributes from custom diagram control
        /// </summary>
        /// <param name="ProcessID">Process ID</param>
        /// <param name="Actions">Actions to draw</param>
        /// <param name="CustomDiagramControlTypeName">Custom diagram control type name</param>
        public void LoadDiagram(int ProcessID, List<ClientAction> Actions, string CustomDiagramControlTypeName) {
            // Unlike the automatic overload, this one stores neither actions nor processID, and
            // action2button stays empty, so panelContainer_Paint draws no connectors and the
            // hosted control does its own drawing.
            Reset();
            DiagramType = DiagramTypeEnum.Custom;
            // Looks the name up only in the executing assembly, so it must be the full name of a
            // type defined there. An unknown name yields null, which leaves the panel empty while
            // DiagramType is still Custom.
            object control = System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(CustomDiagramControlTypeName);
            if (control != null) {
                DiagramControlBase diagramControl = control as DiagramControlBase;
                diagramControl.Actions = Actions;
                diagramControl.Location = new Point(0, 0);
                diagramControl.Dock = DockStyle.Fill;
                diagramControl.Visible = true;
                panelContainer.Controls.Add(diagramControl);
                CustomDiagramControl = diagramControl;
            }
        }
    
        /// <summary>
        /// Clear diagram buttons
        /// </summary>
        public void Reset() {
            // Clears the old custom control's Buttons before the reference is dropped; the control
            // itself is disposed with the other panel children below.
            if (CustomDiagramControl != null) {
                CustomDiagramControl.Buttons.Clear();
            }
            CustomDiagramControl = null;
            action2button.Clear();
            // Children are copied to an array first because setting Parent to null removes each
            // one from panelContainer.Controls, which would change the collection while it is
            // being enumerated.
            Control[] oldControls = new Control[panelContainer.Controls.Count];
            panelContainer.Controls.CopyTo(oldControls, 0);
            foreach (Control control in oldControls) {
                control.Parent = null;
                control.Dispose();
            }
            panelContainer.Controls.Clear();
            // Processes pending paint so the emptied panel shows at once.
            Update();
        }

        /// <summary>
        /// Update drafts count for the diagram's actions 
        /// </summary>
        /// <param name="Counters">Count of drafts (key is the action ID)</param>
        public void Refresh(Dictionary<int, int> Counters) {
            // Any exception in either mode is swallowed by the empty catch below, so a failed
            // update leaves the counts as they were and reports nothing.
            try {
                // Callers may be on another thread; the whole call is re-run synchronously on the
                // UI thread, and this call returns.
                if (InvokeRequired) {
                    Invoke(new MethodInvoker(delegate { Refresh(Counters); }));
                    return;
                }
                switch (DiagramType) {
                    case DiagramTypeEnum.Automatic:
                        // Counters is keyed by action ID, and buttons whose ID has no entry keep
                        // their current count. For example, Counters {3: 5} updates only the
                        // button of the action with ID 3.
                        foreach (ClientAction key in action2button.Keys) {
                            DiagramButtonControl control = action2button[key];
                            if (Counters.ContainsKey(key.ID)) {
                                int documentCounter = Counters[key.ID];
                                // This runs after the InvokeRequired check, so here Invoke
                                // executes SetDraftCount synchronously on the UI thread.
                                Invoke(new SetDraftCountDelegate(SetDraftCount), new object[] {control, documentCounter});
                            }
                        }
                        break;
                    case DiagramTypeEnum.Custom:
                        CustomDiagramControl.Refresh(Counters);
                        break;
                }
            } catch {
            }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gradient color in the lower part of the control
        /// </summary>
        [Category("Wireless")]
        [Description("Gradient color in the bottom of the control")]
        [DefaultValue(typeof(Color), "243, 243, 243")]
        public Color GradientColor {
            // The default 243,243,243 matches the BackColor2 set on labelGradient in
            // InitializeComponent.
            get { return labelGradient.Appearance.BackColor2; }
            set { labelGradient.Appearance.BackColor2 = value; }
        }

        #endregion

        #region Private Properties

        private DiagramTypeEnum DiagramType {
            get { return diagramType; }
            set { diagramType = value; }
        }

        private DiagramControlBase CustomDiagramControl {
            get { return customDiagramControl; }
            set { customDiagramControl = value; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Make diagram button for action
        /// </summary>
        /// <param name="Action">Diagram action</param>
        private DiagramButtonControl MakeButtonForAction(ClientAction Action) {
            DiagramButtonControl button = new DiagramButtonControl(Action);
            button.Name = "diagramButtonControl";
            // Starts from the count carried by the action; Refresh(Counters) overwrites it later.
            button.DraftsCount = Action.DraftsCount;
            // Both handlers re-raise the click with the button's ClientAction as sender.
            button.ButtonClick += new EventHandler(DiagramButtonControl_ButtonClick);
            button.DraftsClick += new EventHandler(DiagramButtonControl_DraftsClick);
            panelContainer.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Get ClientAction by its ID
        /// </summary>
        /// <param name="ID">Action ID</param>
        private ClientAction GetActionByID(int ID) {
            // Scans the loaded actions in order and returns the first with a matching ID, or null
            // when none matches. The connector code treats null as having no predecessor.
            foreach (ClientAction action in action2button.Keys) {
                if (action.ID == ID) {
                    return action;
                }
            }
            return null;
        }

        /// <summary>
        /// Set drafts count for the control
        /// </summary>
        /// <param name="control">Diagram button</param>
        /// <param name="count">Drafts count</param>
        private void SetDraftCount(DiagramButtonControl control, int count) {
            control.DraftsCount = count;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Occurs on the diagram button click
        /// </summary>
        public void DiagramButtonControl_ButtonClick(object sender, EventArgs e) {
            DiagramButtonControl button = sender as DiagramButtonControl;
            if (ButtonClick != null) {
                // The sender passed on is the button's ClientAction, not the button itself.
                ButtonClick(button.Action, e);
            }
        }

        /// <summary>
        /// Occurs on the diagram drafts button click
        /// </summary>
        public void DiagramButtonControl_DraftsClick(object sender, EventArgs e) {
            DiagramButtonControl control = sender as DiagramButtonControl;
            if (DraftsClick != null) {
                DraftsClick(control.Action, e);
            }
        }

        /// <summary>
        /// Occurs on the panel repaint
        /// </summary>
        private void panelContainer_Paint(object sender, PaintEventArgs e) {
            // Nothing is drawn before an automatic load or in custom mode, since action2button is
            // empty then.
            if (action2button == null) {
                return;
            }
            if (action2button.Count == 0) {
                return;
            }
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // draw items
            foreach (WorkCenterDictionary.ProcessAttribute process in DictionarySource.WorkCenters.ProcessAttributes) {
                if (process.ID != processID) {
                    continue;
                }
                foreach (WorkCenterDictionary.GraphicsPrimitive item in process.Graphics) {
                    // Primitive types other than Line and Caption are ignored.
                    switch (item.Primitive) {
                        case WorkCenterDictionary.PrimitiveType.Line:
                            #region Draw line
                            graphicsHelper.DrawRegularLine(e.Graphics, item.StartLocation, item.EndLocation);
                            break;
                        #endregion
                        case WorkCenterDictionary.PrimitiveType.Caption:
                            #region Draw caption
                            graphicsHelper.DrawCaption(e.Graphics, item.StartLocation, item.Custom);
                            break;
                        #endregion
                    }
                }
                break;
            }
            // draw buttons
            Point start = new Point();
            Point end = new Point();
            int buttonsCount = action2button.Keys.Count;
            // Loops by the dictionary's count but reads actions[i], so both must hold the same
            // actions as LoadDiagram left them.
            for (int i = 0; i < buttonsCount; i++) {
                try {
                    DiagramButtonControl currentButton = action2button[actions[i]];
                    // Each action links to the action named by its PrevDocumentID. If that action
                    // is not loaded, it links to the previous action in the list, except that the
                    // first action gets no arrow and the action whose ID equals ImportDocumentID
                    // keeps a null predecessor.
                    ClientAction requiredAction = GetActionByID(actions[i].PrevDocumentID);
                    if (requiredAction == null && actions[i].ID != ImportDocumentID) {
                        if (i == 0) {
                            continue;
                        }
                        requiredAction = GetActionByID(actions[i - 1].ID);
                    }
                    // With a null requiredAction, this dictionary lookup throws. The empty catch
                    // then skips only this connector, and the loop goes on with the next action.
                    DiagramButtonControl requiredButton = action2button[requiredAction];
                    if (requiredButton == null || currentButton == null) {
                        continue;
                    }
                    // The arrow runs from just inside the predecessor's right edge to just inside
                    // the current button's left edge, both at VertLinePosition below each button's
                    // top.
                    start.X = requiredButton.Location.X + requiredButton.Size.Width - 1;
                    start.Y = requiredButton.Location.Y +
                        DiagramButtonControl.VertLinePosition;
                    end.X = currentButton.Location.X + 1;
                    end.Y = currentButton.Location.Y +
                        DiagramButtonControl.VertLinePosition;
                    // When the two points are more than half a button height apart vertically, the
                    // end point moves a quarter height toward the start. For example, with height
                    // 40, start.Y 30 and end.Y 90, the gap of 60 exceeds 20, so end.Y becomes 80.
                    if (Math.Abs(start.Y - end.Y) > requiredButton.Size.Height / 2) {
                        if (start.Y > end.Y) {
                            end.Y = end.Y + requiredButton.Size.Height / 4;
                        } else if (start.Y < end.Y) {
                            end.Y = end.Y - requiredButton.Size.Height / 4;
                        }
                    }
                    // HasArrow is read from the predecessor action, not the current one.
                    graphicsHelper.DrawArrowLine(e.Graphics, start, end, false, requiredAction.HasArrow);
                } catch {
                }
            }
        }

    #endregion

}
}
