using System;
using System.Xml;
using MelreVex.Configuration.Core.UIP;
using ValnoLia.Client.Opos;

namespace wireless.configuration.uip.Terminal
{
   /// <summary>
   /// The POS equipment registered on this terminal: the receipt printer chosen in the
   /// POSEquipmets settings and the pole display of the terminal's POSEquipment section. Create
   /// reads them again on every call, so a changed setting is seen by the next caller.
   /// </summary>
   public class RegisteredPOSEquipments
   {
      private const string NoneName = "None";

      private readonly POSPrinterCollection _printers = new POSPrinterCollection();

      /// <summary>
      /// The pole display model, e.g. "Partner CD7220"; "None" when no pole display is registered.
      /// </summary>
      public string _PoleDisplayModel = NoneName;

      /// <summary>
      /// The pole display port as configured, e.g. "COM3:"; "None" when no pole display is
      /// registered.
      /// </summary>
      public string _PoleDisplayPort = NoneName;

      /// <summary>
      /// Index 0 holds the registered receipt printer, or the shared "None" entry (empty PortInfo)
      /// when no printer is registered.
      /// </summary>
      public POSPrinterCollection Printers
      {
         get { return _printers; }
      }

      /// <summary>
      /// Reads the registered equipment: the receipt printer from POSEquipmets.Printer and
      /// POSEquipmets.PrinterPort with its port settings from the equipment document, and the
      /// pole display from the terminal file (NewDataSet/POSEquipment/PoleDisplay), falling back
      /// to the shared equipment document (POSEquipment/PoleDisplay).
      /// </summary>
      public static RegisteredPOSEquipments Create()
      {
         RegisteredPOSEquipments result = new RegisteredPOSEquipments();
         XmlDocument terminalDocument = LoadDocument(ConfigurationExplorerConfig.LocalFilePath);
         XmlDocument equipmentDocument = LoadDocument(PosEquipmentInfo.FilePath);

         string printerName = Convert.ToString(MelreVex.Wireless.Client.Config.GetConfigurationParameter("POSEquipmets.Printer"));
         if (!string.IsNullOrEmpty(printerName) && printerName != NoneName)
         {
            POSPrinterEquipment printer = new POSPrinterEquipment();
            printer.Name = printerName;
            printer.Port = Convert.ToString(MelreVex.Wireless.Client.Config.GetConfigurationParameter("POSEquipmets.PrinterPort"));
            // The terminal's own entry for the printer overrides the shared document's one.
            XmlNode printerNode = FindDevice(terminalDocument, "./NewDataSet/POSEquipment/ReceiptPrinters/ReceiptPrinter", printerName)
               ?? FindDevice(equipmentDocument, "./POSEquipment/ReceiptPrinters/ReceiptPrinter", printerName);
            printer.PortInfo = ChildText(printerNode, "PortInfo");
            result._printers[0] = printer;
         }

         XmlNode poleDisplayNode = SelectNode(terminalDocument, "./NewDataSet/POSEquipment/PoleDisplay")
            ?? SelectNode(equipmentDocument, "./POSEquipment/PoleDisplay");
         if (poleDisplayNode != null)
         {
            string model = ChildText(poleDisplayNode, "Name");
            if (model.Length > 0)
            {
               result._PoleDisplayModel = model;
               result._PoleDisplayPort = ChildText(poleDisplayNode, "Port");
            }
         }
         return result;
      }

      private static XmlDocument LoadDocument(string path)
      {
         try
         {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            return document;
         }
         catch (Exception)
         {
            // A missing or unreadable file registers nothing.
            return null;
         }
      }

      private static XmlNode SelectNode(XmlDocument document, string xpath)
      {
         return document == null ? null : document.SelectSingleNode(xpath);
      }

      /// <summary>
      /// The device element whose Name child equals deviceName exactly, or null.
      /// </summary>
      private static XmlNode FindDevice(XmlDocument document, string xpath, string deviceName)
      {
         if (document == null)
            return null;
         foreach (XmlNode node in document.SelectNodes(xpath))
         {
            if (ChildText(node, "Name") == deviceName)
               return node;
         }
         return null;
      }

      private static string ChildText(XmlNode node, string childName)
      {
         if (node == null)
            return string.Empty;
         foreach (XmlNode child in node.ChildNodes)
         {
            if (child.Name == childName)
               return child.InnerText;
         }
         return string.Empty;
      }
   }
}
