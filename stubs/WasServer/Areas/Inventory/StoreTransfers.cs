// Part of the WAS server stand-in (stubs/WasServer): what 077's store transfer (StoreTransferManager,
// StoreTransfer, J63) and its serial scanner (077 SerialInventoryScanner) ask before a transfer is
// kept: the stores ("Stores_infoItem", the stores table), the next transfer number
// ("StoreTransferNumber": one more than the highest kept; a number asked about is valid when no
// transfer has it), a product by its code ("Ps_ProductsItem", as the "Products" query finds it), a
// product's serial fields ("ProductSerialInfo", inv_ProductSerialInfo) and
// IStoreTransfer.CheckSerialInOtherStore (where a serial stands in inv_Stock). The transfer's save
// ("Save": the header, its new lines and kept lines' quantity and cost, with their new serials, into inv_StoreTransfers,
// inv_StoreTransferLines, inv_StoreTransferSerials), its reading back (the manager's "Search", the lines and serials by their
// header and line), the manager's Delete and UpdateStatusHeder keep and read them. A kept transfer's line
// or serial sent alone ("OutDet", "InDet": deleted, changed or new) is kept as the header's save keeps it. A
// sent serial may be deleted until the transfer's received lines hold it, a received one until the receiving
// store sends it on (CanDeleteSrialOUT/IN); the shipper types are read from inv_ShipperServiceTypes. Another
// "Save" is refused: its only other sender, 077's CFrmPOHistory, is opened by nothing.
using System;
using System.Collections;
using System.Data;
using BusinessBase;
using MelreVex.Business;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.StoreTransfer;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Service.Facade.Interfaces;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Inventory
{
    public static class StoreTransferEntities
    {
        [EntityQuery("Stores_infoItem")]
        public static ServiceMessage Stores(ServiceMessage query)
        {
            return Each(query, typeof(Stores_infoItem), asked => Database.Fill("SELECT ID, ID AS LastVersionID, Nick FROM stores WHERE active = 'Y' ORDER BY ID", CommandType.Text).Tables[0]);
        }

        [EntityQuery("StoreTransferNumber")]
        public static ServiceMessage Number(ServiceMessage query)
        {
            return Each(query, typeof(StoreTransferNumber), asked => Database.Fill(
                "SELECT CASE WHEN @Asked IS NULL OR @Asked = '' OR EXISTS (SELECT 1 FROM inv_StoreTransfers WHERE Document_number = @Asked) " +
                "THEN CAST(IFNULL(MAX(CAST(Document_number AS UNSIGNED)), 0) + 1 AS CHAR) ELSE @Asked END AS Next_Number, " +
                "NOT EXISTS (SELECT 1 FROM inv_StoreTransfers WHERE Document_number = @Asked) AS IsValid FROM inv_StoreTransfers", CommandType.Text,
                ShellData.Parameters("Asked", ((StoreTransferNumber)asked).Next_Number)).Tables[0]);
        }

        const string Headers = "SELECT t.ID, t.ID AS LastVersionID, t.Document_number, t.Title, t.StoreOut, t.StoreIn, o.Nick AS StoreOutName, i.Nick AS StoreInName, " +
            "t.DateOut, t.DateIn, t.Status, t.IsNeedConfirmation, t.ShipingCost, t.CreatedTS, t.CreatedUser, t.ModifiedTS, t.ModifiedUser " +
            "FROM inv_StoreTransfers t LEFT JOIN stores o ON o.ID = t.StoreOut LEFT JOIN stores i ON i.ID = t.StoreIn ";

        // The manager's search: each field it set narrows the list.
        [EntityQuery("StoreTransferHeader")]
        public static ServiceMessage Search(ServiceMessage query)
        {
            var answer = Each(query, typeof(StoreTransferHeader), asked =>
            {
                var header = (StoreTransferHeader)asked;
                // The manager's Delete sends the listed transfer marked deleted under this type.
                if ((header.ItemState & ItemStateEnum.Deleted) != 0)
                    Database.Execute("DELETE s, l, t FROM inv_StoreTransfers t LEFT JOIN inv_StoreTransferLines l ON l.HeaderID = t.ID " +
                        "LEFT JOIN inv_StoreTransferSerials s ON s.LineID = l.ID WHERE t.ID = @ID", CommandType.Text, ShellData.Parameters("ID", header.ID));
                return Database.Fill(Headers + "WHERE (@Number IS NULL OR t.Document_number LIKE CONCAT(@Number, '%')) AND (@Title IS NULL OR t.Title LIKE CONCAT('%', @Title, '%')) " +
                    "AND (@From IS NULL OR IFNULL(t.DateIn, t.DateOut) >= DATE(@From)) AND (@To IS NULL OR IFNULL(t.DateIn, t.DateOut) < DATE(@To) + INTERVAL 1 DAY) " +
                    "AND (@Status IS NULL OR t.Status = @Status) AND (@StoreOut IS NULL OR t.StoreOut = @StoreOut) AND (@StoreIn IS NULL OR t.StoreIn = @StoreIn) ORDER BY t.ID DESC",
                    CommandType.Text, ShellData.Parameters("Number", header.Document_number, "Title", header.Title, "From", header.DateIn as DateTime?, "To", header.DateIn_To as DateTime?,
                    "Status", header.GetValue("Status"), "StoreOut", header.StoreOut?.ForeignKeyID, "StoreIn", header.StoreIn?.ForeignKeyID)).Tables[0];
            });
            Keys(answer, "StoreOut", "StoreIn");
            return answer;
        }

        // A transfer's lines, sent ("OUT") or received ("IN"), by their header.
        [EntityQuery("StoreTransferOutDetails")]
        [EntityQuery("StoreTransferInDetails")]
        public static ServiceMessage Lines(ServiceMessage query)
        {
            // A line with its product is a kept transfer's line saved alone ("OutDet", "InDet"): it comes back as kept.
            var answer = Each(query, typeof(StoreTransferDetails), asked => Database.Fill(
                "SELECT l.ID, l.ID AS LastVersionID, l.HeaderID AS Header, l.ProductID AS Product, l.Quantity, l.Cost, p.ShortDescription " +
                "FROM inv_StoreTransferLines l LEFT JOIN ps_Products p ON p.ID = l.ProductID WHERE " + (((StoreTransferDetails)asked).Product != null
                ? "l.ID = @ID" : "l.HeaderID = @Header AND l.Direction = @Direction ORDER BY l.ID"), CommandType.Text, ShellData.Parameters("ID", ((StoreTransferDetails)asked).Product != null
                ? SaveLine((StoreTransferDetails)asked, asked is StoreTransferOutDetails ? "O" : "I", ((StoreTransferDetails)asked).Header?.ForeignKeyID) : null,
                "Header", ((StoreTransferDetails)asked).Header?.ForeignKeyID, "Direction", asked is StoreTransferOutDetails ? "O" : "I")).Tables[0]);
            Keys(answer, "Header", "Product");
            return answer;
        }

        // A line's serials, by their line.
        [EntityQuery("OutDetails_SerialStock")]
        [EntityQuery("InDetails_SerialStock")]
        public static ServiceMessage Serials(ServiceMessage query)
        {
            // A kept serial sent deleted ("OutDet", "InDet", as the screen removes it) is deleted; nothing comes back for it.
            var answer = Each(query, typeof(DetailsSerialStock), asked => (asked.ItemState & ItemStateEnum.Deleted) != 0
                ? Database.Fill("DELETE FROM inv_StoreTransferSerials WHERE ID = @ID; SELECT ID FROM inv_StoreTransferSerials WHERE ID = @ID", CommandType.Text,
                ShellData.Parameters("ID", ((DetailsSerialStock)asked).ID)).Tables[0] : Database.Fill(
                "SELECT ID, ID AS LastVersionID, LineID AS Detail, ProductID, Serial1, GuidID, GuidLinkedID, InventoryStatus FROM inv_StoreTransferSerials WHERE LineID = @Line ORDER BY ID",
                CommandType.Text, ShellData.Parameters("Line", ((DetailsSerialStock)asked).Detail.ForeignKeyID)).Tables[0]);
            Keys(answer, "Detail");
            return answer;
        }

        // The transfer's save: a new header is added with its lines and their serials, a changed one
        // stored with its new lines; each comes back as it is read.
        [EntityQuery("Save")]
        public static ServiceMessage Save(ServiceMessage query)
        {
            ShellData.Session();
            var saved = new FLCollection(typeof(StoreTransferHeader));
            foreach (Entity item in (FLCollection)query.GetValue("Save"))
            {
                var header = item as StoreTransferHeader;
                if (header == null)
                    throw new NotSupportedException("Only store transfers are saved as \"Save\" on this server.");
                var values = ShellData.Parameters("ID", header.ID, "Number", header.Document_number, "Title", header.Title, "StoreOut", header.StoreOut?.ForeignKeyID,
                    "StoreIn", header.StoreIn?.ForeignKeyID, "DateOut", header.DateOut as DateTime?, "DateIn", header.DateIn as DateTime?, "Status", header.Status,
                    "Confirm", header.IsNeedConfirmation, "Shiping", header.ShipingCost, "CreatedTS", header.CreatedTS as DateTime?, "CreatedUser", header.CreatedUser,
                    "ModifiedTS", header.ModifiedTS as DateTime?, "ModifiedUser", header.ModifiedUser);
                if ((header.ItemState & ItemStateEnum.New) != 0)
                    values["ID"] = Convert.ToInt32(Database.Fill("INSERT INTO inv_StoreTransfers (Document_number, Title, StoreOut, StoreIn, DateOut, DateIn, Status, IsNeedConfirmation, " +
                        "ShipingCost, CreatedTS, CreatedUser) VALUES (@Number, @Title, @StoreOut, @StoreIn, @DateOut, @DateIn, @Status, @Confirm, @Shiping, @CreatedTS, @CreatedUser); " +
                        "SELECT LAST_INSERT_ID()", CommandType.Text, values).Tables[0].Rows[0][0]);
                else
                    Database.Execute("UPDATE inv_StoreTransfers SET Title = @Title, DateOut = @DateOut, DateIn = @DateIn, Status = @Status, ShipingCost = @Shiping, " +
                        "ModifiedTS = @ModifiedTS, ModifiedUser = @ModifiedUser WHERE ID = @ID", CommandType.Text, values);
                AddLines(header.StoreOutDetails, "O", values["ID"]);
                AddLines(header.StoreInDetails, "I", values["ID"]);
                var read = new ServiceMessage();
                read.AddQuery("Read", ShellData.Entities("", typeof(StoreTransferHeader),
                    Database.Fill(Headers + "WHERE t.ID = @ID", CommandType.Text, values).Tables[0]).GetValue(""));
                Keys(read, "StoreOut", "StoreIn");
                foreach (Entity kept in (FLCollection)read.GetValue("Read"))
                    saved.Add(kept);
            }
            saved.AcceptChanges();
            var answer = new ServiceMessage();
            answer.AddQuery("Save", saved);
            return answer;
        }

        // The lines with a product (the grid's empty entry row has none) and their serials.
        static void AddLines(FLCollection lines, string direction, object headerId)
        {
            foreach (StoreTransferDetails line in lines)
                if (line.Product?.ForeignKeyID != null && !(line.Product.ForeignKeyID is DBNull))
                    SaveLine(line, direction, headerId);
        }

        // A line: a deleted one goes with its serials, a changed one keeps its quantity and cost, a new one is added;
        // its new serials are added. Its ID.
        static object SaveLine(StoreTransferDetails line, string direction, object headerId)
        {
            var values = ShellData.Parameters("ID", line.ID, "Header", headerId, "Direction", direction, "Product", line.Product.ForeignKeyID, "Quantity", line.Quantity, "Cost", line.Cost);
            if ((line.ItemState & ItemStateEnum.Deleted) != 0)
                Database.Execute("DELETE s, l FROM inv_StoreTransferLines l LEFT JOIN inv_StoreTransferSerials s ON s.LineID = l.ID WHERE l.ID = @ID", CommandType.Text, values);
            else if ((line.ItemState & ItemStateEnum.New) == 0)
                Database.Execute("UPDATE inv_StoreTransferLines SET Quantity = @Quantity, Cost = @Cost WHERE ID = @ID", CommandType.Text, values);
            else
                values["ID"] = Database.Fill("INSERT INTO inv_StoreTransferLines (HeaderID, Direction, ProductID, Quantity, Cost) VALUES (@Header, @Direction, @Product, @Quantity, @Cost); " +
                    "SELECT LAST_INSERT_ID()", CommandType.Text, values).Tables[0].Rows[0][0];
            if ((line.ItemState & ItemStateEnum.Deleted) == 0)
                foreach (DetailsSerialStock serial in line.Serials)
                    if ((serial.ItemState & ItemStateEnum.New) != 0)
                        Database.Execute("INSERT INTO inv_StoreTransferSerials (LineID, ProductID, Serial1, GuidID, GuidLinkedID, InventoryStatus) " +
                            "VALUES (@Line, @Product, @Serial, @Guid, @Linked, @Status)", CommandType.Text, ShellData.Parameters("Line", values["ID"], "Product", serial.ProductID,
                            "Serial", serial.Serial1, "Guid", serial.GuidID?.ToString(), "Linked", serial.GuidLinkedID?.ToString(), "Status", serial.InventoryStatus));
            return values["ID"];
        }

        // The named columns of every answered entity become keys (ForeignKey), as the client reads them.
        static void Keys(ServiceMessage answer, params string[] columns)
        {
            foreach (DictionaryEntry answered in answer)
                foreach (Entity entity in (FLCollection)answered.Value)
                    foreach (var column in columns)
                        entity.FastSetValue(column, entity.GetValue(column) == null ? null : new ForeignKey(entity.GetValue(column)));
        }

        [EntityQuery("Ps_ProductsItem")]
        public static ServiceMessage Product(ServiceMessage query)
        {
            var answer = new ServiceMessage();
            foreach (DictionaryEntry asked in query)
            {
                if (!(asked.Value is Ps_ProductsItem)) continue;
                var products = new ServiceMessage();
                products.AddQuery("Products", asked.Value);
                answer.AddQuery((string)asked.Key, Products.ProductEntities.Products(products).GetValue("Products"));
            }
            return answer;
        }

        [EntityQuery("ProductSerialInfo")]
        public static ServiceMessage SerialInfo(ServiceMessage query)
        {
            var answer = Each(query, typeof(ProductSerialInfo), asked => Database.Fill(
                "SELECT ID, SerialID, Number, Type, Label, Description, MinLength, MaxLength, IsUnique, IsRequired, IsPrimary, Active " +
                "FROM inv_ProductSerialInfo WHERE ProductID = @ProductID AND Active = 1 ORDER BY Number", CommandType.Text,
                ShellData.Parameters("ProductID", ((ProductSerialInfo)asked).ProductID.ForeignKeyID)).Tables[0]);
            // Each field refers to the product asked about.
            foreach (DictionaryEntry asked in query)
                if (asked.Value is ProductSerialInfo serial)
                    foreach (Entity field in (FLCollection)answer.GetValue((string)asked.Key))
                        field.FastSetValue("ProductID", new ForeignKey(serial.ProductID.ForeignKeyID));
            return answer;
        }

        // Each asked entity of the type (or of a type deriving from it) answered under its own name with the rows its query gives.
        static ServiceMessage Each(ServiceMessage query, Type type, Func<Entity, DataTable> rows)
        {
            ShellData.Session();
            var answer = new ServiceMessage();
            foreach (DictionaryEntry asked in query)
                if (type.IsInstanceOfType(asked.Value))
                    answer.AddQuery((string)asked.Key, ShellData.Entities("", asked.Value.GetType(), rows((Entity)asked.Value)).GetValue(""));
            return answer;
        }
    }

    public class StoreTransferService : IStoreTransfer
    {
        // 2 in the store, 4 in another store, 5 in none (IStoreTransfer's codes).
        public int CheckSerialInOtherStore(int storeId, int productId, string serial)
        {
            ShellData.Session();
            var stores = Database.Fill("SELECT StoreID FROM inv_Stock WHERE ProductID = @ProductID AND Serial = @Serial AND Quantity > 0", CommandType.Text,
                ShellData.Parameters("ProductID", productId, "Serial", serial)).Tables[0].Rows;
            if (stores.Count == 0) return 5;
            foreach (DataRow row in stores)
                if (Convert.ToInt32(row[0]) == storeId) return 2;
            return 4;
        }

        public void UpdateStatusHeder(int headerId, int status)
        {
            ShellData.Session();
            Database.Execute("UPDATE inv_StoreTransfers SET Status = @Status WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", headerId, "Status", status));
        }

        // A sent serial, while the transfer's received lines don't hold it.
        public bool CanDeleteSrialOUT(int serialStockId)
        {
            ShellData.Session();
            return Convert.ToBoolean(Database.Fill("SELECT NOT EXISTS (SELECT 1 FROM inv_StoreTransferSerials s JOIN inv_StoreTransferLines l ON l.ID = s.LineID " +
                "JOIN inv_StoreTransferLines r ON r.HeaderID = l.HeaderID AND r.Direction = 'I' JOIN inv_StoreTransferSerials x ON x.LineID = r.ID " +
                "AND x.ProductID = s.ProductID AND x.Serial1 = s.Serial1 WHERE s.ID = @ID)", CommandType.Text, ShellData.Parameters("ID", serialStockId)).Tables[0].Rows[0][0]);
        }

        // A received serial, while no later transfer sends it on from the receiving store.
        public bool CanDeleteSrialIN(int serialStockId)
        {
            ShellData.Session();
            return Convert.ToBoolean(Database.Fill("SELECT NOT EXISTS (SELECT 1 FROM inv_StoreTransferSerials s JOIN inv_StoreTransferLines l ON l.ID = s.LineID " +
                "JOIN inv_StoreTransfers t ON t.ID = l.HeaderID JOIN inv_StoreTransfers n ON n.StoreOut = t.StoreIn AND n.ID > t.ID " +
                "JOIN inv_StoreTransferLines nl ON nl.HeaderID = n.ID AND nl.Direction = 'O' JOIN inv_StoreTransferSerials ns ON ns.LineID = nl.ID " +
                "AND ns.ProductID = s.ProductID AND ns.Serial1 = s.Serial1 WHERE s.ID = @ID)", CommandType.Text, ShellData.Parameters("ID", serialStockId)).Tables[0].Rows[0][0]);
        }

        public System.Collections.Generic.List<global::Service.Facade.Interfaces.Contracts.ShipperTypes> GetShipperServiceTypeList()
        {
            ShellData.Session();
            var types = new System.Collections.Generic.List<global::Service.Facade.Interfaces.Contracts.ShipperTypes>();
            foreach (DataRow row in Database.Fill("SELECT ID, ShipperID, ShippingServiceType FROM inv_ShipperServiceTypes ORDER BY ID", CommandType.Text).Tables[0].Rows)
                types.Add(new global::Service.Facade.Interfaces.Contracts.ShipperTypes { Id = Convert.ToInt32(row["ID"]), ShipperId = Convert.ToInt32(row["ShipperID"]),
                    ShippingServiceType = (string)row["ShippingServiceType"] });
            return types;
        }
    }
}
