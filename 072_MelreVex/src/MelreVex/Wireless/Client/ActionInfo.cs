/*
 * Describes one client action: its id, component type, target method, images, assembly and title,
 * usually built from an XML node by CreateFromXmlNode. Setting Enabled or IsAccessAllowed raises
 * the matching event on every assignment, even when the value is unchanged. Setting Title raises
 * ActionTitleChanged only for a non-null title that is not "unavailable" in any letter case.
 * AssemblyName falls back to the parent module's assembly while its own value is an empty string.
 */
using System;
using System.Xml;

namespace MelreVex.Wireless.Client
{
	public class ActionInfo
	{
		private bool _enabled;
		private string _actionID;
		private string _componentType;
		private string _targetMethodName;
		private string _title;
		private string _assemblyName;
		private ModuleInfo _parentModuleInfo;
		private string _smallImageName;
		private string _largeImageName;
		private bool _IsAccessAllowed;

        public const string Unavailable = "unavailable";

		/// <summary>
		/// Enabled starts true and IsAccessAllowed false. The empty-string defaults let
		/// AssemblyName fall back to the parent module until an assembly is set.
		/// </summary>
		public ActionInfo()
		{
			_enabled = true;
			_smallImageName = string.Empty;
			_largeImageName = string.Empty;
			_assemblyName = string.Empty;
			_title = string.Empty;
		}

		public string ActionID
		{
			get { return _actionID; }
			set { _actionID = value; }
		}

		public string ComponentType
		{
			get { return _componentType; }
			set { _componentType = value; }
		}

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                // The null test must come before ToLower, which would throw on null. A null title
                // is still stored but raises nothing. Example: "Unavailable" lowercases to the
                // constant, so no event fires.
                if (value != null && Unavailable != _title.ToLower())
                {
                    OnActionTitleChanged();
                }
            }
        }

		public string TargetMethodName
		{
			get { return _targetMethodName; }
			set { _targetMethodName = value; }
		}

        internal ModuleInfo ParentModuleInfo
		{
			get { return _parentModuleInfo; }
			set { _parentModuleInfo = value; }
		}

		public static ActionInfo CreateFromXmlNode(XmlNode xmlActionNode)
		{
			string actionID = XmlHelper.GetXmlAttribute(xmlActionNode, "id");
			string componentType = XmlHelper.GetXmlAttribute(xmlActionNode, "type");
			string targetMethodName = XmlHelper.GetXmlAttribute(xmlActionNode, "method");
			string smallImageName = XmlHelper.GetXmlAttribute(xmlActionNode, "smallImageName");
			string largeImageName = XmlHelper.GetXmlAttribute(xmlActionNode, "largeImageName");
			string assemblyName = XmlHelper.GetXmlAttribute(xmlActionNode, "assembly");

			// The initializer leaves Enabled, IsAccessAllowed and Title unset, so no events fire
			// here. A null assembly attribute would disable the parent fallback, because the
			// getter only tests for string.Empty.
			return new ActionInfo(){ActionID = actionID,
									   ComponentType = componentType,
									   TargetMethodName = targetMethodName,
									   SmallImageName = smallImageName,
									   LargeImageName = largeImageName,
									   AssemblyName = assemblyName};
		}

		public bool Enabled
		{
			get{ return _enabled; }
			set { _enabled = value;
				OnActionEnabledChanged();
 }
		}

		public bool IsAccessAllowed
		{
			get{ return _IsAccessAllowed; }
			set { _IsAccessAllowed = value;
				OnActionIsAccessAllowedChanged();
			}
		}

		public string AssemblyName
		{
			get
			{
				// Only an exact empty string triggers the fallback. Null is returned as is, as is
				// any value when no parent is set.
				if ((_assemblyName == string.Empty) && (ParentModuleInfo != null))
				{
					return ParentModuleInfo.AssemblyName;
				}
				else
				{
					return _assemblyName;
				}
			}
			set { _assemblyName = value; }
		}

		public string SmallImageName
		{
			get{ return _smallImageName;}
			set{ _smallImageName = value;}
		}

		public string LargeImageName
		{
			get{ return _largeImageName;}
			set{ _largeImageName = value;}
		}

		private void OnActionEnabledChanged()
		{
			if (ActionEnabledChanged != null)
				ActionEnabledChanged(this, new ActionEnabledChangedEventArgs(ActionID, Enabled));
		}

		private void OnActionIsAccessAllowedChanged()
		{
			if (ActionAllowedChanged != null)
				ActionAllowedChanged(this);
		}

        private void OnActionTitleChanged()
        {
            if (ActionTitleChanged != null)
                ActionTitleChanged(this, Title);
        }

        public event ActionEnabledChangedHandler ActionEnabledChanged;
        public event ActionAccesingChangedHandler ActionAllowedChanged;

        public event ActionTitleChangedHandler ActionTitleChanged;

	}

}
