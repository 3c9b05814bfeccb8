/*
 * Sets the Enabled state of every control on a form from an embedded XML presentation config
 * chosen by product category. GetManager builds a manager whose constructor reads one category's
 * rules into a map from control name to bool. ApplyTo then walks the form's control tree and asks
 * IsEnabled about each control. Controls registered through AddIgnore override the config and keep
 * their own Enabled value. All lookups are by control Name.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using Business.Entities.Product;

namespace MelreVex.Manage.Product
{
    public class FormPresentationManager
    {
        /// <summary>
        /// Maps a control Name to a boxed bool read from the config; controls absent from it keep
        /// their current state.
        /// </summary>
        Hashtable _controlsStateMap = new Hashtable();
        /// <summary>
        /// Maps a control Name to the control itself; entries here take priority over
        /// _controlsStateMap in IsEnabled.
        /// </summary>
        Hashtable _ignoredControls = new Hashtable();

        private FormPresentationManager()
        {

        }


        private FormPresentationManager(SystemCategoryID categoryID)
        {
            //load config file
            XmlDocument visibilityXml = new XmlDocument();
            visibilityXml.LoadXml(GetFileFromResource("WirelessClient.NewProduct.product.presentation.config.xml"));

            XmlNodeList nodes = visibilityXml.SelectNodes("//Presentations/Presentation");
            foreach (XmlNode node in nodes)
            {
                bool exit = false;

                // Only the first Presentation that lists the category is used; the exit flag
                // carries the inner break out to the outer loop.
                foreach (XmlNode category in node["Categories"].ChildNodes)
                {
                    if (category.Attributes["name"].Value == categoryID.ToString())
                    {
                        foreach (XmlNode controlNode in node["Controls"].ChildNodes)
                        {
                            // bool.Parse accepts True or False in any letter case and throws
                            // otherwise; if a name repeats, its last value wins.
                            _controlsStateMap[controlNode.Attributes["name"].Value] = bool.Parse(controlNode.Attributes["Enabled"].Value);
                        }
                        
                        exit = true;
                        break;
                    }                    
                }

                if (exit)
                {   
                    break;
                }
            }
        }

        public void AddIgnore(Control control)
        {
            _ignoredControls[control.Name] = control;
        }

        public void RemoveIgnore(Control control)
        {
            if (_ignoredControls.ContainsKey(control.Name))
            {
                _ignoredControls.Remove(control.Name);
            }
        }

        private static string GetFileFromResource(string fileName)
        {
            using (Stream CompanyXMLStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(fileName))
            using (StreamReader reader = new StreamReader(CompanyXMLStream))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Each call reloads and reparses the embedded resource.
        /// </summary>
        public static FormPresentationManager GetManager(SystemCategoryID categoryID)
        {
            return new FormPresentationManager(categoryID);
        }

        public bool IsEnabled(Control control)
        {
            //manual setting have more priority
            if (_ignoredControls.ContainsKey(control.Name))
            {   
                // Returns the Enabled of the control registered under this Name, so an ignored
                // control keeps its own state when FindChildControls assigns the result back.
                return ((Control)_ignoredControls[control.Name]).Enabled;
            }

            if (_controlsStateMap.ContainsKey(control.Name))
            {
                return (bool)_controlsStateMap[control.Name];
            }
            else
            {
                return control.Enabled;
            }
        }

        public void FindChildControls(Control.ControlCollection controls)
        {
            foreach (Control child in controls)
            {
                // Children are set before their parent, because the recursion runs before the
                // parent's own assignment.
                if (child.Controls.Count > 0)
                {
                    FindChildControls(child.Controls);
                }

                child.Enabled = IsEnabled(child);
            }
        }

        
        public void ApplyTo(Form form)
        {
            FindChildControls(form.Controls);
        }

        
    }
}
