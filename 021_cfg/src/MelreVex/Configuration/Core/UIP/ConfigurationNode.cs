/*
 * Describes one configuration tree entry: title, tooltip, image reference, permission signature
 * and registered pages. GetNodeImage turns the image reference into a bitmap, either from an
 * assembly resource or from a file next to the application. Equality compares the four strings
 * plus the page count, and the node collection uses it to drop duplicates. Empty is a shared
 * sentinel built by the private constructor.
 */
using System;
using System.Reflection;
using System.IO;
using System.Drawing;

namespace MelreVex.Configuration.Core.UIP
{
	public class ConfigurationNode
	{
		private string _title;
		private string _toolTipText;
		private string _imageFileName;
        private string _permissionSignature;
		private ConfigurationPageCollection _registeredPages;
        /// <summary>
        /// True only for nodes made by the private constructor, such as Empty.
        /// </summary>
        private bool _isEmpty;

        private ConfigurationNode()
            : base()
        {
            _title = string.Empty;
            _toolTipText = string.Empty;
            _imageFileName = string.Empty;
            _permissionSignature = string.Empty;
            _isEmpty = true;
        }

        public ConfigurationNode(string title, string toolTipText, string imageFileName, string permissionSignature) : base()
		{
            _isEmpty = false;
			_title = title;
			_toolTipText = toolTipText;
            _permissionSignature = permissionSignature;
            _imageFileName = imageFileName;
		}

		#region Properties
		public string Title
		{
			get
			{
				return _title;
			}
		}

		public string ToolTip
		{
			get
			{
				return _toolTipText;
			}
		}

        public string PermissionSignature
        {
            get
            {
                return _permissionSignature;
            }
        }

        public Image GetNodeImage()
        {
            if (ImageFileName == string.Empty)
                return null;
            string dllName = string.Empty, resourceName = string.Empty;

            // A comma splits the value into assembly and resource: Icons,gear.ico gives dllName
            // Icons and resourceName gear.ico. Without a comma, the whole string is a file name.
            if (ImageFileName.IndexOf(',') != -1)
            {
                dllName = ImageFileName.Substring(0, ImageFileName.IndexOf(','));
                resourceName = ImageFileName.Substring(ImageFileName.IndexOf(',') + 1, ImageFileName.Length - ImageFileName.IndexOf(',') - 1);
            }
            else
                resourceName = ImageFileName;

            bool dllExists = false;
            if (dllName != string.Empty)
                dllExists = File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + dllName + ".dll");
            
            if (dllExists)
            {
                Assembly customDll = AppDomain.CurrentDomain.Load(dllName);
                string resourceFullName = string.Empty;
                foreach (string resource in customDll.GetManifestResourceNames())
                {
                    // This is a substring match: the first resource whose name contains gear.ico,
                    // such as Icons.Res.gear.ico, is used.
                    if (resource.IndexOf(resourceName) != -1)
                    {
                        resourceFullName = resource;
                        using (Stream resId =  customDll.GetManifestResourceStream(resourceFullName))
                        {
                            // The stream is read as a 32 by 32 icon and converted to a bitmap, so
                            // the resource must hold icon data.
                            using (Icon icon = new Icon(resId, 32, 32))
                            {
                                return icon.ToBitmap();
                            }
                        }
                    }
                }
            }

            // Falls back to a file with the resource name in the base directory when no assembly
            // resource matched.
            if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\" + resourceName))
            {
                return Image.FromFile(AppDomain.CurrentDomain.BaseDirectory + "\\" + resourceName, true);
            }

            return null;
        }

        public string ImageFileName
        {
            get
            {
                return _imageFileName;
            }
        }

		public ConfigurationPageCollection RegisteredPages
		{
			get
			{
				if (_registeredPages == null)
				{
					_registeredPages = new ConfigurationPageCollection();
				}
				return _registeredPages;
			}
		}

		#endregion
		#region Object Overrides
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            if (!(obj is ConfigurationNode))
                return false;
            // Two sentinel nodes are equal outright. A public-constructor node with empty strings
            // and no pages still equals Empty through the field comparison below.
            if (((ConfigurationNode)obj)._isEmpty && this._isEmpty)
                return true;
            ConfigurationNode node = (ConfigurationNode)obj;
            // Only page counts are compared, not page contents.
            if ((node.Title == this.Title) && (node.ToolTip == this.ToolTip) && (node.ImageFileName == this.ImageFileName) && (node.RegisteredPages.Count == this.RegisteredPages.Count) && node.PermissionSignature == this.PermissionSignature)
                return true;
            return false;
        }

		/// <summary>
		/// Folds the four strings as 17*31+h1, then *31+h2 and so on, with null counting as 0. The
		/// page count is left out, so nodes that Equals matches get equal hashes.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				int hash = 17;
				hash = hash * 31 + (_title == null ? 0 : _title.GetHashCode());
				hash = hash * 31 + (_toolTipText == null ? 0 : _toolTipText.GetHashCode());
				hash = hash * 31 + (_imageFileName == null ? 0 : _imageFileName.GetHashCode());
				hash = hash * 31 + (_permissionSignature == null ? 0 : _permissionSignature.GetHashCode());
				return hash;
			}
		}
		#endregion

        private static ConfigurationNode CreateEmpty()
        {
            return new ConfigurationNode();
        }

        /// <summary>
        /// Public static field, so it is shared and any caller can reassign it.
        /// </summary>
        public static ConfigurationNode Empty = CreateEmpty();
	}
}
