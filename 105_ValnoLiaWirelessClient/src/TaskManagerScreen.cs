/*
 * A progress form that registers itself with TaskManager when it is constructed. It raises
 * LoadEvent on Load and CloseEvent on FormClosed through private delegate fields. The Details
 * button switches between a collapsed fixed-size layout 113 pixels high and an expanded resizable
 * layout, and the form's Tag holds the expanded height between switches.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValnoLia.Wireless.Client
{
    public partial class TaskManagerScreen : Form, ITaskObserver
    {
        private EventHandler<LoadTaskEventArgs> loadEvent;
        private EventHandler closeEvent;

        public TaskManagerScreen()
        {
            InitializeComponent();
            // Subscribes before Load fires, so TaskManager's handlers are attached when DoLoad
            // runs.
            TaskManager.Instance.SetTaskObserver(this);

            FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(526, 113);
            this.Height = 113;
            // Holds the expanded height so the first expand has a value to restore.
            this.Tag = 436;
            btnClip.Visible = false;
        }

        private void btnToggleDetails_Click(object sender, EventArgs e)
        {
            // A height of exactly 113 marks the collapsed state.
            if (113 == this.Height)
            {
                this.MinimumSize = new System.Drawing.Size(526, 331);
                btnToggleDetails.Text = "<< &Details";
                FormBorderStyle = FormBorderStyle.Sizable;
                this.Height = (int)this.Tag;
                btnClip.Visible = true;
            }
            else
            {
                btnClip.Visible = false;
                btnToggleDetails.Text = "&Details >>";
                FormBorderStyle = FormBorderStyle.FixedSingle;
                // Saves the height the user resized to, so the next expand restores it.
                this.Tag = this.Height;
                this.MinimumSize = new System.Drawing.Size(526, 113);
                this.Height = 113;
            }
        }

        private void TaskManagerScreen_Load(object sender, EventArgs e)
        {
            DoLoad();
        }

        private void TaskManagerScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            DoClose();
        }

        #region ITaskObserver Members
        /// <summary>
        /// Explicit events store handlers in private fields that DoLoad and DoClose invoke.
        /// </summary>
        event EventHandler<LoadTaskEventArgs> ITaskObserver.LoadEvent
        {
            add { loadEvent += value; }
            remove { loadEvent -= value; }
        }

        event EventHandler ITaskObserver.CloseEvent
        {
            add { closeEvent += value; }
            remove { closeEvent -= value; }
        }
        #endregion

        private List<string> DoLoad()
        {
            List<string> taskNames = new List<string>();
            // With no subscribers, an empty list is returned.
            if (null != loadEvent)
            {
                loadEvent(this, new LoadTaskEventArgs(taskNames));
            }

            return taskNames;
        }

        /// <summary>
        /// Lets TaskManager detach its handlers from this form.
        /// </summary>
        private void DoClose()
        {
            if (null != closeEvent)
            {
                closeEvent(this, new EventArgs());
            }
        }
    }
}
