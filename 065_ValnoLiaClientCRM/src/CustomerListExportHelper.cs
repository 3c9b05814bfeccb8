/*
 * Writes the customers matched by a CRM filter to a CSV file. DoExport runs the filter and gets
 * the full column list for its customer type. It then writes a header line of display names,
 * optionally renamed through the column handler, followed by one quoted line per customer. After
 * each row it lets the UI process pending events and polls the cancel delegate, returning false on
 * cancellation and true once every row is written.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using ValnoLia.CRM.Contract;

namespace ValnoLia.Client.CRM
{
    internal class CustomerListExportHelper
    {
        /// <summary>
        /// Polled after each customer row; returning true stops the export early.
        /// </summary>
        public delegate bool IsCancelledDelegate();

        /// <summary>
        /// Maps a column's display name to the header text written for it.
        /// </summary>
        public delegate string ColumnNameHandlerDelegate(string name);

        public static bool DoExport(int filterid, string filepath, IsCancelledDelegate iscancelled, 
            ColumnNameHandlerDelegate columnhandler)
        {
            if (filepath == null)
            {
                throw new ArgumentNullException("filepath can not be null.");
            }

            if (filepath.Length == 0)
            {
                throw new ArgumentException("filepath can not be empty.");
            }

            CRMFilters filter = CRMManager.RunFilter(filterid, false);

            // The customer type of the first filter row decides which columns are exported, and in
            // what order.
            List<CustomerListColumnsHelper.EditorField> _complete_fieldlist=
                CustomerListColumnsHelper.GetCompleteFieldList(filter.Filters[0].CustomerType);

            // One buffer serves the header and every data line; its length is reset to zero before
            // each customer.
            StringBuilder sb = new StringBuilder(10240);

            using (StreamWriter sw = new StreamWriter(filepath))
            {
                for (int i = 0; i < _complete_fieldlist.Count; i++)
                {
                    CustomerListColumnsHelper.EditorField field_row = _complete_fieldlist[i];

                    if (columnhandler != null)
                    {
                        string name = columnhandler(field_row.DisplayName);

                        sb.Append(name);
                    }
                    else
                    {
                        sb.Append(field_row.DisplayName);
                    }

                    // A comma goes between fields but not after the last one. Header names are
                    // written unquoted, unlike data values.
                    if (i != _complete_fieldlist.Count - 1)
                    {
                        sb.Append(",");
                    }
                }
            
                sw.WriteLine(sb.ToString());

                string expandval = string.Empty;

                foreach (CRMFilters.CustomersRow customerrow in filter.Customers.Rows)
                {
                    sb.Length = 0;

                    for (int i = 0; i < _complete_fieldlist.Count; i++)
                    {
                        CustomerListColumnsHelper.EditorField field_row =
                            _complete_fieldlist[i];

                        // Convert.ToString turns a DBNull column value into an empty string, so
                        // missing data exports as "".
                        expandval = Convert.ToString(customerrow[field_row.ColumnId]);

                        if (field_row.ColumnId == "AccountType")
                        {
                            // Only the known codes are expanded; any other value is written
                            // unchanged.
                            switch (expandval)
                            {
                                case "P": expandval = "Personal"; break;
                                case "B": expandval = "Business"; break;
                            }
                        }
                        
                                if (field_row.ColumnId == "CustomerTypeID")
                                {
                                    switch (expandval)
                                    {
                                        case "0": expandval = "Activated"; break;
                                        case "1": expandval = "Non-activated"; break;
                                        case "2": expandval = "Prospect"; break;
                                    }
                                }
                        
                        // Each value is wrapped in quotes and embedded quotes are doubled, so a"b
                        // is written as "a""b".
                        sb.AppendFormat("\"{0}\"", expandval.Replace("\"", "\"\""));
                        if (i != _complete_fieldlist.Count - 1)
                        {
                            sb.Append(",");
                        }
                    }

                    sw.WriteLine(sb.ToString());

                    // Lets the UI handle input, such as a cancel click, while the export loop
                    // runs.
                    Application.DoEvents();
                    
                    if (iscancelled != null)
                    {
                        bool _iscancel = iscancelled();

                        if (_iscancel)
                        {
                            // The lines already written stay in the file; the using block still
                            // closes the writer.
                            return false;
                        }
                    }
                }
            }

            return true;
        }
    }
}
