/*
 * Dialog that lets the user pick one reconciliation type and a set of bins. The constructor first
 * composes an optional activation extension from Client.Extensions.dll, then fills the type combo,
 * leaving out types whose SystemCategoryId is not -1 when an extension is present with activation
 * disabled. RecTypes is kept aligned with the combo, so ReconciliationType can map the selected
 * index back to an ID.
 */
using ValnoLia.Documents.Client.Management;
using ValnoLia.Documents.UI.Components.Document.Control;
using ValnoLia.Documents.UI.Dictionaries;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Windows.Forms;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;

namespace ValnoLia.Documents.UI.Components.Document.InvAdjustment.Forms
{
    public partial class SelectReconciliationTypeForm : ValnoLia.Localization.LocalizationFormBase
    {
        public SelectReconciliationTypeForm()
        {
            // Runs before FillDataLists because the type filter reads Extension, which only
            // composition sets.
            Compose();
            InitializeComponent();

            FillDataLists();
        }

        /// <summary>
        /// After FillDataLists this holds exactly one entry per combo item, at the same index.
        /// </summary>
        private List<DictionaryItem> RecTypes;
        private CompositionContainer _container;

        public int ReconciliationType
        {
            get
            {
                // With an empty combo, SelectedIndex is -1 and the list indexer throws.
                return System.Convert.ToInt32(RecTypes[comboBoxReconciliationTypes.SelectedIndex].LastVersionID);
            }
        }

        private void FillDataLists()
        {
            RecTypes = DictionarySource.GetInvReconciliationTypesSimple();
            var listedTypes = new List<DictionaryItem>();
            int typeIndex = 0;

            // Walks the full type list in step with RecTypes by position, so both lists must come
            // in the same order. Example: types A(-1), B(2), C(-1) with activation disabled give
            // combo items A, C and RecTypes entries 0 and 2.
            foreach (InvReconciliationType recType in DictionarySource.GetInvReconciliationTypeList())
            {
                if (-1 == recType.SystemCategoryId || null == Extension || Extension.IsActivationEnabled)
                {
                    comboBoxReconciliationTypes.Items.Add(recType.Name);
                    listedTypes.Add(RecTypes[typeIndex]);
                }
                typeIndex++;
            }
            RecTypes = listedTypes;

            if (comboBoxReconciliationTypes.Items.Count > 0)
            {
                comboBoxReconciliationTypes.SelectedIndex = 0;
            }

            ComboGridControlHelper.FillBins(multiBins, "Bin", false, true);
        }

        private void button2_Click(object sender, EventArgs e)
        {

        }

        private void SelectReconciliationTypeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        public string[] CheckedBins
        {
            get
            {
                return multiBins.GetCheckedIDs();
            }
        }

        public string CheckedBinsCSV
        {
            get
            {
                return multiBins.IsAllItemsChecked ? "-1" : string.Join(",", CheckedBins);
            }
        }

        public string CheckedNamesCSV
        {
            get
            {
                return multiBins.IsAllItemsChecked ? GetLocalizedString("AllWord") : string.Join(",", multiBins.GetCheckedNames());
            }
        }

        public string GetDescription()
        {
            return GetLocalizedString("ReconciliationTypeWords") + ": " + comboBoxReconciliationTypes.Text + Environment.NewLine +
                   GetLocalizedString("BinsWord") + ": " + CheckedNamesCSV;
        }

        /// <summary>
        /// Cancels every close, including through the OK button, until at least one bin is checked.
        /// </summary>
        private void SelectReconciliationTypeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (multiBins.IsNoneItemsChecked)
            {
                MessageBox.Show(GetLocalizedString("PleaseSelectAtLeastOneBinWords"));
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Stays null when the extension file is absent; without AllowDefault, composition fails if
        /// the loaded assembly exports no matching part.
        /// </summary>
        [Import]
        IActivationModuleExtension Extension { get; set; }

        private void Compose()
        {
            // The relative path resolves against the application folder, not the
            // current working directory.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                // Loads the assembly by its full display name; the file check above only tests the
                // path.
                var filteredCatalog = new AssemblyCatalog(System.Reflection.Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));

                var batch = new CompositionBatch();
                // Adding this form as a part lets the container fill its imported Extension
                // property.
                batch.AddPart(this);

                _container = new CompositionContainer(filteredCatalog);
                _container.Compose(batch);
            }
        }
    }
}
