/*
 * Restricts a TextBox, an UltraTextEditor or a grid column to numeric input with an optional
 * leading minus, a maximum value and a maximum number of decimal digits. Any object that is
 * neither of the first two types is cast as an UltraGridColumn in every branch. Each text or value
 * change runs Validate, which detaches the handlers, strips extra points and non-digits, and
 * reverts to the last accepted text when a limit is exceeded. It then restores the sign and the
 * caret and reattaches the handlers. For grid columns, entering edit mode in a cell of that column
 * reseeds the last accepted text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace WirelessClient
{
    /// <summary>
    /// Summary description for CControlAdapter.
    /// </summary>
    class CControlAdapter
    {
        private object m_AdaptiveControl;
        private Type m_Type;
        private bool m_AllowNegative;
        private int m_Max;
        /// <summary>
        /// Maximum number of digits after the decimal point. With 0, DetectNonDigit treats every
        /// point as a non-digit and removes it.
        /// </summary>
        private short m_Accuracy;
        /// <summary>
        /// Last text that passed validation, restored whenever new input breaks a limit.
        /// </summary>
        private string m_oldText = "";

        /// <summary>
        /// m_Type and m_AdaptiveControl must be set before this.Text is read, because the Text
        /// getter dispatches on them.
        /// </summary>
        public CControlAdapter(object control, bool allowNegative, int max, short accuracy)
        {
            m_AllowNegative = allowNegative;
            m_Max = max;
            m_Accuracy = accuracy;
            m_Type = control.GetType();
            m_AdaptiveControl = control;
            m_oldText = this.Text;
            RemoveHandlers();
            AddHandlers();
        }

        /// <summary>
        /// For a grid column, this hooks the editor's ValueChanged for input checks and the grid's
        /// AfterEnterEditMode to reseed OldText.
        /// </summary>
        private void AddHandlers()
        {
            if (m_Type == typeof (TextBox))
            {
                ((TextBox) m_AdaptiveControl).TextChanged += CControlAdapter_TextChanged;
            }
            else if (m_Type == typeof (UltraTextEditor))
            {
                ((UltraTextEditor)m_AdaptiveControl).ValueChanged += CControlAdapter_TextChanged;
            }
            else
            {
                ((UltraGridColumn)m_AdaptiveControl).Editor.ValueChanged += CControlAdapter_TextChanged;
                ((UltraGrid)((UltraGridColumn)m_AdaptiveControl).Layout.Grid).AfterEnterEditMode += CControlAdapter_AfterEnterEditMode;
            }
        }

        private void RemoveHandlers()
        {
            if (m_Type == typeof (TextBox))
            {
                ((TextBox) m_AdaptiveControl).TextChanged -= CControlAdapter_TextChanged;
            }
            else if (m_Type == typeof (UltraTextEditor))
            {
                ((UltraTextEditor)m_AdaptiveControl).ValueChanged -= CControlAdapter_TextChanged;
            }
            else
            {
                ((UltraGridColumn)m_AdaptiveControl).Editor.ValueChanged -= CControlAdapter_TextChanged;
                ((UltraGrid)((UltraGridColumn)m_AdaptiveControl).Layout.Grid).AfterEnterEditMode -= CControlAdapter_AfterEnterEditMode;
            }
        }

        private string OldText
        {
            get { return m_oldText; }
            set { m_oldText = value; }
        }

        private int SelectionStart
        {
            get
            {
                if (m_Type == typeof (TextBox))
                {
                    return ((TextBox) m_AdaptiveControl).SelectionStart;
                }
                else if (m_Type == typeof (UltraTextEditor))
                {
                    return ((UltraTextEditor)m_AdaptiveControl).SelectionStart;
                }
                else
                {
                    return ((UltraGridColumn)m_AdaptiveControl).Editor.SelectionStart;
                }
                
            }
            set
            {
                // Validate can take a caret at 0 down to -1 through its decrements. A value of -1
                // leaves the current selection untouched instead of being applied.
                if (value == -1)
                {
                    return;                    
                }
                
                if (m_Type == typeof (TextBox))
                {
                    ((TextBox) m_AdaptiveControl).SelectionStart = value;
                }
                else if (m_Type == typeof (UltraTextEditor))
                {
                    ((UltraTextEditor) m_AdaptiveControl).SelectionStart = value;
                }
                else
                {
                    ((UltraGridColumn)m_AdaptiveControl).Editor.SelectionStart = value;
                }
                
            }
        }

        private string Text
        {
            get
            {
                if (m_Type == typeof (TextBox))
                {
                    return ((TextBox) m_AdaptiveControl).Text;
                }
                else if (m_Type == typeof (UltraTextEditor))
                {
                    return ((UltraTextEditor) m_AdaptiveControl).Text;
                }
                else
                {
                    // Outside edit mode a grid column reports an empty string, so Validate changes
                    // nothing and the caret is not moved.
                    return ((UltraGridColumn)m_AdaptiveControl).Editor.IsInEditMode ? 
                        ((UltraGridColumn)m_AdaptiveControl).Editor.CurrentEditText : "";
                }
            }
            set
            {
                if (m_Type == typeof (TextBox))
                {
                    ((TextBox) m_AdaptiveControl).Text = value;
                }
                else if (m_Type == typeof (UltraTextEditor))
                {
                    ((UltraTextEditor)m_AdaptiveControl).Text = value;
                }
                else
                {
                    ((UltraGridColumn)m_AdaptiveControl).Editor.Value = value;
                }
            }
        }

        #region Events

        /// <summary>
        /// Column editor events are not tied to one cell, so changes are ignored unless the grid's
        /// active cell belongs to this column.
        /// </summary>
        private void CControlAdapter_TextChanged(object sender, EventArgs e)
        {
            if (m_Type == typeof (UltraGridColumn))
            {
                UltraGrid grid = (UltraGrid) ((UltraGridColumn)m_AdaptiveControl).Layout.Grid;

                if ((UltraGridColumn)m_AdaptiveControl != grid.ActiveCell.Column)
                {
                    return;
                }
                    
            }

            Validate();
        }

        #endregion

        private void Validate()
        {
            // Handlers come off first because every Text assignment below would otherwise raise
            // the change event and re-enter Validate.
            RemoveHandlers();
            // The minus is stripped from the saved text so that restoring OldText and then
            // prefixing the sign does not produce "--".
            m_oldText = m_oldText.Replace("-", "");

            // Only a minus in the first position counts. DetectNonDigit then removes it along with
            // any other minus as a non-digit, and the sign is re-added below.
            bool negative = m_AllowNegative && Text.IndexOf('-') == 0;
            int decimalPointPosition = -1;
            int selStart = this.SelectionStart;

            // A second point puts the first one back where it was in OldText. Example: old "12.5"
            // becomes "12.5." after typing; removing points gives "125", and inserting at index 2
            // gives "12.5". The +1 accounts for a leading minus, since OldText has none.
            if (Text.IndexOf('.') != -1 && Text.IndexOf('.') != Text.LastIndexOf('.'))
            {
                Text = Text.Replace(".", "");
                int pos = OldText.IndexOf('.');
                if (pos != -1)
                {
                    Text = Text.Insert(pos + (Text.IndexOf('-') == 0 ? 1 : 0), ".");
                }
                selStart--;
            }
            
            //Remove not digit characters
            DetectNonDigit(out decimalPointPosition, ref selStart);

            if (Text.Length > 0)
            {
                // The "0" prefix lets text such as ".5" parse as 0.5. The minus is already gone,
                // so the limit applies to the absolute value. For example, "150" with m_Max 100
                // reverts to OldText.
                if (Convert.ToDouble("0" + Text) > m_Max)
                {
                    Text = OldText;
                    selStart--;
                }
                else if (decimalPointPosition != -1 && (Text.Length - decimalPointPosition - 1) > m_Accuracy)
                {
                    Text = OldText;
                    selStart--;
                }
            }

            if (negative)
            {
                // DetectNonDigit removed the minus and moved the caret back by one, so the caret
                // is moved forward again to stay after the same digit.
                Text = "-" + Text;
                selStart++;
            }
            OldText = Text;
            SelectionStart = selStart;
            AddHandlers();
        }


        /// <summary>
        /// Keeps only the first point, and only when decimals are allowed, and removes every other
        /// non-digit. The caret moves back by one for each removal before it. After a removal i is
        /// decremented so the character that shifted into place is checked as well. Each removal
        /// writes through the Text setter, which for a grid column sets Editor.Value.
        /// </summary>
        private void DetectNonDigit(out int pointPos, ref int selStart)
        {
            pointPos = -1;
            
            for (int i = 0; i < Text.Length; i++)
            {
                if (Text[i] < '0' || Text[i] > '9')
                {
                    if ((m_Accuracy > 0) && (Text[i] == '.') && pointPos == -1)
                    {
                        pointPos = i;
                    }
                    else
                    {
                        if (i < selStart)
                        {
                            selStart = selStart - 1;
                        }
                        Text = Text.Remove(i, 1);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// When a cell of this column starts editing, OldText takes that cell's value rounded to
        /// m_Accuracy; for example, 3.14159 with accuracy 2 becomes "3.14". An empty cell gives an
        /// empty OldText.
        /// </summary>
        private void CControlAdapter_AfterEnterEditMode(object sender, EventArgs e)
        {
            UltraGridCell activeCell = ((UltraGrid) ((UltraGridColumn) m_AdaptiveControl).Layout.Grid).ActiveCell;
            if (null != activeCell && activeCell.Column.Key == ((UltraGridColumn) m_AdaptiveControl).Key)
            {
                if (Text == "")
                {
                    OldText = "";
                    return;
                }
                decimal val = Convert.ToDecimal(Text);
                val = decimal.Round(val, m_Accuracy);
                OldText = val.ToString();
            }
        }
    }
}
