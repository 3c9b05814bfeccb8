using System;

namespace MelreVex.Wireless.Client.Sales
{
	/// <summary>
	/// Creates a sales page instance.
	/// </summary>
	internal static class PageFactory
	{
		/// <summary>
		/// Creates a page as specified by the class type.
		/// </summary>
		/// <param name="type">Type of class to create derived from PageControlBase.</param>
		/// <returns></returns>
		internal static IPageControl CreatePage(Type type)
		{
			// Creates a page by reflection from a type derived from PageControlBase. Non-public
			// parameterless constructors are allowed.
			if (type == null)
				throw new ArgumentNullException();

			if (type.IsSubclassOf(typeof(PageControlBase)) == false)
				throw new ArgumentException("It must be derived from PageControlBase", "type");

			// Returns null when the type does not implement IPageControl.
			return Activator.CreateInstance(type, true) as IPageControl;
		}

	}
}
