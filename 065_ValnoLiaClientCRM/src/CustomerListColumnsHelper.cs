using System;
using System.Collections.Generic;

namespace ValnoLia.Client.CRM
{
    /// <summary>
    /// The customer list's fields that templates insert, exports write and the preview shows: the
    /// contact columns of the client's customers table (WW.Common.Data customers) with the mobile
    /// phone and the account and customer types that the list adds. Every customer type has the
    /// same fields.
    /// </summary>
    public static class CustomerListColumnsHelper
    {
        /// <summary>
        /// A field of the customer list: its column, the name a user sees, and whether it starts a
        /// new group of fields on the templates' field bar.
        /// </summary>
        public class EditorField
        {
            public EditorField(string columnId, string displayName, bool isNewGroup)
            {
                ColumnId = columnId;
                DisplayName = displayName;
                IsNewGroup = isNewGroup;
            }

            public string ColumnId { get; private set; }

            public string DisplayName { get; private set; }

            public string ToolTipText
            {
                get { return "Insert the customer's " + DisplayName; }
            }

            public bool IsNewGroup { get; private set; }
        }

        /// <summary>
        /// The fields in their groups: name, address, phones and e-mail, types.
        /// </summary>
        public static List<EditorField> GetCompleteFieldList(object customerType)
        {
            return new List<EditorField>
            {
                new EditorField("FirstName", "First Name", true),
                new EditorField("MI", "Middle Initial", false),
                new EditorField("LastName", "Last Name", false),
                new EditorField("CompanyName", "Company Name", false),
                new EditorField("AddressStreetOne", "Address", true),
                new EditorField("AddressStreetTwo", "Address 2", false),
                new EditorField("AddressCity", "City", false),
                new EditorField("AddressState", "State", false),
                new EditorField("AddressZip", "Zip", false),
                new EditorField("PrimaryPhone", "Primary Phone", true),
                new EditorField("WorkPhone", "Work Phone", false),
                new EditorField("MobilePhone", "Mobile Phone", false),
                new EditorField("Email", "E-mail", false),
                new EditorField("AccountType", "Account Type", true)
            };
        }

        /// <summary>
        /// The columns of the fields, with the customer type column when asked for.
        /// </summary>
        public static List<string> GetColumnList(object customerType, bool withCustomerType)
        {
            List<string> columns = GetCompleteFieldList(customerType).ConvertAll(field => field.ColumnId);
            if (withCustomerType)
            {
                columns.Add("CustomerTypeID");
            }
            return columns;
        }
    }
}
