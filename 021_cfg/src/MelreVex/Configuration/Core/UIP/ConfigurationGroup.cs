/*
 * A group of configuration nodes with a title, a tooltip and an optional image name; the node list
 * is created on first access.
 */
namespace MelreVex.Configuration.Core.UIP
{
	public class ConfigurationGroup
	{
		private string _title;
		private string _toolTipText;
		private string _imageFileName;
		private ConfigurationNodeCollection _nodes;

		private ConfigurationGroup() : base()
		{
			_imageFileName = string.Empty;
		}

		/// <summary>
		/// This constructor leaves the image name null; only the three-argument form sets it, and
		/// the private constructor sets it to empty.
		/// </summary>
		public ConfigurationGroup(string title, string toolTipText)
		{
			_title = title;
			_toolTipText = toolTipText; 
		}

		public ConfigurationGroup(string title, string toolTipText, string imageFileName) : this (title, toolTipText)
		{
			_imageFileName = imageFileName;
		}

		public string Title
		{
			get
			{
				return _title;
			}
		}

		public string ToolTipText
		{
			get
			{
				return _toolTipText;
			}
		}

		public string ImageFileName
		{
			get
			{
				return _imageFileName;
			}
		}

		public ConfigurationNodeCollection ConfigurationNodes
		{
			get
			{
				if (_nodes == null)
				{
					_nodes = new ConfigurationNodeCollection();
				}
				return _nodes;
			}
		}
	}
}
