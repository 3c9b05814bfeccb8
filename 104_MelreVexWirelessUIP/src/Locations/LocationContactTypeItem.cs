/*
 * Holds a contact type's id and name; ToString returns the name so list controls display it.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	public class LocationContactTypeItem
	{
		public LocationContactTypeItem( int id, string name )
		{
			Identity = id;
			Name = name;
		}
        public int Identity { get; private set; }
        public string Name { get; private set; }
		
		public override string ToString()
		{
			return Name;
		}
	}
}
