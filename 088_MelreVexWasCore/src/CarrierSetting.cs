/*
 * Plain data holder pairing a carrier reference number with its settings URL.
 */
namespace MelreVex.Was.Core
{
    public class CarrierSetting
    {
        public string ReferenceNumber { get; set; }

        public string Url { get; set; }
    }
}
