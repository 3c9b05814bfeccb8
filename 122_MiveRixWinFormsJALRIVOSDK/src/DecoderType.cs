/*
 * Decoder scope, widening from 1D only (0) to 1D and 2D (2).
 */
namespace MiveRix.WinForms.JALRIVO.SDK
{
    public enum DecoderType
    {
       DT_1D_CODES_ONLY              =0,
       DT_1D_AND_PDF_CODES           =1,
       DT_1D_AND_2D_CODES            =2
    }
}
