/*
 * Numbers each configuration group that the read, write and default calls take; ImageAcquisition
 * and ImageTransfer pass CI_IMAGE_ACQUISITION and CI_IMAGE_TRANSFER.
 */
namespace MiveRix.WinForms.JALRIVO.SDK
{
    public enum ConfigItem 
    {
        CI_BEEPER					    =    0,
        CI_TRIGGER					    =    1,
        CI_DECODER					    =    2,
        CI_POWER					    =    3,
        CI_VERSION					    =    4,
        CI_SYMBOLOGY				    =    5,
        CI_SERIAL_PORT				    =    6,
        CI_IMAGE_ACQUISITION		    =    7,
        CI_IMAGE_TRANSFER			    =    8,
        CI_SEQUENCE					    =    9,
        CI_ALL							=   10,
    }
}
