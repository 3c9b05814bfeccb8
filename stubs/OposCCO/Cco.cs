// Stand-in for the OPOS common control objects' COM interop (not the original library): the
// interfaces of the line display, card reader, PIN pad and signature capture controls as the
// product calls them. The controls are COM classes that the product creates by CLSID; no class
// here implements them, so with no OPOS installed that creation fails and the product treats the
// device as absent. Method results are OPOS result codes (0 = success).

namespace OposCCO
{
    /// <summary>The members every OPOS control object has.</summary>
    public interface IOposCommon
    {
        int Open(string DeviceName);
        int Close();
        int ClaimDevice(int Timeout);
        int ReleaseDevice();
        bool Claimed { get; }
        bool DeviceEnabled { get; set; }
        bool DataEventEnabled { get; set; }
        int BinaryConversion { get; set; }
        int ServiceObjectVersion { get; }
        int State { get; }
        int ResultCode { get; }
        int ResultCodeExtended { get; }
        int ClearInput();
        int DirectIO(int Command, ref int pData, ref string pString);
    }
}

namespace OposLineDisplay_CCO
{
    public interface OPOSLineDisplay : OposCCO.IOposCommon
    {
        int ClearText();
        int DisplayText(string Data, int Attribute);
        int DisplayTextAt(int Row, int Column, string Data, int Attribute);
    }
}

namespace OposMSR_CCO
{
    public interface OPOSMSR : OposCCO.IOposCommon
    {
        bool DecodeData { get; set; }
        bool ParseDecodeData { get; set; }
        bool ParseDecodedData { get; set; }
        string Track1Data { get; }
        string Track2Data { get; }
        string Track3Data { get; }
        string ServiceCode { get; }
        int UpdateKey(string KeyValue, string KeyName);
    }
}

namespace OposPINPad_CCO
{
    public interface OPOSPINPad : OposCCO.IOposCommon
    {
        string AccountNumber { get; set; }
        string AdditionalSecurityInformation { get; }
        string EncryptedPIN { get; }
        int Prompt { get; set; }
        int PromptLanguage { get; set; }
        int BeginEFTTransaction(string PINPadSystem, int TransactionHost);
        int EnablePINEntry();
        int EndEFTTransaction(int CompletionCode);
    }
}

namespace OposSigCap_CCO
{
    public interface OPOSSigCap : OposCCO.IOposCommon
    {
        string PointArray { get; }
        string RawData { get; }
        int BeginCapture(string FormName);
        int EndCapture();
    }
}
