/*
 * Builds the document search filter for the finder from the keyword, number, date-range, creator
 * and store editors. The constructor fills the button and column lists, and the Load handler fills
 * the two combo boxes from the "SysUsers" and "Stores" dictionaries. GetFilter reads each editor
 * through the base class's Make helpers and always restricts results to document type 17 with
 * status 4. The finder reads buttons, hidden columns and sender/receiver captions through the
 * overrides below.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Documents.Contract.SelectDocuments;
using ValnoLia.Documents.UI.Dictionaries;
using MelreVex.Wireless.Business.Dictionaries;
using ValnoLia.Documents.UI.Components.Document;

namespace ValnoLia.Documents.UI.Components.DocFinder.Control
{
    [ToolboxBitmap(typeof(Panel))]
    public partial class SMFilterControl : FilterControlBase
    {
        List<string> keys = new List<string>();
        List<string> keysHidden = new List<string>();
        List<string> hidecolumns = new List<string>();
        /// <summary>
        /// The lists stay empty in design mode, so the designer never shows finder buttons or
        /// hidden columns.
        /// </summary>
        public SMFilterControl()
        {
            InitializeComponent();

            if (this.DesignMode) return;

            this.keys.AddRange(new string[] { "Print" });

            keysHidden.AddRange(new string[] { "Open", "Linked Documents" });

            hidecolumns.AddRange(new string[] { "TrackingNumber", "ReceiverName", "EStatus" });
        }

        /// <summary>
        /// Runs the base Load handler first, then binds the combos with the same flag and -1
        /// argument, skipping binding in design mode.
        /// </summary>
        private void SMFilterControl_Load(object sender, EventArgs e)
        {
            FilterControlBase_Load(sender, e);

            if (this.DesignMode) return;

            this.BindComboEditor(uceCreatedBy, "SysUsers", true, -1);
            this.BindComboEditor(uceStore, "Stores", true, -1);
        }

        /// <summary>
        /// Sender and receiver signatures both come from type 17. Each call creates a new filter,
        /// so callers may change it freely.
        /// </summary>
        public override DocumentFilter GetFilter()
        {
            DocumentFilter filter = new DocumentFilter();

            filter.AppendDoumentType(17);
            filter.AppendDocumentStatus(4);

            filter.DateFrom = MakeDateTimeValue(dateTimeEditorFrom, false);
            filter.DateTo = MakeDateTimeValue(dateTimeEditorTo, true);
            filter.Number = MakeTextValue(teDocNum);
            filter.CreatedBy = MakeComboValue(uceCreatedBy);
            filter.Keyword = MakeTextValue(textEditorKeyword);
            filter.SenderID = MakeComboValue(uceStore);
            filter.IsReservation = false;
            filter.SignatureForSender = ValnoLia.Documents.UI.Components.Document.DocumentFactory.Signature(17);
            filter.SignatureForReceiver = ValnoLia.Documents.UI.Components.Document.DocumentFactory.Signature(17);

            // Requires the current login to resolve to a SYS_usersItem in "SysUsers"; the filter
            // stores its LastVersionID rather than the login ID.
            SYS_usersItem item = DictionarySource.LookupDictionaryObject("SysUsers", WorkspaceCore.GetCurrentLoginedUserID(), false) as SYS_usersItem;
            filter.UserID = item.LastVersionID;

            return filter;
        }

        public override void Clear()
        {
            ClearControlFilter(uceCreatedBy);
            ClearControlFilter(uceStore);
            ClearControlFilter(dateTimeEditorFrom);
            ClearControlFilter(dateTimeEditorTo);
            ClearControlFilter(teDocNum);

            ClearControlFilter(textEditorKeyword);
        }

        #region Implementation of IDocumentFilterControl
        public override string GetSenderName()
        {
            return GetLocalizedString("StoreWord");
        }

        public override string GetReceiverName()
        {
            return GetLocalizedString("StoreWord");
        }

        /// <summary>
        /// Returns the stored lists themselves, so caller changes persist across calls.
        /// </summary>
        public override List<string> GetProcessButtons()
        {
            return keys;
        }

        public override List<string> GetProcessButtonsToHide()
        {
            return keysHidden;
        }

        /// <summary>
        /// Only "Print" can be enabled, and only while a row is selected; any other key, such as
        /// "Open", returns false.
        /// </summary>
        public override bool IsToolEnable(string Key, Infragistics.Win.UltraWinGrid.UltraGridRow Row)
        {
            return Key == "Print" ? Row != null : false;
        }

        public override void OnToolClick(string Key, Infragistics.Win.UltraWinGrid.UltraGridRow Row)
        {
        }

        public override List<string> GetColumnsToHide()
        {
            return hidecolumns;
        }
        #endregion
    }
}
