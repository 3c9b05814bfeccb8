/*
 * Holds a tree of ProductTreeItem nodes, each owning a child list of this same type, and walks it
 * depth first to summarize, read or rewrite check states. Each member builds a recursive lambda
 * that iterates a ToList snapshot of one level and then descends into each item's Children. Only
 * items whose NodeType is 4 are summarized or reported, while the setter and the bulk methods
 * touch every node.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace ValnoLia.Wireless.Toolkit
{
    public class ObservableProductItemList : ObservableCollection<ProductTreeItem>
    {
        public ObservableProductItemList()
        {
        }

        public override string ToString()
        {
            // Declared as null first so the lambda assigned below can call itself through this
            // variable.
            Action<ObservableProductItemList> traverse = null;
            var total = 0;
            var check = 0;

            var outString = new StringBuilder();
            traverse = n => n.Items.ToList().ForEach(item =>
            {
                if (4 == item.NodeType)
                {
                    ++total;
                    // A null IsChecked counts as selected, the same as true.
                    if (!item.IsChecked.HasValue || (item.IsChecked.HasValue && item.IsChecked.Value))
                    {
                        outString.Append(item.Text);
                        outString.Append(", ");
                        ++check;
                    }
                }
                traverse.Invoke(item.Children);
            });

            traverse.Invoke(this);

            // Example: with three type-4 items, none selected gives SelectProducts, all three
            // gives AllWord, and two named A and B gives "A, B" after trimming; a tree with no
            // type-4 items also gives SelectProducts because this test comes first.
            if (check == 0)
                return Properties.Resources.SelectProducts;

            if (check == total)
                return Properties.Resources.AllWord;

            return outString.ToString().TrimEnd(',', ' ');
        }

        public string SelectedRecords
        {
            get
            {
                Action<ObservableProductItemList> traverse = null;
                var outString = new StringBuilder();

                // Appends each selected ID followed by a comma, so IDs 5 and 9 give "5,9," with
                // the trailing comma kept.
                traverse = n => n.Items.ToList().ForEach(item =>
                {
                    if (4 == item.NodeType)
                    {
                        if (!item.IsChecked.HasValue || (item.IsChecked.HasValue && item.IsChecked.Value))
                        {
                            outString.Append(item.ID);
                            outString.Append(',');
                        }
                    }

                    traverse.Invoke(item.Children);
                });

                traverse.Invoke(this);

                return outString.ToString();
            }

            internal set
            {
                // The trailing comma from the getter leaves an empty last entry, which no integer
                // ID's text matches.
                var ar = value.Split(',');
                Action<ObservableProductItemList> traverse = null;

                traverse = n => n.Items.ToList().ForEach(item =>
                {
                    // Every node, whatever its NodeType, is set to whether its ID appears. A
                    // parent is set before its children, and each assignment runs
                    // ProductTreeItem's cascade, so once parents are linked the children's later
                    // values decide the parent's final state.
                    item.IsChecked = ar.Contains(item.ID.ToString());
                    traverse.Invoke(item.Children);
                });

                traverse.Invoke(this);
            }
        }

        public void SelectAll()
        {
            Action<ObservableProductItemList> traverse = null;

            traverse = n => n.Items.ToList().ForEach(item =>
            {
                item.IsChecked = true;                
                traverse.Invoke(item.Children);
            });

            traverse.Invoke(this);
        }

        public void ClearAll()
        {
            Action<ObservableProductItemList> traverse = null;

            traverse = n => n.Items.ToList().ForEach(item =>
            {
                item.IsChecked = false;
                traverse.Invoke(item.Children);
            });

            traverse.Invoke(this);
        }
    }
}
