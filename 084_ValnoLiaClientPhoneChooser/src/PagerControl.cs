/*
 * Paging and sort bar in which a zero-based PageIndex is shown as a 1-based value in the page
 * combo. The first, previous, next and last buttons move PageIndex, and refreshButtonState
 * disables any that would step outside 0..PageCount-1. Setting PageIndex or PageCount writes the
 * combo's Value, and cmbPages_ValueChanged turns that back into PageIndex and raises
 * OnPageChanged. The sort combo raises OnSortChanged with its item value, 0 to 3. Exceptions
 * thrown by subscribers to either event are caught and dropped.
 */
using System;
using System.Collections.Generic;using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using ValnoLia.Localization;

namespace ValnoLia.Client.PhoneChooser
{
    public partial class PagerControl : LocalizationUserControlBase
    {
        public delegate void PageChanged(int page);
        public delegate void SortChanged(int sort);

        private int pageIndex;
        private int pageCount;
        /// <summary>
        /// Set while cmbPages_ValueChanged rewrites the combo to repair a typed entry, so the
        /// nested ValueChanged calls this causes do not raise OnPageChanged; the outer call raises
        /// it once after the flag is cleared.
        /// </summary>
        private bool correctingPageValue;

        public PagerControl()
        {
            InitializeComponent();
            // PageIndex is set while the combo is still empty, so it only stores 0 and disables
            // the buttons; PageCount 0 then leaves the combo empty.
            PageIndex = 0;
            PageCount = 0;
            cmbSorting.SelectedIndex = 0;
        }

        internal int PageIndex
        {
            get { return pageIndex; }
            set 
            { 
                pageIndex = value; 
                // Skipped while the combo has no items, because there is no page value to show.
                if (0 < cmbPages.Items.Count)
                    cmbPages.Value = pageIndex + 1;
                refreshButtonState();
            }
        }

        internal int PageCount
        {
            get { return pageCount; }
            set 
            {
                pageCount = value; 
                // Rebuilds the combo with one item per page: a count of 3 gives items with
                // DataValue 1, 2 and 3, and the combo then shows page 1.
                cmbPages.Items.Clear();
                if (0 < pageCount)
                {
                    cmbPages.Items.AddRange(Enumerable.Range(1, pageCount)
                        .Select(idx => { return new Infragistics.Win.ValueListItem { DisplayText = idx.ToString(), DataValue = idx }; })
                        .ToArray<Infragistics.Win.ValueListItem>());
                    cmbPages.Value = 1;
                }
                refreshButtonState();
            }
        }

        internal int Sorting { get; set; }
        [Browsable(true)]
        public event PageChanged OnPageChanged;
        [Browsable(true)]
        public event SortChanged OnSortChanged;
        private bool sortingVisible = true;

        [Browsable(true)]
        internal bool SortingVisible 
        {
            get { return sortingVisible; }
            set { sortingVisible = value; lblSorting.Visible = cmbSorting.Visible = sortingVisible; }
        }

        private void btnFirstPage_Click(object sender, EventArgs e)
        {
            PageIndex = 0;
        }

        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            // No bounds check here, because refreshButtonState disables this button when PageIndex
            // is 0.
            PageIndex--;
        }

        private void cmbPages_ValueChanged(object sender, EventArgs e)  
        {
            // No list item matches, which happens when text typed into the combo is not one of the
            // page numbers.
            if (null == cmbPages.SelectedItem)
            {
                int selectedIdx = PageIndex;
                correctingPageValue = true;
                if (null == cmbPages.Value)
                {
                    cmbPages.Value = PageIndex + 1;
                }
                else if (!int.TryParse(cmbPages.Value.ToString(), out selectedIdx))
                {
                    cmbPages.Value = PageIndex + 1;
                }
                else
                {
                    // Out-of-range numbers are clamped: with PageCount 5, typing 9 sets PageIndex
                    // to 4, which sets the combo back to 5.
                    if (0 > selectedIdx) PageIndex = 0;
                    else if (PageCount < selectedIdx) PageIndex = PageCount - 1;
                }
                correctingPageValue = false;
            }
            else
            {
                // Combo values are 1-based, so DataValue 3 means PageIndex 2; the comparison
                // avoids setting PageIndex again when the combo change came from the PageIndex
                // setter.
                if (PageIndex != ((int)cmbPages.SelectedItem.DataValue) - 1)
                {
                    PageIndex = ((int)cmbPages.SelectedItem.DataValue) - 1;
                }
            }

            if (null != OnPageChanged && !correctingPageValue)
                try
                {
                    OnPageChanged(PageIndex);
                }
                catch { }
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            PageIndex++;
        }

        private void btnLastPage_Click(object sender, EventArgs e)
        {
            PageIndex = PageCount - 1;
        }

        private void cmbSorting_ValueChanged(object sender, EventArgs e)
        {
            if (null != OnSortChanged)
            {
                // Sorting is only updated while something is subscribed to OnSortChanged.
                Sorting = (int)cmbSorting.SelectedItem.DataValue;
                try
                {
                    OnSortChanged(Sorting);
                }
                catch { }
            }
        }

        private void refreshButtonState()
        {
            btnPrevPage.Enabled = btnFirstPage.Enabled = (0 < PageIndex);
            // With PageCount 3 and PageIndex 2, first and previous are enabled while next and last
            // are disabled; with PageCount 0 all four are disabled.
            btnNextPage.Enabled = btnLastPage.Enabled = (PageCount - 1 > PageIndex);
        }

    }
}
