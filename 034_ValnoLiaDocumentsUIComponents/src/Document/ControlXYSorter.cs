/*
 * Orders controls in reading order, by Top first and then by Left.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValnoLia.Documents.UI.Components.Document
{
    public class ControlXYSorter : IComparer<Control>
    {
        public int Compare(Control ctrl_x, Control ctrl_y)
        {
            // If either control is null the pair counts as equal.
            if (ctrl_x == null || ctrl_y == null)
            {
                return 0;
            }

            if (ctrl_x.Top == ctrl_y.Top && ctrl_x.Left == ctrl_y.Left)
            {
                return 0;
            }
            else
            {
                if (ctrl_x.Top < ctrl_y.Top)
                {
                    return -1;
                }
                else
                {
                    // Equal positions have already returned 0 above, so this branch fires only for
                    // a smaller Left on the same row. For example Top 10/Left 50 against Top
                    // 10/Left 20 returns 1.
                    if (ctrl_x.Top == ctrl_y.Top && ctrl_x.Left <= ctrl_y.Left)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
        }
    }
}
