using System;

namespace BusinessBase
{
	/// <summary>
	/// The change state of an entity since it was loaded or last accepted. A flag set: callers
	/// test it with a bit mask (<c>(state &amp; ItemStateEnum.New) &gt; 0</c>).
	/// </summary>
	[Flags]
	public enum ItemStateEnum
	{
		/// <summary>Unchanged since it was loaded or last accepted.</summary>
		None = 0,
		/// <summary>Created on the client, not yet saved.</summary>
		New = 1,
		/// <summary>One of its values changed.</summary>
		Modified = 2,
		/// <summary>Marked for deletion; the delete travels with the next save.</summary>
		Deleted = 4
	}

	/// <summary>
	/// Named item states.
	/// </summary>
	public sealed class FLStates
	{
		private FLStates()
		{
		}

		/// <summary>
		/// An item with nothing to save.
		/// </summary>
		public const ItemStateEnum OK = ItemStateEnum.None;
	}
}
