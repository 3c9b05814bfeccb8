/*
 * Carrier-to-brand entry; Brand holds text that is later parsed into the enum.
 */
namespace ValnoLia.Client.Branding.Models
{
    public class BrandMapping
    {
        public string CarrierName { get; set; }
        public string Brand { get; set; }
    }
}
