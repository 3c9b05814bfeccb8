using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MelreVex.Wireless.UIP
{
	/// <summary>
	/// Display Setting for certane properties of InformationUnit
	/// </summary>
	[AttributeUsageAttribute(AttributeTargets.Property, AllowMultiple = false)]
	public class PropertyViewSettingsAttribute : Attribute
	{
		#region Construcotrs

		/// <summary>
		/// Construcotrs
		/// </summary>
		public PropertyViewSettingsAttribute()
		{
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets Sets Display Name of property
		/// </summary>
		public	string	DisplayName
		{
			set{_displayName = value;}
			get{return _displayName;}
		}
	
		/// <summary>
		/// Gets and Sets Width
		/// </summary>
		public	int		Width
		{
			set{_width = value;}
			get{return _width;}
		}
	
		/// <summary>
		/// Gets and Sets Read Only property
		/// </summary>
		public	bool	ReadOnly
		{
			set{_readOnly = value;}
			get{return _readOnly;}
		}

		/// <summary>
		/// Gets and Sens Permission Signature
		/// </summary>
		public string PermissionSignature
		{
			set{_permissionSignature = value;}
			get{return _permissionSignature;}
		}
		#endregion

		#region Attributes

		/// <summary>
		/// All settings keep their defaults until set: null names, zero width and editable.
		/// </summary>
		private	string	_displayName;
		private	int		_width;
		private	bool	_readOnly;
		private	string	_permissionSignature;

		#endregion
	}
}
