// Part of the WAS server stand-in (stubs/WasServer): product features and offer-book categories
// (J83), on Database/26_products.sql:
//   DoProcess 707630A4 (102's ProductFeaturesManager): "ReadFeatures" answers the feature
//     categories, features and plan characteristics; "SaveFeatures" stores the rows the client
//     added, changed or deleted (new categories' temporary negative IDs are mapped for their
//     features) and answers the lists as stored; a name taken twice is refused as the viewer
//     reads it ("tab~name~message").
//   DoProcess 3A354524 (the same manager, the customer screen's marketing tab): "ReadFeatures"
//     answers the active feature categories and their active features for the request's customer,
//     each feature IsActive where the customer has it (pm_CustomerFeatures) and each category
//     IsSelected where the customer has one of its features; "SaveFeatures" keeps each sent
//     feature row's IsActive for its CustomerId.
//   IOfferBookCategory: the offer-book product categories (pm_ tables' neighbour ob_ProductCategory).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MelreVex.Wireless;
using ValnoLia.Modules.Contract.OfferBookCategory;
using ValnoLia.Modules.Contract.ProductFeatures;
using ValnoLia.Service.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Products
{
    public static class Features
    {
        [DoProcess("707630A4-AF8E-4979-ACB1-5EEE57C52961")]
        public static LowResponseMessage ProductFeatures(LowRequestMessage request)
        {
            ShellData.Session();
            if (request.RequestData != null && request.RequestData.DataSetName == "SaveFeatures")
                Save(request.RequestData);
            var answer = new ProductFeaturesSchema();
            ShellData.Fill(answer.ProductFeatureCategories, "SELECT ID, Name, ProductFinderOrder, IsActive FROM pm_FeatureCategories ORDER BY ID");
            ShellData.Fill(answer.ProductFeatures, "SELECT ID, CategoryID, Name, IsActive FROM pm_Features ORDER BY ID");
            ShellData.Fill(answer.PlanFeatures, "SELECT ID, Name, IsActive FROM pm_PlanFeatures ORDER BY ID");
            return ShellData.Answer(answer);
        }

        [DoProcess("3A354524-47A2-4BFE-9172-82D79834D578")]
        public static LowResponseMessage CustomerFeatures(LowRequestMessage request)
        {
            ShellData.Session();
            var data = request.RequestData;
            var answer = new CustomerProductFeaturesSchema();
            if (data.DataSetName == "SaveFeatures")
            {
                foreach (var row in data.Tables["CustomerProductFeaturesTable"].Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && !r.IsNull("CustomerId")))
                {
                    Database.Execute(row["IsActive"] is bool active && active
                            ? "INSERT IGNORE INTO pm_CustomerFeatures (CustomerID, FeatureID) VALUES (@Customer, @Feature)"
                            : "DELETE FROM pm_CustomerFeatures WHERE CustomerID = @Customer AND FeatureID = @Feature",
                        CommandType.Text, ShellData.Parameters("Customer", row["CustomerId"], "Feature", row["FeatureId"]));
                }
                return ShellData.Answer(answer);
            }
            var customer = data.Tables["CustomerTable"].Rows[0]["CustomerId"];
            ShellData.Fill(answer.FeatureCategories, "SELECT c.ID AS Id, c.Name, EXISTS (SELECT 1 FROM pm_Features f JOIN pm_CustomerFeatures cf ON cf.FeatureID = f.ID " +
                "WHERE f.CategoryID = c.ID AND f.IsActive = 1 AND cf.CustomerID = @Customer) AS IsSelected FROM pm_FeatureCategories c WHERE c.IsActive = 1 ORDER BY c.ProductFinderOrder, c.ID",
                "Customer", customer);
            ShellData.Fill(answer.CustomerProductFeaturesTable, "SELECT f.ID AS FeatureId, f.Name AS FeatureName, f.CategoryID AS CategoryId, cf.FeatureID IS NOT NULL AS IsActive, " +
                "@Customer AS CustomerId FROM pm_Features f JOIN pm_FeatureCategories c ON c.ID = f.CategoryID AND c.IsActive = 1 " +
                "LEFT JOIN pm_CustomerFeatures cf ON cf.FeatureID = f.ID AND cf.CustomerID = @Customer WHERE f.IsActive = 1 ORDER BY f.ID", "Customer", customer);
            return ShellData.Answer(answer);
        }

        static void Save(DataSet data)
        {
            var categories = new Dictionary<int, int>();
            Apply(data.Tables["ProductFeatureCategories"], 0, "pm_FeatureCategories", new[] { "Name", "ProductFinderOrder", "IsActive" }, categories, null);
            Apply(data.Tables["ProductFeatures"], 1, "pm_Features", new[] { "CategoryID", "Name", "IsActive" }, null, categories);
            Apply(data.Tables["PlanFeatures"], 2, "pm_PlanFeatures", new[] { "Name", "IsActive" }, null, null);
        }

        // One list's changes: deleted rows by their ID, changed rows by ID, new rows inserted
        // (their temporary IDs noted in newIds); CategoryID values are mapped through categories.
        static void Apply(DataTable table, int tab, string target, string[] columns, Dictionary<int, int> newIds, Dictionary<int, int> categories)
        {
            if (table == null)
                return;
            foreach (DataRow row in table.Rows.Cast<DataRow>().ToList())
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    Database.Execute("DELETE FROM " + target + " WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", row["ID", DataRowVersion.Original]));
                    continue;
                }
                if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
                    continue;
                var name = Convert.ToString(row["Name"]);
                var id = row.IsNull("ID") ? 0 : Convert.ToInt32(row["ID"]);
                if (Database.Fill("SELECT 1 FROM " + target + " WHERE Name = @Name AND ID <> @ID", CommandType.Text, ShellData.Parameters("Name", name, "ID", id)).Tables[0].Rows.Count > 0)
                    throw new WirelessException(tab + "~" + name + "~The name " + name + " is already used.");
                var values = ShellData.Parameters("ID", id);
                foreach (var column in columns)
                {
                    var value = table.Columns.Contains(column) ? row[column] : DBNull.Value;
                    if (column == "CategoryID" && value != DBNull.Value && categories.ContainsKey(Convert.ToInt32(value)))
                        value = categories[Convert.ToInt32(value)];
                    if (column == "IsActive" && value == DBNull.Value)
                        value = true;
                    values[column] = value == DBNull.Value ? null : value;
                }
                if (row.RowState == DataRowState.Modified && id > 0)
                {
                    Database.Execute("UPDATE " + target + " SET " + string.Join(", ", columns.Select(c => c + " = @" + c)) + " WHERE ID = @ID", CommandType.Text, values);
                    continue;
                }
                var newId = Convert.ToInt32(Database.Fill("INSERT INTO " + target + " (" + string.Join(", ", columns) + ") VALUES (" +
                    string.Join(", ", columns.Select(c => "@" + c)) + "); SELECT LAST_INSERT_ID()", CommandType.Text, values).Tables[0].Rows[0][0]);
                if (newIds != null)
                    newIds[id] = newId;
            }
        }
    }

    public class OfferBookCategory : IOfferBookCategory
    {
        const string Columns = "SELECT ID, CategoryCode, CategoryName, CategoryDescription FROM ob_ProductCategory ";

        public OfferBook_ProductCategorySchema GetData()
        {
            ShellData.Session();
            var answer = new OfferBook_ProductCategorySchema();
            ShellData.Fill(answer.ProductCategory, Columns + "ORDER BY ID");
            answer.AcceptChanges();
            return answer;
        }

        // "" when stored; otherwise the code or name that is empty or used twice.
        public string SaveData(OfferBook_ProductCategorySchema data)
        {
            ShellData.Session();
            var rows = data.ProductCategory.Rows.Cast<DataRow>().ToList();
            // The categories after the save: the client's rows kept, and the stored ones it didn't send.
            var sent = new HashSet<int>(rows.Select(r => r.RowState == DataRowState.Deleted ? r["ID", DataRowVersion.Original] : r["ID"])
                .Where(v => v != DBNull.Value).Select(Convert.ToInt32));
            var after = rows.Where(r => r.RowState != DataRowState.Deleted)
                .Select(r => Tuple.Create(Convert.ToString(r["CategoryCode"]).Trim(), Convert.ToString(r["CategoryName"]).Trim()))
                .Concat(Database.Fill(Columns, CommandType.Text).Tables[0].Rows.Cast<DataRow>().Where(r => !sent.Contains(Convert.ToInt32(r["ID"])))
                    .Select(r => Tuple.Create(Convert.ToString(r["CategoryCode"]), Convert.ToString(r["CategoryName"])))).ToList();
            if (after.Any(c => c.Item1.Length == 0 || c.Item2.Length == 0))
                return "Category code and name are required.";
            if (after.Select(c => c.Item1).Distinct().Count() < after.Count || after.Select(c => c.Item2).Distinct().Count() < after.Count)
                return "Category codes and names are used once only.";
            foreach (var row in rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    Database.Execute("DELETE FROM ob_ProductCategory WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", row["ID", DataRowVersion.Original]));
            }
            foreach (var row in rows)
            {
                var values = row.RowState == DataRowState.Deleted ? null : ShellData.Parameters("ID", row.IsNull("ID") ? 0 : row["ID"],
                    "Code", Convert.ToString(row["CategoryCode"]).Trim(), "Name", Convert.ToString(row["CategoryName"]).Trim(),
                    "Description", row.Table.Columns.Contains("CategoryDescription") ? row["CategoryDescription"] : null);
                if (row.RowState == DataRowState.Added)
                    Database.Execute("INSERT INTO ob_ProductCategory (CategoryCode, CategoryName, CategoryDescription) VALUES (@Code, @Name, @Description)", CommandType.Text, values);
                else if (row.RowState == DataRowState.Modified)
                    Database.Execute("UPDATE ob_ProductCategory SET CategoryCode = @Code, CategoryName = @Name, CategoryDescription = @Description WHERE ID = @ID", CommandType.Text, values);
            }
            return string.Empty;
        }

        // "False" when a product is filed under a category marked deleted.
        public string TryToDeleteData(OfferBook_ProductCategorySchema data)
        {
            ShellData.Session();
            foreach (DataRow row in data.ProductCategory.Rows)
            {
                if (row.RowState != DataRowState.Deleted)
                    continue;
                if (Database.Fill("SELECT 1 FROM ps_Products WHERE OfferBookCategoryID = @ID", CommandType.Text,
                        ShellData.Parameters("ID", row["ID", DataRowVersion.Original])).Tables[0].Rows.Count > 0)
                    return "False";
            }
            return "True";
        }

        public List<string> GetList()
        {
            ShellData.Session();
            return GetData().ProductCategory.Rows.Cast<DataRow>().Select(r => Convert.ToString(r["CategoryCode"])).ToList();
        }

        public int GetCategoryID(string categoryCode, string categoryName)
        {
            ShellData.Session();
            var rows = Database.Fill(Columns + "WHERE CategoryCode = @Code AND CategoryName = @Name", CommandType.Text,
                ShellData.Parameters("Code", categoryCode, "Name", categoryName)).Tables[0].Rows;
            return rows.Count == 0 ? 0 : Convert.ToInt32(rows[0]["ID"]);
        }

        public string GetCategoryName(int categoryID)
        {
            return Category(categoryID, "CategoryName");
        }

        public string GetCategoryCode(int categoryID)
        {
            return Category(categoryID, "CategoryCode");
        }

        static string Category(int id, string column)
        {
            ShellData.Session();
            var rows = Database.Fill(Columns + "WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", id)).Tables[0].Rows;
            return rows.Count == 0 ? null : Convert.ToString(rows[0][column]);
        }
    }
}
