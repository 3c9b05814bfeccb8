namespace MelreVex.Wireless.UIP.Locations
{
	using Infragistics.Win.UltraWinTree;

	public class DummyNode : UltraTreeNode
	{
		/// <summary>
		/// Created only through CreateDummyNode, and always with empty text.
		/// </summary>
		private DummyNode() : base(string.Empty)
		{
		}

		public static DummyNode CreateDummyNode()
		{
			return new DummyNode();
		}

		/// <summary>
		/// Any object that is a DummyNode compares equal. Null never does.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ( obj == null) 
				return false;

			if ( obj is DummyNode )
				return true;
			else
				return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

	}
}
