/*
 * Shows a dialog that either gathers settings for a new HTML table or edits the attributes of an
 * existing mshtml table element, with the mode picked by the constructor. Without an element, OK
 * fills a TableSlip with the column and row counts, the caption and an attribute string, and
 * GetTableParams hands that slip back. With an element, Load copies its attributes into the
 * controls and collapses the rows of the general layout that hold the count and caption panels. OK
 * then writes each control back to the element, setting an attribute when the control has a value
 * and removing it otherwise. Exceptions are passed to WorkspaceCore.HandleException instead of
 * propagating.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Infragistics.Win.Misc;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM.TemplateEditor.Editors.HTML
{
    partial class InsertEditTableForm : ValnoLia.Documents.UI.Core.FormBase
    {
        /// <summary>
        /// Holds the result of insert mode. Its defaults are a 2 by 2 table with empty caption and
        /// attribute strings.
        /// </summary>
        internal class TableSlip
        {
            private string _caption = string.Empty;
            public string Caption
            {
                get
                {
                    return _caption;
                }
                set
                {
                    _caption = value;
                }
            }

            /// <summary>
            /// Built up by appending name='value' pairs, each followed by a space, starting from
            /// the empty string.
            /// </summary>
            private string _tableattrs = string.Empty;
            public string TableAttributes
            {
                get
                {
                    return _tableattrs;
                }
                set
                {
                    _tableattrs = value;
                }
            }

            private int _numcols = 2;
            public int NumCols
            {
                get
                {
                    return _numcols;
                }
                set
                {
                    _numcols = value;
                }
            }

            private int _numrows = 2;
            public int NumRows
            {
                get
                {
                    return _numrows;
                }
                set
                {
                    _numrows = value;
                }
            }

            private string _cellattrs = string.Empty;
            public string CellAttributes
            {
                get
                {
                    return _cellattrs;
                }
                set
                {
                    _cellattrs = value;
                }
            }
        }

        /// <summary>
        /// _slip is filled only in insert mode, while a non-null _table selects edit mode for both
        /// Load and the OK handler.
        /// </summary>
        private TableSlip _slip = new TableSlip();
        private mshtml.IHTMLElement _table = null;

        public InsertEditTableForm()
        {
            InitializeComponent();
        }

        public InsertEditTableForm(mshtml.IHTMLElement table)
        {
            InitializeComponent();
            _table = table;
        }

        /// <summary>
        /// Any dialog result other than Cancel returns the slip; closing the window counts as
        /// Cancel and returns null.
        /// </summary>
        public static TableSlip GetTableParams()
        {
            using (var form = new InsertEditTableForm())
            {
                form.MdiParent = null;

                if (form.ShowDialog() == DialogResult.Cancel)
                {
                    return null;
                }

                return form.GetTableSlip();
            }
        }

        /// <summary>
        /// The dialog result is ignored because buttonOK_Click writes changes straight into the
        /// element before the dialog closes, so Cancel leaves the element unchanged.
        /// </summary>
        public static void EditTable(mshtml.IHTMLElement table)
        {
            using (var form = new InsertEditTableForm(table))
            {
                form.MdiParent = null;
                form.ShowDialog();
            }
        }

        public TableSlip GetTableSlip()
        {
            return _slip;
        }

        /// <summary>
        /// The OK button's DialogResult closes the form after this handler runs, even when an
        /// exception was caught and reported.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (_table != null)
            {
                try
                {
                    // A cleared nullable editor gives null, and the attribute is then removed
                    // rather than left at its old value.
                    if (numericEditorWidth.Value != null)
                    {
                        // The option set's data value is appended as a suffix: with Percent
                        // checked, a width of 50 becomes "50%". With Pixels checked, the item's
                        // resource-based data value is appended as it stands.
                        _table.setAttribute("width", String.Format("{0}{1}", numericEditorWidth.Value, optionSetPercentAbsolute.Value), 0);
                    }
                    else
                    {
                        _table.removeAttribute("width", 0);
                    }

                    if (comboEditorAlignment.Value != null)
                    {
                        _table.setAttribute("align", comboEditorAlignment.Value, 0);
                    }
                    else
                    {
                        _table.removeAttribute("align", 0);
                    }

                    if (numericEditorBorder.Value != null)
                    {
                        _table.setAttribute("border", numericEditorBorder.Value, 0);
                    }
                    else
                    {
                        _table.removeAttribute("border", 0);
                    }

                    if (numericEditorPadding.Value != null)
                    {
                        _table.setAttribute("cellpadding", numericEditorPadding.Value, 0);
                    }
                    else
                    {
                        _table.removeAttribute("cellpadding", 0);
                    }

                    if (numericEditorSpacing.Value != null)
                    {
                        _table.setAttribute("cellspacing", numericEditorSpacing.Value, 0);
                    }
                    else
                    {
                        _table.removeAttribute("cellspacing", 0);
                    }

                    // Color.Empty is the "no color" state set in Load, so it removes the attribute
                    // just as null does.
                    if ((colorPickerBack.Value != null) && (!colorPickerBack.Value.Equals(System.Drawing.Color.Empty)))
                    {
                        _table.setAttribute("bgcolor", SystemColor2WebColor((System.Drawing.Color)colorPickerBack.Value), 0);
                    }
                    else
                    {
                        _table.removeAttribute("bgcolor", 0);
                    }

                    if ((colorPickerBorderColor.Value != null) && (!colorPickerBorderColor.Value.Equals(System.Drawing.Color.Empty)))
                    {
                        _table.setAttribute("bordercolor", SystemColor2WebColor((System.Drawing.Color)colorPickerBorderColor.Value), 0);
                    }
                    else
                    {
                        _table.removeAttribute("bordercolor", 0);
                    }

                    // The as-cast yields null for a value that isn't a string, which also leads to
                    // removal.
                    if (!String.IsNullOrEmpty(textEditorImageURL.Value as string))
                    {
                        _table.setAttribute("background", textEditorImageURL.Value, 0);
                    }
                    else
                    {
                        _table.removeAttribute("background", 0);
                    }
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                }
            }
            else
            {
                try
                {
                    // Both editors are non-nullable and limited to 1 through 100, with a designer
                    // default of 2.
                    _slip.NumCols = Convert.ToInt32(numericEditorCols.Value);
                    _slip.NumRows = Convert.ToInt32(numericEditorRows.Value);

                    _slip.Caption = textEditorCaption.Text;

                    if (numericEditorWidth.Value != null)
                    {
                        _slip.TableAttributes += String.Format("width='{0}{1}' ", numericEditorWidth.Value, optionSetPercentAbsolute.Value);
                    }
                    // Written even when no alignment is chosen, because String.Format turns a null
                    // value into an empty string, giving align=''.
                    _slip.TableAttributes += String.Format("align='{0}' ", comboEditorAlignment.Value);
                    if (numericEditorBorder.Value != null)
                    {
                        _slip.TableAttributes += String.Format("border='{0}' ", numericEditorBorder.Value);
                    }
                    if (numericEditorPadding.Value != null)
                    {
                        _slip.TableAttributes += String.Format("cellPadding='{0}' ", numericEditorPadding.Value);
                    }
                    if (numericEditorSpacing.Value != null)
                    {
                        _slip.TableAttributes += String.Format("cellSpacing='{0}' ", numericEditorSpacing.Value);
                    }
                    // The cast throws if the picker's value isn't a Color, and the catch below
                    // reports that.
                    if (colorPickerBorderColor.Value != null && (System.Drawing.Color)colorPickerBorderColor.Value != System.Drawing.Color.Empty)
                    {
                        _slip.TableAttributes += String.Format("borderColor='{0}' ", SystemColor2WebColor((System.Drawing.Color)colorPickerBorderColor.Value));
                    }
                    if (!String.IsNullOrEmpty(textEditorImageURL.Text))
                    {
                        _slip.TableAttributes += String.Format("background='{0}' ", textEditorImageURL.Text);
                    }
                    if (colorPickerBack.Value != null && (System.Drawing.Color)colorPickerBack.Value != System.Drawing.Color.Empty)
                    {
                        _slip.TableAttributes += String.Format("bgColor='{0}' ", SystemColor2WebColor((System.Drawing.Color)colorPickerBack.Value));
                    }
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                }
            }
        }

        /// <summary>
        /// The color pickers start at SystemColors.Control in the designer. Resetting them to
        /// Color.Empty first means that, unless the element supplies a color, OK writes no color
        /// attribute.
        /// </summary>
        private void InsertTableForm_Load(object sender, EventArgs e)
        {
            colorPickerBorderColor.Value = System.Drawing.Color.Empty;
            colorPickerBack.Value = System.Drawing.Color.Empty;

            if (_table != null)
            {
                // Rows 0 and 2 hold the column/row and caption panels, which this dialog can't
                // change for an existing table. Zero height hides them and leaves the explanatory
                // label in row 3.
                layoutPanelGeneral.RowStyles[0].Height = 0f;
                layoutPanelGeneral.RowStyles[2].Height = 0f;

                object attr = null;
                attr = _table.getAttribute("width", 2);
                if (attr != null)
                {
                    try
                    {
                        // Group 1 takes leading digits and group 2 any percent signs after them.
                        // For example, "75%" gives "75" and "%", which checks index 0 (Percent).
                        // "300" gives "300" and an empty group, which checks index 1 (Pixels).
                        Regex width = new Regex(@"\s*(\d*)\s*(\%*)",
                            RegexOptions.IgnoreCase
                            | RegexOptions.Multiline
                            | RegexOptions.IgnorePatternWhitespace
                            | RegexOptions.Compiled
                            );
                            Match m = width.Match(attr.ToString());

                            numericEditorWidth.Value = m.Groups[1].Value;

                            optionSetPercentAbsolute.CheckedIndex = m.Groups[2].Value == "%" ? 0 : 1;
                    }
                    catch (Exception ex)
                    {
                        WorkspaceCore.HandleException(ex);
                    }
                }

                attr = _table.getAttribute("border", 0);
                if (attr != null)
                {
                    try
                    {
                        // int.Parse throws on text such as "1px". The catch reports it, and the
                        // editor keeps its designer value (1 for border, empty for padding and
                        // spacing).
                        numericEditorBorder.Value = int.Parse(attr.ToString());
                    }
                    catch (Exception ex)
                    {
                        WorkspaceCore.HandleException(ex);
                    }
                }

                attr = _table.getAttribute("cellspacing", 0);
                if (attr != null)
                {
                    try
                    {
                        numericEditorSpacing.Value = int.Parse(attr.ToString());
                    }
                    catch (Exception ex)
                    {
                        WorkspaceCore.HandleException(ex);
                    }
                }

                attr = _table.getAttribute("cellpadding", 0);
                if (attr != null)
                {
                    try
                    {
                        numericEditorPadding.Value = int.Parse(attr.ToString());
                    }
                    catch (Exception ex)
                    {
                        WorkspaceCore.HandleException(ex);
                    }
                }

                attr = _table.getAttribute("align", 0);
                if (attr != null)
                {
                    try
                    {
                        // The combo uses the DropDown style, so it can hold text that isn't one of
                        // its three items.
                        comboEditorAlignment.Value = attr.ToString();
                    }
                    catch (Exception ex)
                    {
                        WorkspaceCore.HandleException(ex);
                    }
                }

                attr = _table.getAttribute("bgcolor", 0);
                if (attr != null)
                {
                    try
                    {
                        // A value the picker can't take from this string is reported through the
                        // catch.
                        colorPickerBack.Value = attr.ToString();
                    }
                    catch (Exception ex)
                    {
                        WorkspaceCore.HandleException(ex);
                    }
                }

                attr = _table.getAttribute("bordercolor", 0);
                if (attr != null)
                {
                    try
                    {
                        colorPickerBorderColor.Value = attr.ToString();
                    }
                    catch (Exception ex)
                    {
                        WorkspaceCore.HandleException(ex);
                    }
                }

                attr = _table.getAttribute("background", 0);
                if (attr != null)
                {
                    try
                    {
                        textEditorImageURL.Value = attr.ToString();
                    }
                    catch (Exception ex)
                    {
                        WorkspaceCore.HandleException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// System colors and unnamed colors become #RRGGBB hex with alpha dropped. For example,
        /// ARGB(255,16,32,255) gives "#1020FF", and a system color such as Control is also written
        /// as hex because its name isn't an HTML color. Known named colors keep their name, so
        /// Color.Red gives "Red".
        /// </summary>
        string SystemColor2WebColor(System.Drawing.Color color)
        {
            string resultColor = string.Empty;

            if (color.IsSystemColor || (color.IsNamedColor == false))
            {
                resultColor = String.Format("#{0:X2}{1:X2}{2:X2}",
                color.R, color.G, color.B);
            }
            else
            {
                resultColor = color.Name;
            }

            // Transparent has no HTML equivalent here, so null is returned. setAttribute then
            // receives null in edit mode, and insert mode gets an empty quoted value from
            // String.Format.
            if(resultColor == "Transparent")
            {
                return null;
            }

            return resultColor;
        }
    }
}
