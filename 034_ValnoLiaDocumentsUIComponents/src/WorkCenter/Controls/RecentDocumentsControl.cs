/*
 * Hosts a grouped list view of documents and drafts beside an Infragistics toolbar, and on Load
 * gives the toolbar's Refresh tool its image through ImageHelper.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Documents.UI.Components.WorkCenter.Controls {
    public partial class RecentDocumentsControl: UserControl {

        /// <summary>
        /// Constructs the RecentDocumentsControl object
        /// </summary>
        public RecentDocumentsControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on Load, once InitializeComponent has created the Refresh tool.
        /// </summary>
        private void RecentDocumentsControl_Load(object sender, EventArgs e) {
            ImageHelper.SetToolbarItemImage(toolbarsManager, "Refresh", "Refresh");
        }

    }
}
