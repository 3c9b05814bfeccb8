/*
 * Builds a toolbar of insertable field buttons for a template editor. Init first runs MEF
 * composition, which fills the imported activation extension only when Client.Extensions.dll sits
 * beside the application. It then checks the customer type and adds one button per field from the
 * complete field list, keyed by "#" plus the display name. The extension decides whether the
 * mobile phone field is offered.
 */
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Drawing;
using System.IO;
using System.Reflection;

using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Client.CRM.TemplateEditor
{
    public class TemplateFieldsToolbarControl : UltraToolbarsManager
    {
        [Import]
        private IActivationModuleExtension Extension { get; set; }

        /// <summary>
        /// Owns the imported part; it is replaced on every Compose that finds the assembly and is
        /// disposed with the control.
        /// </summary>
        private CompositionContainer _container;  
  
        public void Init(Object customertype) 
        {
            Compose();
            if (customertype != null)
            {
                // Null, CustomerTypes, int and string are accepted; anything else throws before
                // the toolbar is touched.
                if ((!(customertype is CustomerTypes)) && (!(customertype is int)) && (!(customertype is string)))
                {
                    throw new ArgumentException("customertype can be null or CustomerTypes or int");
                }
            }
            const string barName = "FieldBar";
            if (!Toolbars.Exists(barName))
            {
                Toolbars.AddToolbar(barName).Settings.ToolDisplayStyle = ToolDisplayStyle.ImageAndText;
            }
            List<CustomerListColumnsHelper.EditorField> FieldColumns = CustomerListColumnsHelper.GetCompleteFieldList(customertype);
            Bitmap image = ImageHelper.GetImage10("Macros").ToBitmap();
            foreach (CustomerListColumnsHelper.EditorField field in FieldColumns)
            {
                // When no extension was composed, every field is shown; otherwise MobilePhone is
                // dropped only if activation is disabled.
                if (Extension == null || Extension.IsActivationEnabled || (!field.ColumnId.Equals("MobilePhone")))
                {
                    string name = "#" + field.DisplayName;
                    ButtonTool tool = new ButtonTool(name );
                    tool.SharedProps.AppearancesSmall.Appearance.FontData.Name = "Tahoma";
                    tool.SharedProps.AppearancesSmall.Appearance.FontData.SizeInPoints = 5;
                    tool.SharedProps.Caption = field.DisplayName;
                    tool.SharedProps.ToolTipText = field.ToolTipText;
                    tool.SharedProps.AppearancesSmall.Appearance.Image = image;
                    // Init may run again, so existing keys are reused; the freshly built tool is
                    // then discarded and the old caption and image stay.
                    if (!this.Tools.Exists(name))
                        this.Tools.Add(tool);

                    if (!Toolbars[barName].Tools.Exists(name))
                        Toolbars[barName].Tools.AddTool(name);
                    // This is applied on every pass, so group breaks follow the current field list
                    // even for reused tools.
                    Toolbars[barName].Tools[name].InstanceProps.IsFirstInGroup = field.IsNewGroup;
                }
            }
        }
 
  
        void Compose() 
        {
            if(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                var catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                var compositionBatch = new CompositionBatch();
                compositionBatch.AddPart(this);
                // A repeated Compose disposes the previous container before replacing it.
                if (_container != null)
                    _container.Dispose();
                _container = new CompositionContainer(catalog);
                _container.Compose(compositionBatch);    
            }
        }  

        protected override void Dispose(bool disposing)
        {
            if (disposing && _container != null)
            {
                _container.Dispose();
                _container = null;
            }
            base.Dispose(disposing);
        }
    }
}
