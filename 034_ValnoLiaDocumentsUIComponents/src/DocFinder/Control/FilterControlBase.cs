/*
 * Base user control for document search filters. It shows a gray hint in the keyword editor while
 * that editor is empty, fills combo editors from dictionaries, and reads editor values so that -1
 * or an empty string means "no condition". The gray text color is the shared "hint shown" marker:
 * the focus handlers set and test it, and MakeTextValue and ClearControlFilter read it. Public
 * virtual hooks throw unless a derived filter overrides them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.Contract.SelectDocuments;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Documents.UI.Properties;
using ValnoLia.Documents.UI.Dictionaries;
using ValnoLia.Localization;

namespace ValnoLia.Documents.UI.Components.DocFinder.Control
{
	public partial class FilterControlBase : LocalizationUserControlBase
	{	

        /// <summary>
        /// The derived control must create and assign this before Load runs, because
        /// FilterControlBase_Load subscribes to its events and writes its text.
        /// </summary>
        protected UltraTextEditor textEditorKeyword;

        /// <summary>
        /// GetProcessButtonsToHide and GetColumnsToHide both return this one instance, so anything
        /// a caller adds to it shows up in later results of either method.
        /// </summary>
        private List<string> emptyList = new List<string>();

        public FilterControlBase()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Clears the text on entry only while it is gray, meaning it still holds the hint; the
        /// color check keeps the user's own text from being wiped.
        /// </summary>
        protected virtual void TextEditorKeyword_Enter(object sender, EventArgs e)
        {
            if (sender is UltraTextEditor)
                if (!string.IsNullOrEmpty((sender as UltraTextEditor).Text) && (sender as UltraTextEditor).Appearance.ForeColor == Color.Gray)
                    (sender as UltraTextEditor).Text = string.Empty;
        }

        /// <summary>
        /// Puts the hint text back when the editor is left empty;
        /// TextEditorKeyword_AfterExitEditMode supplies the gray color separately.
        /// </summary>
        protected virtual void TextEditorKeyword_Leave(object sender, EventArgs e)
        {
            if (sender is UltraTextEditor)
                if (string.IsNullOrEmpty((sender as UltraTextEditor).Text))
                    (sender as UltraTextEditor).Text = "Reference #, Sender, Receiver ...";
        }

        /// <summary>
        /// Restores the default color when editing starts, so typed text is not gray and
        /// MakeTextValue does not mistake it for the hint.
        /// </summary>
        protected virtual void TextEditorKeyword_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            if (sender is UltraTextEditor)
                (sender as UltraTextEditor).Appearance.ResetForeColor();
        }

        /// <summary>
        /// Turns the editor gray only if it ended up empty; non-empty text keeps its normal color
        /// and counts as a real keyword.
        /// </summary>
        protected virtual void TextEditorKeyword_AfterExitEditMode(object sender, EventArgs e)
        {
            if (sender is UltraTextEditor)
                if (string.IsNullOrEmpty((sender as UltraTextEditor).Text))
                    (sender as UltraTextEditor).Appearance.ForeColor = Color.Gray;
        }

        protected virtual void FilterControlBase_Load(object sender, EventArgs e)
        {
            textEditorKeyword.Enter += new EventHandler(TextEditorKeyword_Enter);
            textEditorKeyword.Leave += new EventHandler(TextEditorKeyword_Leave);
            textEditorKeyword.BeforeEnterEditMode += new CancelEventHandler(TextEditorKeyword_BeforeEnterEditMode);
            textEditorKeyword.AfterExitEditMode += new EventHandler(TextEditorKeyword_AfterExitEditMode);

            textEditorKeyword.Text = "Reference #, Sender, Receiver ...";
            textEditorKeyword.Appearance.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Refills ComboEditor from the named dictionary. With HasAllItems, an entry with ID -1
        /// goes first, so index 0 means "all", which MakeComboValue returns as -1. A non-empty
        /// signature for docType loads the permission-filtered dictionary; an empty one loads the
        /// whole dictionary. Any exception goes to WorkspaceCore.HandleException and leaves
        /// whatever items were already added.
        /// </summary>
        protected void BindComboEditor(UltraComboEditor ComboEditor, string Dictionary, bool HasAllItems, int docType)
		{
			try
			{
				ComboEditor.Items.Clear();

				if (HasAllItems)
				{
					ComboEditor.Items.Add(-1, global::ValnoLia.Documents.UI.Properties.Resources.AllWord);
				}
                string sig = ValnoLia.Documents.UI.Components.Document.DocumentFactory.Signature(docType);
                List<DictionaryItem> items;
                if ((string.Empty != sig))
                {
                     items = DictionarySource.GetPermissionsDictionary(Dictionary, sig);
                }
                else
                {
                     items = DictionarySource.GetDictionary(Dictionary);
                }

                foreach (DictionaryItem item in items)
				{
					ComboEditor.Items.Add(item.ID, item.Name);
				}
                ComboEditor.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

		/// <summary>
		/// Returns the selected ID, or -1 when nothing or the "all" entry is selected. A value that
		/// is not a boxed int makes the cast throw; that exception is handled and -1 is returned.
		/// </summary>
		protected int MakeComboValue(UltraComboEditor ComboEditor)
		{
			try
			{
				if (ComboEditor.Value == null || (int)ComboEditor.Value == -1)
				{
					return -1;
				}
				else
				{
					return (int)ComboEditor.Value;
				}
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
				return -1;
			}
			
		}

        /// <summary>
        /// Gray text is the hint, so it yields an empty string just as a null or empty editor does;
        /// only user text is returned.
        /// </summary>
        protected string MakeTextValue(UltraTextEditor TextEditor)
        {
            try
            {
                if (TextEditor.Value == null || TextEditor.Text.Length == 0 || TextEditor.Appearance.ForeColor == Color.Gray)
                {
                    return string.Empty;
                }
                else
                {
                    return TextEditor.Text;
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
                return string.Empty;
            }
        }

		/// <summary>
		/// -1 stands for "no amount" both when the editor is empty and when reading it fails.
		/// </summary>
		protected decimal MakeCurrencyValue(UltraCurrencyEditor CurrencyEditor)
		{
			try
			{
				if (CurrencyEditor.ValueObject == null)
				{
					return (decimal)-1;
				}
				else
				{
					return CurrencyEditor.Value;
				}
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
				return (decimal)-1;
			}
		}

		/// <summary>
		/// DateTime.ToString() follows the current culture's format. An empty editor gives an empty
		/// string, but a failure gives the text of DateTime.MinValue.
		/// </summary>
		protected string MakeDateTimeValue(UltraDateTimeEditor DateTimeEditor, bool DefMaxDate)
		{
			try
			{
				if (DateTimeEditor.Value == null)
				{
					return string.Empty;
				}
				else
				{
					return DateTimeEditor.DateTime.ToString();
				}
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
				return DateTime.MinValue.ToString();
			}
		}

        /// <summary>
        /// Resets one editor by its type: dates and amounts to null, combos to -1 (the "all" ID),
        /// and text editors to empty unless they show the gray hint. Whatever control is passed,
        /// the keyword editor is then put back into its hint state.
        /// </summary>
        protected void ClearControlFilter(System.Windows.Forms.Control Control)
        {
            if (Control is UltraDateTimeEditor)
            {
                (Control as UltraDateTimeEditor).Value = null;
            }
            if (Control is UltraCurrencyEditor)
            {
                (Control as UltraCurrencyEditor).ValueObject = null;
            }
            if ((Control is UltraTextEditor) && Control is UltraTextEditor)
            {
                if ((Control as UltraTextEditor).Appearance.ForeColor != Color.Gray)
                {
                    (Control as UltraTextEditor).Text = string.Empty;
                }
            }
            if (Control is UltraComboEditor)
            {
                (Control as UltraComboEditor).Value = -1;
            }
            textEditorKeyword.Text = "Reference #, Sender, Receiver ...";
            textEditorKeyword.Appearance.ForeColor = System.Drawing.Color.Gray;
        }

		/// <summary>
		/// This and the other throwing members below must be overridden by each concrete filter;
		/// calling the base version raises DocumentsUIException.
		/// </summary>
		public virtual DocumentFilter GetFilter()
		{
			throw new DocumentsUIException("You need to override FilterControlBase.GetFilter()");
		}

        public virtual void Clear()
        {
            throw new DocumentsUIException("You need to override FilterControlBase.Clear()");
        }

        public virtual string GetSenderName()
		{
			throw new DocumentsUIException("You need to override FilterControlBase.GetSenderName()");
		}

        public virtual string GetReceiverName()
		{
			throw new DocumentsUIException("You need to override FilterControlBase.GetReceiverName()");
		}

        public virtual List<string> GetProcessButtons()
        {
            throw new DocumentsUIException("You need to override FilterControlBase.GetProcessButtons()");
        }

        public virtual List<string> GetProcessButtonsToHide()
        {
            return this.emptyList;
        }

        public virtual bool IsToolEnable(string Key, UltraGridRow Row)
        {
            throw new DocumentsUIException("You need to override FilterControlBase.IsToolEnable()");
        }

        public virtual void OnToolClick(string Key, UltraGridRow Row)
        {
            throw new DocumentsUIException("You need to override FilterControlBase.OnToolClick()");
        }

        public virtual List<string> GetColumnsToHide()
        {
            return this.emptyList;
        }
	}
}
