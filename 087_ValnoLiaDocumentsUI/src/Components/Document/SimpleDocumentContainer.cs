using System;
using System.Collections.Generic;
using System.Reflection;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Documents.UI.Components.Document
{
	/// <summary>
	/// Container of a simple (dialog) document: it shows the viewer registered for the loaded
	/// document's type (AddViewer, as RegularFormFactory registers them).
	/// </summary>
	public class SimpleDocumentContainer : ContainerBase
	{
		private readonly Dictionary<Type, Type> allowedTypes = new Dictionary<Type, Type>();

		/// <summary>Registers the viewer type that shows documents of the given type.</summary>
		public void AddViewer(Type documentType, Type viewerType)
		{
			this.allowedTypes[documentType] = viewerType;
		}

		/// <summary>
		/// Creates the viewer registered for the loaded document's type; null when none is
		/// registered or it has no public parameterless constructor.
		/// </summary>
		public override ViewerBase CreateViewer(string lckStores)
		{
			try
			{
				Type viewerType;
				if (this.Document == null || !this.allowedTypes.TryGetValue(this.Document.GetType(), out viewerType))
					return null;
				ConstructorInfo ctor = viewerType.GetConstructor(BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
				if (ctor == null)
					return null;
				this.lockedStores = lckStores;
				return ctor.Invoke(new object[0]) as ViewerBase;
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
			return null;
		}
	}
}
