// Part of the WAS server stand-in (stubs/WasServer): IPhoneChooserService, the phone chooser's
// (084) search over the phones offered in it (pc_ChooserPhones beside their ps_Products rows,
// Database/21_customers.sql): by carrier (a row of no carrier is for every carrier), the highest
// price (-1: any), the manufacturers' and body styles' lists (ROOT/Manufacturer@ID, ROOT/BodyStyle@ID;
// empty: any); the features' list is not matched (no product-feature rows are kept). The sale price
// is the product's retail price: no pricing engine stands behind it. Images are the stored ones (none
// by default); the allowed plans are the carrier's active plans, terms and types. Each phone is priced
// for the plan, term and type asked for, or else for the carrier's first active plan and its default
// active contract term and type (the first active one when none is marked default).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using ValnoLia.Contract.PhoneChooser;
using WasServer.Services;

namespace WasServer.Areas.Customers
{
    public class PhoneChooserService : IPhoneChooserService
    {
        public PhoneChooserResultSchema Search(int StoreID, int? CarrierID, int? ServicePlanID, int? ContractTermID, int? ContractTypeID, decimal? MaxPrice, string BodyStyleXML, string ManufacturerXML, string FeatureXML)
        {
            var result = new PhoneChooserResultSchema();
            ShellData.Fill(result.PhoneChooserResult,
                "SELECT p.ID AS ProductID, p.ShortDescription, b.ShortName AS ManufacturerName, p.RetailSalePrice AS SalePrice, p.RetailSalePrice AS ProductEditorRetailPrice, " +
                "COALESCE(@ServicePlanID, (SELECT s.ID FROM ps_ServicePlans s WHERE s.CarrierID = COALESCE(@CarrierID, c.CarrierID) AND s.Active = 'Y' ORDER BY s.ID LIMIT 1)) AS ServicePlanID, " +
                "COALESCE(@TermID, (SELECT t.ID FROM CarrierContractTerms t WHERE t.CarrierID = COALESCE(@CarrierID, c.CarrierID) AND t.IsActive = 1 ORDER BY t.IsDefault DESC, t.ID LIMIT 1)) AS TermID, " +
                "COALESCE(@TypeID, (SELECT y.ID FROM CarrierContractTypes y WHERE y.CarrierID = COALESCE(@CarrierID, c.CarrierID) AND y.IsActive = 1 ORDER BY y.IsDefault DESC, y.ID LIMIT 1)) AS ContractTypeID " +
                "FROM pc_ChooserPhones c JOIN ps_Products p ON p.ID = c.ProductID LEFT JOIN BusinessAddressBook b ON b.BAN = c.ManufacturerBAN " +
                "WHERE p.Active = 'Y' AND (@CarrierID IS NULL OR c.CarrierID IS NULL OR c.CarrierID = @CarrierID) AND (@MaxPrice < 0 OR p.RetailSalePrice <= @MaxPrice) " +
                "AND (@Manufacturers = '' OR FIND_IN_SET(c.ManufacturerBAN, @Manufacturers)) AND (@BodyStyles = '' OR FIND_IN_SET(c.BodyStyleID, @BodyStyles)) ORDER BY p.ID",
                "CarrierID", (object)CarrierID ?? DBNull.Value, "ServicePlanID", (object)ServicePlanID ?? DBNull.Value,
                "TermID", (object)ContractTermID ?? DBNull.Value, "TypeID", (object)ContractTypeID ?? DBNull.Value, "MaxPrice", MaxPrice ?? -1m, "Manufacturers", Ids(ManufacturerXML), "BodyStyles", Ids(BodyStyleXML));
            result.AcceptChanges();
            return result;
        }

        public PhoneChooserResultSchema LoadPhoneImages(int StoreID, string ProductsXML)
        {
            var result = new PhoneChooserResultSchema();
            ShellData.Fill(result.PhoneImages, "SELECT c.ProductID, c.ProductImage, p.ShortDescription AS FullDescription FROM pc_ChooserPhones c " +
                "JOIN ps_Products p ON p.ID = c.ProductID WHERE FIND_IN_SET(c.ProductID, @Products)", "Products", Ids(ProductsXML));
            result.AcceptChanges();
            return result;
        }

        public ServicePlansSchema GetAllowServicePlan(int CarrierID)
        {
            var result = new ServicePlansSchema();
            ShellData.Fill(result.ServicePlans, "SELECT ID, ServicePlanName, MonthlyFee FROM ps_ServicePlans WHERE CarrierID = @CarrierID AND Active = 'Y' ORDER BY ID", "CarrierID", CarrierID);
            ShellData.Fill(result.ContractTerms, "SELECT ID, CAST(Term AS CHAR) AS Term FROM CarrierContractTerms WHERE CarrierID = @CarrierID AND IsActive = 1 ORDER BY ID", "CarrierID", CarrierID);
            ShellData.Fill(result.ContractTypes, "SELECT ID, Name FROM CarrierContractTypes WHERE CarrierID = @CarrierID AND IsActive = 1 ORDER BY ID", "CarrierID", CarrierID);
            ShellData.Fill(result.PlanOptions, "SELECT ID, ShortName, MonthlyFee FROM ps_ServicePlanOptions WHERE CarrierID = @CarrierID AND Active = 'Y' ORDER BY ID", "CarrierID", CarrierID);
            result.AcceptChanges();
            return result;
        }

        public decimal GetSalePrice(int StoreID, int CarrierID, int ProductID, int ServicePlanID, int ContractTermID, int ContractTypeID, decimal RetailPrice)
        {
            return RetailPrice;
        }

        // The ids of a ROOT list's elements, comma separated ('' for none).
        static string Ids(string xml)
        {
            if (string.IsNullOrEmpty(xml)) return string.Empty;
            return string.Join(",", XDocument.Parse(xml).Root.Elements().Select(e => (string)e.Attribute("ID")));
        }
    }
}
