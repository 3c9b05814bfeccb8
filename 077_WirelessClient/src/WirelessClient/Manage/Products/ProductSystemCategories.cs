/*
 * Holds fixed product category codes (0 to 3) and display labels as static fields; the private
 * constructor means the class is never instantiated.
 */
namespace WirelessClient.Manage.Products
{
	public class ProductSystemCategories
	{
		private ProductSystemCategories()
		{
		}
		
		public static int None_Value = 0;
		public static int Cellphone_Value = 1;
		public static int SimCard_Value = 2; 
		public static int ePin_Value = 3; 
		public static string Regular_Text = "Regular";
		public static string Cellphone_Text = "Cell Phone";
		public static string SimCard_Text = "Sim Card";
		public static string ePin_Text ="ePin Card";
	}
}
