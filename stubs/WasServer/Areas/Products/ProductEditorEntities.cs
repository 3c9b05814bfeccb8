// Part of the WAS server stand-in (stubs/WasServer): the product editor's entity queries (J76;
// IBusiniessEntityService.GetItems and Save). "Depatments" the departments (ps_Departments),
// "Departments" the same with their tax settings, the one of the asked ID (the department editor
// opened on a department, J78) or all of the asked activity (the product editor),
// each department's categories asked under the department's ID or "dep" and the ID (ps_Categories),
// "StoreProduct" the product's all-stores prices (ps_Products: no store keeps its own price here),
// "ProductFeatures" the product's features (pm_ProductFeatures), "SuggestItem" its suggested items
// (ps_SuggestItems), "LocationInfo" its stores' reorder levels (ps_ReorderLevels), "Carriers" the
// active carriers (Carriers), "UPCAliases" its UPC aliases (ps_UPCAliases), "Vendors" its vendors
// (ps_Products_Vendors). "ProductSave" keeps the product's (a new one added with its system category and inventory type) names, UPC, cost, prices, category,
// manufacturer, tax and activity in ps_Products, its changed aliases and vendors, and answers the
// saved products.
using System;
using System.Collections;
using System.Data;
using System.Linq;
using BusinessBase;
using MelreVex.Business;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Service;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Products
{
    public static class ProductEditorEntities
    {
        [EntityQuery("Depatments")]
        public static ServiceMessage Departments(ServiceMessage query)
        {
            ShellData.Session();
            return ShellData.Entities("Depatments", typeof(Ps_DepartmentsItem), Database.Fill(
                "SELECT ID, DepartmentName, DepartmentFullName, quavonixID AS DepartmentReference, Active, IsGlobal, TaxCodes FROM ps_Departments " +
                "WHERE (@Active IS NULL OR Active = @Active) ORDER BY DepartmentName",
                CommandType.Text, ShellData.Parameters("Active", ((Entity)query.GetValue("Depatments")).GetValue("Active"))).Tables[0]);
        }

        // The editor saves its tax codes as the picker's list ("1,2,") and reads them back as a ';' list.
        [EntityQuery("Departments")]
        public static ServiceMessage TaxedDepartments(ServiceMessage query)
        {
            ShellData.Session();
            var asked = (Entity)query.GetValue("Departments");
            return ShellData.Entities("Departments", typeof(Ps_DepartmentsItem), Database.Fill(
                "SELECT ID, DepartmentName, DepartmentFullName, quavonixID AS DepartmentReference, Active, IsGlobal, IsTaxable, REPLACE(TaxCodes, ',', ';') AS TaxCodes FROM ps_Departments " +
                "WHERE (@ID = 0 OR ID = @ID) AND (@Active IS NULL OR Active = @Active) ORDER BY DepartmentName",
                CommandType.Text, ShellData.Parameters("ID", asked.GetValue("ID") ?? 0, "Active", asked.GetValue("Active"))).Tables[0]);
        }

        /// <summary>The categories of each department asked (the query's key is the department's ID, or "dep" and the ID).</summary>
        [EntityQuery("Ps_CategoriesItem")]
        public static ServiceMessage Categories(ServiceMessage query)
        {
            ShellData.Session();
            var answer = new ServiceMessage();
            foreach (DictionaryEntry asked in query)
            {
                var category = asked.Value as Ps_CategoriesItem;
                if (category == null) continue;
                var department = category.DepartmentCode.ForeignKeyID;
                var list = (FLCollection)ShellData.Entities("", typeof(Ps_CategoriesItem), Database.Fill(
                    "SELECT ID, CategoryName, 'Y' AS Active FROM ps_Categories WHERE DepartmentCode = @Department ORDER BY CategoryName",
                    CommandType.Text, ShellData.Parameters("Department", department)).Tables[0]).GetValue("");
                // Each category refers to the department asked about, which lists them.
                var parent = category.DepartmentCode.Parent as Ps_DepartmentsItem;
                foreach (Ps_CategoriesItem item in list)
                    item.FastSetValue("DepartmentCode", new ForeignKey(department, parent));
                parent?.Categories.Merge(list);
                answer.AddQuery((string)asked.Key, list);
            }
            return answer;
        }

        [EntityQuery("StoreProduct")]
        public static ServiceMessage StoreProduct(ServiceMessage query)
        {
            ShellData.Session();
            var product = ((Ps_Stores_ProductsItem)query.GetValue("StoreProduct")).Product.ForeignKeyID;
            var answer = ShellData.Entities("StoreProduct", typeof(Ps_Stores_ProductsItem), Database.Fill(
                "SELECT ID, ID AS ProductID, 0 AS StoreID, 'Y' AS Active, RetailSalePrice, MinSalePrice, 'All Stores' AS Store FROM ps_Products WHERE ID = @ID",
                CommandType.Text, ShellData.Parameters("ID", product)).Tables[0]);
            foreach (Ps_Stores_ProductsItem item in (FLCollection)answer.GetValue("StoreProduct"))
            {
                item.FastSetValue("StoreFK", new ForeignKey(0));
                item.FastSetValue("Product", new ForeignKey(product));
            }
            return answer;
        }

        /// <summary>The store row's carriers: every active carrier (Carriers), with no plan pricing kept.</summary>
        [EntityQuery("Carriers")]
        [EntityQuery("Ps_Stores_Product_CarrierItem")] // a phone's store row asks unnamed (ProductEditor.GetCarriersFor)
        public static ServiceMessage Carriers(ServiceMessage query)
        {
            ShellData.Session();
            var storeProduct = ((Ps_Stores_Product_CarrierItem)(query.GetValue("Carriers") ?? query.GetValue(""))).StoreProduct;
            var answer = ShellData.Entities("Carriers", typeof(Ps_Stores_Product_CarrierItem), Database.Fill(
                "SELECT ID, ID AS CarrierID, 'Y' AS Active FROM Carriers WHERE IsActive = 1 ORDER BY ID", CommandType.Text).Tables[0]);
            foreach (Ps_Stores_Product_CarrierItem item in (FLCollection)answer.GetValue("Carriers"))
            {
                item.FastSetValue("StoreProduct", new ForeignKey(storeProduct?.ForeignKeyID, storeProduct?.Parent));
                item.FastSetValue("Carrier", new ForeignKey(item.CarrierID));
            }
            return answer;
        }

        [EntityQuery("UPCAliases")]
        public static ServiceMessage Aliases(ServiceMessage query)
        {
            ShellData.Session();
            var product = ((ProductAlias)query.GetValue("UPCAliases")).Product.ForeignKeyID;
            var answer = ShellData.Entities("UPCAliases", typeof(ProductAlias), Database.Fill(
                "SELECT ID, ProductID, UPC FROM ps_UPCAliases WHERE ProductID = @ID ORDER BY ID", CommandType.Text, ShellData.Parameters("ID", product)).Tables[0]);
            foreach (Entity item in (FLCollection)answer.GetValue("UPCAliases"))
                item.FastSetValue("Product", new ForeignKey(product));
            return answer;
        }

        /// <summary>The product's vendors with their SKU and cost (ps_Products_Vendors), named from the address book.</summary>
        [EntityQuery("Vendors")]
        public static ServiceMessage Vendors(ServiceMessage query)
        {
            ShellData.Session();
            var product = ((ProductVendor)query.GetValue("Vendors")).ProductID.ForeignKeyID;
            var answer = ShellData.Entities("Vendors", typeof(ProductVendor), Database.Fill(
                "SELECT v.ID, v.VendorID, v.SKU, v.Cost, v.IsPrimary, b.ShortName AS VendorName FROM ps_Products_Vendors v LEFT JOIN BusinessAddressBook b ON b.BAN = v.VendorID " +
                "WHERE v.ProductID = @ID ORDER BY v.ID", CommandType.Text, ShellData.Parameters("ID", product)).Tables[0]);
            foreach (Entity item in (FLCollection)answer.GetValue("Vendors"))
                item.FastSetValue("ProductID", new ForeignKey(product));
            return answer;
        }

        [EntityQuery("SuggestItem")]
        public static ServiceMessage SuggestItems(ServiceMessage query)
        {
            ShellData.Session();
            return ShellData.Entities("SuggestItem", typeof(SuggestItem), Database.Fill(
                "SELECT s.SuggestProductID AS ID, s.ProductID, s.SuggestProductID AS SuggestItemID, p.ShortDescription AS Description, s.DiscWithPlan, s.DiscWithOutPlan, " +
                "s.MaxDiscWithPlan, s.MaxDiscWithOutPlan FROM ps_SuggestItems s JOIN ps_Products p ON p.ID = s.SuggestProductID WHERE s.ProductID = @ID ORDER BY p.ShortDescription",
                CommandType.Text, ShellData.Parameters("ID", ((SuggestItem)query.GetValue("SuggestItem")).ProductID)).Tables[0]);
        }

        [EntityQuery("LocationInfo")]
        public static ServiceMessage LocationInfo(ServiceMessage query)
        {
            ShellData.Session();
            var product = ((ProductInventoryLocation)query.GetValue("LocationInfo")).ProductID.ForeignKeyID;
            var answer = ShellData.Entities("LocationInfo", typeof(ProductInventoryLocation), Database.Fill(
                "SELECT StoreID AS ID, StoreID AS LocationID, SupplierID AS Supplier, IFNULL(MinQuantity, 0) AS MinQuantity, ReorderPoint, RestockLevel, SOSCalcType " +
                "FROM ps_ReorderLevels WHERE ProductID = @ID ORDER BY StoreID", CommandType.Text, ShellData.Parameters("ID", product)).Tables[0]);
            foreach (Entity item in (FLCollection)answer.GetValue("LocationInfo"))
                item.FastSetValue("ProductID", new ForeignKey(product));
            return answer;
        }

        [EntityQuery("ProductFeatures")]
        public static ServiceMessage ProductFeatures(ServiceMessage query)
        {
            ShellData.Session();
            // The plan option editor (J81) asks for the active features by a ProductFeature.
            if (query.GetValue("ProductFeatures") is ProductFeature feature)
                return ShellData.Entities("ProductFeatures", typeof(ProductFeature), Database.Fill("SELECT ID, ID AS LastVersionID, Name, ID AS `Index`, IsActive FROM pm_Features " +
                    "WHERE (@IsActive IS NULL OR IsActive = @IsActive) ORDER BY Name", CommandType.Text, ShellData.Parameters("IsActive", feature.GetValue("IsActive"))).Tables[0]);
            var product = ((ProductFeatures)query.GetValue("ProductFeatures")).ProductID.ForeignKeyID;
            var answer = ShellData.Entities("ProductFeatures", typeof(ProductFeatures), Database.Fill(
                "SELECT f.FeatureID AS ID, f.FeatureID, x.Name AS FeatureName, f.Rate, 1 AS IsChecked FROM pm_ProductFeatures f JOIN pm_Features x ON x.ID = f.FeatureID " +
                "WHERE f.ProductID = @ID ORDER BY f.FeatureID", CommandType.Text, ShellData.Parameters("ID", product)).Tables[0]);
            foreach (Entity item in (FLCollection)answer.GetValue("ProductFeatures"))
                item.FastSetValue("ProductID", new ForeignKey(product));
            return answer;
        }

        [EntityQuery("ProductSave")]
        public static ServiceMessage Save(ServiceMessage query)
        {
            ShellData.Session();
            var products = (FLCollection)query.GetValue("ProductSave");
            foreach (Ps_ProductsItem product in products)
            {
                object Value(string name) => product.GetValue(name);
                // A new product (no ID yet, as a new child row) is kept as a row of its own first: its ID is the one answered.
                if (product.ID <= 0)
                    product.FastSetValue("ID", Convert.ToInt32(Database.Fill("INSERT INTO ps_Products (ShortDescription, SystemCategory, InventoryType) VALUES ('', @SystemCategory, @InventoryType); SELECT LAST_INSERT_ID()",
                        CommandType.Text, ShellData.Parameters("SystemCategory", Value("SystemCategory") ?? 0, "InventoryType", Value("InventoryType") ?? 3)).Tables[0].Rows[0][0]));
                // The prices are the all-stores row's (StoreFK 0) the editor edits, the tax code the first of its tax codes.
                var all = product.StoresProduct.Cast<Entity>().FirstOrDefault(s => Equals((s.GetValue("StoreFK") as ForeignKey)?.ForeignKeyID, 0));
                object Price(string name) => all?.GetValue(name) is object price && !(price is DBNull) ? Convert.ToDecimal(price) : Value(name) ?? 0m;
                var taxes = ((string)Value("TaxIDs") ?? "").Split(new[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries);
                Database.Execute(
                    "UPDATE ps_Products SET ShortDescription = @ShortDescription, FullDescription = @FullDescription, UPC = @UPC, ProductCost = @Cost, RetailSalePrice = @RetailSalePrice, MinSalePrice = @MinSalePrice, " +
                    "Active = @Active, CategoryCode = @CategoryCode, ManufacturerCode = @ManufacturerCode, TaxCode = @TaxCode, IsTaxable = @IsTaxable WHERE ID = @ID",
                    CommandType.Text, ShellData.Parameters("ID", product.ID, "ShortDescription", Value("ShortDescription1") ?? Value("ShortDescription"),
                        "FullDescription", Value("FullDescription1") ?? Value("FullDescription"), "Cost", Value("Cost") ?? 0m, "UPC", Value("UPC"),
                        "RetailSalePrice", Price("RetailSalePrice"), "MinSalePrice", Price("MinSalePrice"), "Active", Value("Active") ?? "Y",
                        "CategoryCode", Value("CategoryCode"), "ManufacturerCode", Value("ManufacturerCode"), "TaxCode", taxes.Length > 0 ? int.Parse(taxes[0].Trim()) : Value("TaxCode"), "IsTaxable", Value("IsTaxable") ?? true));
                Children(product.UPCAliases, "DELETE FROM ps_UPCAliases WHERE ID = @ID", "INSERT INTO ps_UPCAliases (ProductID, UPC) VALUES (@ProductID, @UPC)",
                    "UPDATE ps_UPCAliases SET UPC = @UPC WHERE ID = @ID", alias => ShellData.Parameters("ID", alias.GetValue("ID"), "ProductID", product.ID, "UPC", alias.GetValue("UPC")));
                Children(product.Vendors, "DELETE FROM ps_Products_Vendors WHERE ID = @ID",
                    "INSERT INTO ps_Products_Vendors (ProductID, VendorID, SKU, Cost, IsPrimary) VALUES (@ProductID, @VendorID, @SKU, @Cost, @IsPrimary)",
                    "UPDATE ps_Products_Vendors SET VendorID = @VendorID, SKU = @SKU, Cost = @Cost, IsPrimary = @IsPrimary WHERE ID = @ID",
                    vendor => ShellData.Parameters("ID", vendor.GetValue("ID"), "ProductID", product.ID, "VendorID", vendor.GetValue("VendorID"), "SKU", vendor.GetValue("SKU"),
                        "Cost", vendor.GetValue("Cost") ?? 0m, "IsPrimary", vendor.GetValue("IsPrimary") ?? false));
            }
            products.AcceptChanges();
            var answer = new ServiceMessage();
            answer.AddQuery("ProductSave", products);
            return answer;
        }

        /// <summary>Keeps a product's changed child rows (its aliases, its vendors): deleted, new (no ID yet: the
        /// editor's blank line is typed in) or modified.</summary>
        static void Children(FLCollection rows, string delete, string insert, string update, Func<Entity, System.Collections.Generic.Dictionary<string, object>> parameters)
        {
            foreach (Entity row in (IEnumerable)rows.GetChanges() ?? new object[0])
                Database.Execute((row.ItemState & ItemStateEnum.Deleted) != 0 ? delete : row.GetValue("ID") is int id && id > 0 ? update : insert,
                    CommandType.Text, parameters(row));
        }
    }
}
