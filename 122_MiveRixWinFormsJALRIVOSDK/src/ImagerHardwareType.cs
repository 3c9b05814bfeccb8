namespace MiveRix.WinForms.JALRIVO.SDK
{
    /// <summary>
    /// The USB variant of each model is one more than the serial variant, for example 50 and 51.
    /// </summary>
    public enum ImagerHardwareType
    {
        // LANLETIX imagers
        LANLETIX_UNKNOWN_IMAGER				        =    0,
        LANLETIX_DECODED_IMAGER_4080			        =   50,
        LANLETIX_DECODED_IMAGER_4080_USB		        =   51,
        LANLETIX_DECODED_IMAGER_5080VGA		        =  100,
        LANLETIX_DECODED_IMAGER_5080VGA_USB	        =  101,
        LANLETIX_DECODED_IMAGER_5080VGA_PSOC	        =  110,
        LANLETIX_DECODED_IMAGER_5080VGA_PSOC_USB     =  111,
        LANLETIX_DECODED_IMAGER_5080			        =  120,
        LANLETIX_DECODED_IMAGER_5080_USB		        =  121,
        LANLETIX_DECODED_IMAGER_5080_PSOC	        =  130,
        LANLETIX_DECODED_IMAGER_5080_PSOC_USB        =  131,
        JALRIVO_DECODED_MEGAPIXEL_IMAGER	        =  260,
        JALRIVO_DECODED_MEGAPIXEL_IMAGER_USB        =  261
    }
}
