using System;
using System.Data;

namespace ValnoLia.CRM.Contract
{
    public partial class CRMFilters
    {
        /// <summary>
        /// The content of a template: its name, its type (TemplateTypes: 0 e-mail, 1 SMS, 2 mail
        /// merge), the Word version a mail merge template was saved with, the body (the text of
        /// an e-mail or SMS, the zipped document of a mail merge) and the body's size.
        /// </summary>
        public partial class TemplatesDataTable
        {
            private DataColumn columnName;
            private DataColumn columnTemplateType;
            private DataColumn columnEditorVersion;
            private DataColumn columnData;
            private DataColumn columnSize;

            public DataColumn NameColumn
            {
                get { return columnName; }
            }

            public DataColumn TemplateTypeColumn
            {
                get { return columnTemplateType; }
            }

            public DataColumn EditorVersionColumn
            {
                get { return columnEditorVersion; }
            }

            public DataColumn DataColumn
            {
                get { return columnData; }
            }

            public DataColumn SizeColumn
            {
                get { return columnSize; }
            }

            private void InitContentVars()
            {
                columnName = Columns["Name"];
                columnTemplateType = Columns["TemplateType"];
                columnEditorVersion = Columns["EditorVersion"];
                columnData = Columns["Data"];
                columnSize = Columns["Size"];
            }

            private void InitContentColumns()
            {
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnTemplateType = new DataColumn("TemplateType", typeof(int), null, MappingType.Element);
                Columns.Add(columnTemplateType);
                columnEditorVersion = new DataColumn("EditorVersion", typeof(int), null, MappingType.Element);
                Columns.Add(columnEditorVersion);
                columnData = new DataColumn("Data", typeof(string), null, MappingType.Element);
                Columns.Add(columnData);
                columnSize = new DataColumn("Size", typeof(int), null, MappingType.Element);
                Columns.Add(columnSize);
            }
        }

        public partial class TemplatesRow
        {
            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tableTemplates.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'Templates' is DBNull.", e);
                    }
                }
                set { this[tableTemplates.NameColumn] = value; }
            }

            public int TemplateType
            {
                get
                {
                    try
                    {
                        return (int)this[tableTemplates.TemplateTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TemplateType' in table 'Templates' is DBNull.", e);
                    }
                }
                set { this[tableTemplates.TemplateTypeColumn] = value; }
            }

            public bool IsTemplateTypeNull()
            {
                return IsNull(tableTemplates.TemplateTypeColumn);
            }

            public void SetTemplateTypeNull()
            {
                this[tableTemplates.TemplateTypeColumn] = Convert.DBNull;
            }

            public int EditorVersion
            {
                get
                {
                    try
                    {
                        return (int)this[tableTemplates.EditorVersionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'EditorVersion' in table 'Templates' is DBNull.", e);
                    }
                }
                set { this[tableTemplates.EditorVersionColumn] = value; }
            }

            public string Data
            {
                get
                {
                    try
                    {
                        return (string)this[tableTemplates.DataColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Data' in table 'Templates' is DBNull.", e);
                    }
                }
                set { this[tableTemplates.DataColumn] = value; }
            }

            public int Size
            {
                get
                {
                    try
                    {
                        return (int)this[tableTemplates.SizeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Size' in table 'Templates' is DBNull.", e);
                    }
                }
                set { this[tableTemplates.SizeColumn] = value; }
            }
        }
    }
}
