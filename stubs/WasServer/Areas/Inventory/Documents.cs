// Part of the WAS server stand-in (stubs/WasServer): the inventory documents' services of
// IServiceFacade.DoProcess (037's facades), on Database/22_inventory.sql:
//   work centers (F90BFDE7)        -> WorkCenterServiceSchema from the wc_* tables of the same names
//   draft counters (7F06697E)      -> DraftCounter: the user's drafts per document type of a process (0 for a type
//                                     without: the diagram keeps a count it is not sent)
//   document number (A339CC37)     -> the next number of the type (inv_DocumentNumbers)
//   create/update an order, return, stock maintenance, adjustment, store transfer or invoice
//                                  -> the document's data set kept in inv_Documents with its header (an update's
//                                     changed rows merged into the kept ones)
//   open (8CF8CCFE)                -> the document's data set as it was saved, with the row's status (and an invoicing
//                                     document's customer's name), its lines' parents' numbers and quantities
//   void (2111DD21)                -> the document's status becomes voided
//   document finder (D734B3DF)     -> CommonDocument rows of the documents the filter selects (its keyword in the number,
//                                     sides, title, tracking and reference numbers, memo or note), and the finder's grid rows
//   e-statuses (82F46170)          -> inv_EStatuses (ID, Name)
// A document is kept and read back as the client sent it, less its removed lines; a count's, an adjustment's, a receiving's, a stock maintenance's, a
// return shipment's and a store transfer's shipping and receiving post change the stores' stock (Counts.cs, Adjustments.cs,
// Receivings.cs, StockMaintenance.cs, ReturnShipments.cs, Transfers.cs), and a purchase order's approval's, receiving's and bill's,
// a store transfer's receiving's and an invoice's post moves its parents.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using MelreVex.Was.Core.Security;
using ValnoLia.Documents.Contract;
using ValnoLia.Documents.Contract.CreateDocument;
using ValnoLia.Documents.Contract.SelectDocuments;
using ValnoLia.Service.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Inventory
{
    public static class Documents
    {
        const int Voided = 5;

        [DoProcess("F90BFDE7-6729-45DA-BBF1-E1D811B4D182")]
        public static LowResponseMessage WorkCenters(LowRequestMessage request)
        {
            var schema = new WorkCenterServiceSchema();
            schema.EnforceConstraints = false;
            // The table names are the typed schema's own, never the caller's.
            foreach (DataTable table in schema.Tables)
                ShellData.Fill(table, "SELECT * FROM wc_" + table.TableName + (table.TableName == "DocumentType" ? " ORDER BY SortOrder, ID" : ""));
            return ShellData.Answer(schema);
        }

        [DoProcess("7F06697E-A82D-4C3A-9926-CCBC447A2CAF")]
        public static LowResponseMessage DraftCounters(LowRequestMessage request)
        {
            var process = request.RequestData.Tables["Process"].Rows[0];
            var answer = new DraftCounterSchema();
            ShellData.Fill(answer.DraftCounter,
                "SELECT t.ID AS ActionID, COUNT(d.ID) AS DraftCount FROM wc_DocumentType t " +
                "LEFT JOIN inv_Documents d ON d.DocumentTypeID = t.ID AND d.DocumentStatusID = 1 AND d.StoreID = @StoreCode AND d.CreatedUser = @UserVerID " +
                "WHERE t.ProcessID = @ProcessID GROUP BY t.ID",
                "ProcessID", process["ProcessID"], "StoreCode", process["StoreCode"], "UserVerID", process["UserVerID"]);
            return ShellData.Answer(answer);
        }

        [DoProcess("A339CC37-5622-4173-BB1E-529B01009E34")]
        public static LowResponseMessage DocumentNumber(LowRequestMessage request)
        {
            var type = Convert.ToInt32(request.RequestData.Tables["GetDocumentNumber"].Rows[0]["DocumentTypeID"]);
            var answer = new GetDocumentNumberSchema();
            answer.GetDocumentNumber.AddGetDocumentNumberRow(type, Next(type), string.Empty);
            return ShellData.Answer(answer);
        }

        /// <summary>The next number of a document type (inv_DocumentNumbers).</summary>
        internal static int Next(int type)
        {
            var parameters = ShellData.Parameters("DocumentTypeID", type);
            Database.Execute("INSERT INTO inv_DocumentNumbers (DocumentTypeID, Number) VALUES (@DocumentTypeID, 1) " +
                "ON DUPLICATE KEY UPDATE Number = Number + 1", CommandType.Text, parameters);
            return Convert.ToInt32(Database.Fill("SELECT Number FROM inv_DocumentNumbers WHERE DocumentTypeID = @DocumentTypeID", CommandType.Text, parameters).Tables[0].Rows[0][0]);
        }

        [DoProcess("688E1ECB-6DD7-43D5-BEA5-336BB7677139")] // create an order
        [DoProcess("C538B27A-B652-4984-8167-3E54817C9AA0")] // update an order
        [DoProcess("7D0EC737-492D-4838-ADC6-5BE3B15339AF")] // create a return
        [DoProcess("6B12D25E-6557-433C-A37E-4DD38358F967")] // update a return
        [DoProcess("2ECAA5B5-19F0-4976-9D99-9ACF0D3D6B02")] // create a stock maintenance
        [DoProcess("9889317A-8FB1-4E3C-A6A0-553A790DF42E")] // create an adjustment
        [DoProcess("0C38AD86-D312-4E0C-B75B-D50501217B1A")] // update an adjustment
        [DoProcess("0018A68C-23C5-421B-8858-3DE5E8573213")] // create a store transfer
        [DoProcess("3A82216F-52E9-420E-A0CC-B72E847C1C64")] // update a store transfer
        [DoProcess("F80499BF-182C-4C6E-9BD7-8E7C494BCD20")] // create an invoicing document
        [DoProcess("15D8E748-B6FC-471D-8334-FC81D268D2A0")] // update an invoicing document
        public static LowResponseMessage Save(LowRequestMessage request)
        {
            var document = request.RequestData;
            var header = Header(document);
            var session = ShellData.Session();
            // A kept document's save sends its header and only the lines and serials that changed (041 OnWriteXml of a
            // document that is not new): the kept rows it does not send stay with it.
            var kept = Database.Fill("SELECT Data, DocumentStatusID FROM inv_Documents WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", header["Id"].ToString())).Tables[0];
            var before = new DataSet();
            if (kept.Rows.Count > 0)
            {
                before.ReadXml(new StringReader((string)kept.Rows[0]["Data"]), XmlReadMode.ReadSchema);
                foreach (DataTable table in before.Tables)
                {
                    if (table.TableName == header.Table.TableName)
                        continue;
                    var sent = document.Tables.Contains(table.TableName) ? document.Tables[table.TableName] : document.Tables.Add(table.TableName);
                    var sentIds = new HashSet<string>(sent.Columns.Contains("Id") ? sent.Rows.Cast<DataRow>().Select(r => r["Id"].ToString()) : Enumerable.Empty<string>());
                    var none = sent.Rows.Count == 0;
                    foreach (DataColumn column in table.Columns)
                        if (!sent.Columns.Contains(column.ColumnName))
                            sent.Columns.Add(column.ColumnName, column.DataType);
                    foreach (DataRow row in table.Rows)
                        if (table.Columns.Contains("Id") ? !sentIds.Contains(row["Id"].ToString()) : none)
                            sent.ImportRow(row);
                }
            }
            // What the server adds to the header before the client reads it back (041 WirelessDocument.OnReadXml
            // reads them in this order): the sides' codes (the host's version ids are the codes; the editor checks
            // the store's permission by them), the quantities and amounts of the later steps (none: nothing posts
            // here) and the confirming user's name.
            foreach (var added in new[] { "SenderCode:SenderId", "ReceiverCode:ReceiverId", "BackTotalAmount:SubTotalAmount:0", "BackTotalQuantity:TotalQuantity:0", "ConfirmedByName:ConfirmedBy:" })
            {
                var parts = added.Split(':');
                if (header.Table.Columns.Contains(parts[0]) || !header.Table.Columns.Contains(parts[1]))
                    continue;
                var column = header.Table.Columns.Add(parts[0], typeof(string));
                column.SetOrdinal(header.Table.Columns[parts[1]].Ordinal + 1);
                foreach (DataRow row in header.Table.Rows)
                    row[column] = parts.Length > 2 ? parts[2] : row[parts[1]];
            }
            // The creator's name, which 041 reads after CreatedUser, from the users' table (a user's version id is its ID).
            if (header.Table.Columns.Contains("CreatedUser") && !header.Table.Columns.Contains("CreatedUserName"))
            {
                header.Table.Columns.Add("CreatedUserName", typeof(string)).SetOrdinal(header.Table.Columns["CreatedUser"].Ordinal + 1);
                foreach (DataRow row in header.Table.Rows)
                    row["CreatedUserName"] = Database.Fill("SELECT username FROM SYS_users WHERE ID = @ID", CommandType.Text,
                        ShellData.Parameters("ID", row["CreatedUser"].ToString())).Tables[0].Rows.Cast<DataRow>().Select(r => r[0].ToString()).FirstOrDefault() ?? "";
            }
            // A header's own fields its writer puts before the common ones (041 STShipping's QuickReceiving,
            // PurchaseOrderOrdering's EStatus) go after them: WirelessDocument.OnReadXml reads OperationType first,
            // and their own readers look for them anywhere (ReadToFollowing).
            if (header.Table.Columns.Contains("OperationType"))
                while (header.Table.Columns["OperationType"].Ordinal > 0)
                    header.Table.Columns[0].SetOrdinal(header.Table.Columns.Count - 1);
            // An adjustment's or count's header ends as its reader (041 InvAdjustmentDocument.OnReadXml) reads
            // a server's: Title, ReferenceNumber, Memo, LockID, Note, then the start time (UTC) as DopDt1.
            if (header.Table.Columns.Contains("StartDateTime") && !header.Table.Columns.Contains("DopDt1"))
            {
                header.Table.Columns.Add("DopDt1", typeof(string));
                foreach (DataRow row in header.Table.Rows)
                    row["DopDt1"] = row["StartDateTime"];
                foreach (var name in new[] { "Title", "ReferenceNumber", "Memo", "LockID", "Note", "DopDt1" })
                    if (header.Table.Columns.Contains(name))
                        header.Table.Columns[name].SetOrdinal(header.Table.Columns.Count - 1);
            }
            // A line ends as its reader (041 WirelessDetail/CommodityWirelessDetail.OnReadXml) reads a server's, in
            // this order, with what the server adds (nothing received or posted yet, a child's post moves BackQuantity below; the line's flags allowed).
            // (An invoicing document's lines, InvoicingDetails, a return's, ReturnDetails, a store transfer's, STDetails, and an adjustment's or count's, InvAdjustmentDetails, are commodity lines too.)
            foreach (var lines in document.Tables.Cast<DataTable>().Where(t => t.TableName == "CommodityDetails" || t.TableName == "InvoicingDetails" || t.TableName == "ReturnDetails" || t.TableName == "STDetails" || t.TableName == "InvAdjustmentDetails").ToList())
            {
                // A line's inventory type and category are its product's (the grids open the serial scanner for a serial product's line),
                // and so are its description and UPC, which the grids show.
                var fromProduct = new[] { "ShortDescription", "FullDescription", "UPC", "InventoryType", "SystemCategory" };
                foreach (var name in fromProduct)
                    if (!lines.Columns.Contains(name))
                        lines.Columns.Add(name, typeof(string));
                foreach (DataRow row in lines.Rows)
                    foreach (DataRow product in Database.Fill("SELECT ShortDescription, ShortDescription AS FullDescription, UPC, InventoryType, SystemCategory FROM ps_Products WHERE ID = @ID",
                        CommandType.Text, ShellData.Parameters("ID", row["ProductId"])).Tables[0].Rows)
                        foreach (var name in fromProduct)
                            if (row.IsNull(name))
                                row[name] = product[name];
                if (lines.TableName == "STDetails")
                    Transfers.Approved(lines);
                foreach (var name in new[] { "Id", "LastVersionID", "ProductId", "Quantity", "BackQuantity:0", "ItemStatusId", "ItemStatusName:", "DocumentHeaderId",
                    "ParentDocId", "ParentDocNumber", "ParentItemId", "Cost", "ExtendedCost", "RetailPrice:0", "MinPrice:0", "ReceivedQuantity:0",
                    "AllowDelete:true", "AllowEditCost:true", "AllowEditQuantity:true", "InventoryType:0", "SystemCategory:0" })
                {
                    var parts = name.Split(':');
                    if (!lines.Columns.Contains(parts[0]) && parts.Length == 1)
                        continue;
                    var column = lines.Columns.Contains(parts[0]) ? lines.Columns[parts[0]] : lines.Columns.Add(parts[0], typeof(string));
                    if (parts.Length > 1)
                        foreach (DataRow row in lines.Rows)
                            if (row.IsNull(column))
                                row[column] = parts[1];
                    column.SetOrdinal(lines.Columns.Count - 1);
                }
            }
            // An adjustment's or count's serial ends as its reader (041 SerialProduct.OnReadXml) reads a server's: its
            // id, its line's, the serials, the link, then its status as a number (the client writes the status's name).
            foreach (var serials in document.Tables.Cast<DataTable>().Where(t => t.TableName == "InvSerialProduct"))
            {
                var at = 0;
                foreach (var name in new[] { "Id", "CommodityDocumentDetailListId", "Serial1", "Serial2", "Serial3", "Serial4", "LinkRecordId", "ItemStatusId" })
                    if (serials.Columns.Contains(name))
                        serials.Columns[name].SetOrdinal(at++);
                // 041's DocumentStatus names, by their numbers.
                var statuses = new[] { "Unknown", "Draft", "Open", "PartialClosed", "Closed", "Voided", "OnHold", "Preview" };
                foreach (DataRow row in serials.Rows)
                    if (serials.Columns.Contains("ItemStatusId") && Array.IndexOf(statuses, row["ItemStatusId"].ToString()) >= 0)
                        row["ItemStatusId"] = Array.IndexOf(statuses, row["ItemStatusId"].ToString()).ToString();
            }
            // A removed line (3, 4: deleted, or of no quantity in a document not open) leaves the kept document with its serials (the rows
            // that name it), as the client reads every line it gets as a live one (041 WirelessDetail.OnReadXml); the stock steps below
            // read it from the document as sent.
            var stored = document.Copy();
            foreach (var lines in stored.Tables.Cast<DataTable>().Where(t => t.Columns.Contains("ProductId")))
                foreach (var line in lines.Rows.Cast<DataRow>().Except(KeptLines(lines)).ToList())
                {
                    foreach (var its in stored.Tables.Cast<DataTable>().Where(t => t.Columns.Contains("CommodityDocumentDetailListId")))
                        foreach (var serial in its.Rows.Cast<DataRow>().Where(s => s["CommodityDocumentDetailListId"].ToString() == line["Id"].ToString()).ToList())
                            its.Rows.Remove(serial);
                    lines.Rows.Remove(line);
                }
            var xml = new StringWriter();
            stored.WriteXml(xml, XmlWriteMode.WriteSchema);
            var values = new Dictionary<string, object>
            {
                { "ID", header["Id"].ToString() },
                { "SchemaName", document.DataSetName },
                { "Data", xml.ToString() },
                { "StoreID", session.LogonedDepartment },
            };
            // The header's columns by the names the client's documents write (041 WirelessDocument.OnWriteXml).
            foreach (var column in new[] { "DocumentTypeID:DocumentTypeId", "DocumentNumber:DocNumber", "DocumentStatusID:DocumentStatusId", "SenderID:SenderId", "SenderCode:SenderCode",
                "ReceiverID:ReceiverId", "ReceiverCode:ReceiverCode", "CreatedUser:CreatedUser", "CreatingDate:CreatingDateST", "TotalAmount:TotalAmount" })
            {
                var names = column.Split(':');
                values[names[0]] = header.Table.Columns.Contains(names[1]) && !header.IsNull(names[1]) ? header[names[1]] : null;
            }
            // A receiving writes its creating date as a short date of the client's culture (041 PurchaseOrderReceiving.OnWriteXml).
            if (values["CreatingDate"] is string written)
                values["CreatingDate"] = DateTime.Parse(written, new CultureInfo(WirelessUserIdentity.CurrentWirelessUserIdentity.CultureInfo));
            Database.Execute(
                "INSERT INTO inv_Documents (ID, DocumentTypeID, DocumentNumber, DocumentStatusID, SenderID, SenderCode, ReceiverID, ReceiverCode, CreatedUser, CreatingDate, TotalAmount, StoreID, SchemaName, Data, SavedTS) " +
                "VALUES (@ID, @DocumentTypeID, @DocumentNumber, COALESCE(@DocumentStatusID, 1), @SenderID, @SenderCode, @ReceiverID, @ReceiverCode, @CreatedUser, @CreatingDate, @TotalAmount, @StoreID, @SchemaName, @Data, NOW(3)) " +
                "ON DUPLICATE KEY UPDATE DocumentTypeID = VALUES(DocumentTypeID), DocumentNumber = VALUES(DocumentNumber), DocumentStatusID = VALUES(DocumentStatusID), " +
                "SenderID = VALUES(SenderID), SenderCode = VALUES(SenderCode), ReceiverID = VALUES(ReceiverID), ReceiverCode = VALUES(ReceiverCode), " +
                "TotalAmount = VALUES(TotalAmount), SchemaName = VALUES(SchemaName), Data = VALUES(Data), SavedTS = NOW(3)",
                CommandType.Text, values);
            // A count, receiving, adjustment, return shipment, stock maintenance or store transfer saved posted (2) or closed (4)
            // changes the stock: kept as neither before, by the whole document; kept posted or closed, by what it changed (Change).
            var posted = Value(header, "DocumentStatusId");
            var was = kept.Rows.Count > 0 && kept.Rows[0]["DocumentStatusID"] is int status && (status == 2 || status == 4);
            var once = (posted == 2 || posted == 4) && !was;
            var moved = was ? Change(document, before) : document;
            Counts.Posted(moved, header, session.LogonedDepartment);
            if (posted == 2 || posted == 4)
                switch (Value(header, "DocumentTypeId"))
                {
                    case 2: Receivings.Posted(moved, header); break;
                    case 5: Adjustments.Posted(moved, header, true); break;
                    case 6: Adjustments.Posted(moved, header, false); break;
                    case 10: ReturnShipments.Posted(moved, header); break;
                    case 17: StockMaintenance.Posted(moved, header); break;
                    case 22: Transfers.Posted(moved, header, true); break;
                    case 23: Transfers.Posted(moved, header, false); break;
                }
            // A purchase order's approval, receiving or bill, a store transfer's receiving, or an invoice (its sale orders'
            // lines copied with their parents, 034 InvoicingViewer's Select Parent Documents), posted moves its parents once:
            // each line's quantity is added to its parent line's BackQuantity (034 POGrid's Appr./Child/Bill Qty), and a parent
            // whose lines are all taken in full is closed (4), else partially closed (3), DocChooserForm offering open and
            // partially closed ones.
            var type = Value(header, "DocumentTypeId");
            var details = type == 23 ? "STDetails" : type == 25 ? "InvoicingDetails" : "CommodityDetails";
            if (once && (type >= 1 && type <= 3 || type == 23 || type == 25) && document.Tables.Contains(details))
                foreach (var lines in document.Tables[details].Rows.Cast<DataRow>().Where(l => l.Table.Columns.Contains("ParentDocId") && !l.IsNull("ParentDocId")).GroupBy(l => l["ParentDocId"].ToString()))
                {
                    var parent = new DataSet();
                    parent.ReadXml(new StringReader((string)Database.Fill("SELECT Data FROM inv_Documents WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", lines.Key)).Tables[0].Rows[0][0]), XmlReadMode.ReadSchema);
                    var its = parent.Tables[details].Rows.Cast<DataRow>().ToList();
                    foreach (var line in lines)
                        foreach (var row in its.Where(r => r["Id"].ToString() == line["ParentItemId"].ToString()))
                            row["BackQuantity"] = Value(row, "BackQuantity") + Value(line, "Quantity");
                    var data = new StringWriter();
                    parent.WriteXml(data, XmlWriteMode.WriteSchema);
                    Database.Execute("UPDATE inv_Documents SET DocumentStatusID = @Status, Data = @Data WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", lines.Key,
                        "Status", its.All(r => Value(r, "BackQuantity") >= Value(r, "Quantity")) ? 4 : 3, "Data", data.ToString()));
                }
            return ShellData.Answer(document);
        }

        // A document's lines that stay (not removed: operations 3, 4), and a line's serials that stay (not removed: 2, 5; with a serial).
        internal static IEnumerable<DataRow> KeptLines(DataTable lines) => lines.Rows.Cast<DataRow>().Where(l => Value(l, "OperationType") != 3 && Value(l, "OperationType") != 4);

        internal static DataRow[] KeptSerials(DataTable serials, DataRow line) => serials == null ? new DataRow[0] : serials.Rows.Cast<DataRow>()
            .Where(s => s["CommodityDocumentDetailListId"].ToString() == line["Id"].ToString() && Value(s, "OperationType") != 2 && Value(s, "OperationType") != 5
                && !string.IsNullOrEmpty(s["Serial1"].ToString())).ToArray();

        // A posted document saved again, against its kept one (before), as the stock steps read it: each line's quantity less the
        // kept line's (an added line's from none, a removed one's, 3 or 4, to none), with only the serials the kept line had not;
        // a line removed on both, one that changes neither its quantity nor its counted one, or whose kept serials gain none, is left out.
        static DataSet Change(DataSet document, DataSet before)
        {
            var change = document.Copy();
            var serials = change.Tables.Cast<DataTable>().FirstOrDefault(t => t.Columns.Contains("CommodityDocumentDetailListId"));
            foreach (var lines in change.Tables.Cast<DataTable>().Where(t => t != serials && t.Columns.Contains("ProductId") && t.Columns.Contains("Quantity") && before.Tables.Contains(t.TableName)))
                foreach (var line in lines.Rows.Cast<DataRow>().ToList())
                {
                    var stored = KeptLines(before.Tables[lines.TableName]).FirstOrDefault(l => l["Id"].ToString() == line["Id"].ToString());
                    var had = stored == null || serials == null ? new string[0] : KeptSerials(before.Tables[serials.TableName], stored).Select(s => s["Serial1"].ToString()).ToArray();
                    foreach (var serial in KeptSerials(serials, line).Where(s => had.Contains(s["Serial1"].ToString())))
                        serials.Rows.Remove(serial);
                    var stays = KeptLines(lines).Contains(line);
                    line["Quantity"] = (stays ? Value(line, "Quantity") : 0) - (stored == null ? 0 : Value(stored, "Quantity"));
                    if (lines.Columns.Contains("OperationType"))
                        line["OperationType"] = DBNull.Value;
                    if ((stored == null ? !stays : Value(line, "Quantity") == 0 && Value(line, "FactQuantity") == Value(stored, "FactQuantity")) || had.Length > 0 && KeptSerials(serials, line).Length == 0)
                        lines.Rows.Remove(line);
                }
            return change;
        }

        // A row's whole-number column, -1 where the row has none or it is empty.
        internal static int Value(DataRow row, string name) => row.Table.Columns.Contains(name) && !row.IsNull(name) ? Convert.ToInt32(row[name]) : -1;

        [DoProcess("8CF8CCFE-669A-4D72-8137-5A766B2515E9")]
        public static LowResponseMessage Open(LowRequestMessage request)
        {
            var id = request.RequestData.Tables["OpenDocument"].Rows[0][0].ToString();
            var rows = Database.Fill("SELECT SchemaName, Data, DocumentStatusID FROM inv_Documents WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", id)).Tables[0];
            if (rows.Rows.Count == 0)
                throw new InvalidOperationException("The document " + id + " does not exist.");
            var document = new DataSet();
            document.ReadXml(new StringReader((string)rows.Rows[0]["Data"]), XmlReadMode.ReadSchema);
            document.DataSetName = (string)rows.Rows[0]["SchemaName"];
            // Its status is the row's (a void changes only the row).
            var header = Header(document);
            header["DocumentStatusId"] = rows.Rows[0]["DocumentStatusID"];
            // An invoicing document's (24, 25) receiver is a customer, whose name its editor shows: 041 WirelessDocument.OnReadXml
            // reads ReceiverName after ReceiverCode, and the client does not write it.
            if (Value(header, "DocumentTypeId") == 24 || Value(header, "DocumentTypeId") == 25)
            {
                header.Table.Columns.Add("ReceiverName", typeof(string)).SetOrdinal(header.Table.Columns["ReceiverCode"].Ordinal + 1);
                header["ReceiverName"] = Database.Fill("SELECT IF(AccountType = 'P', CONCAT(LastName, ', ', FirstName), CompanyName) FROM customers WHERE CustomerID = @ID",
                    CommandType.Text, ShellData.Parameters("ID", header["ReceiverId"].ToString())).Tables[0].Rows.Cast<DataRow>().Select(r => r[0]).FirstOrDefault() ?? DBNull.Value;
            }
            // A line taken from a parent shows its parent's number and quantity (034 POGrid's Approval # and Approved Qty, STGrid's
            // Request #...), which the client fills only as it copies the parent and never writes: 041 WirelessDetail.OnReadXml reads
            // ParentDocNumber after ParentDocId, CommodityWirelessDetail's ParentQuantity after MinPrice.
            foreach (var lines in document.Tables.Cast<DataTable>().Where(t => t.Columns.Contains("ParentDocId") && t.Columns.Contains("MinPrice")))
            {
                foreach (var added in new[] { new[] { "ParentDocNumber", "ParentDocId" }, new[] { "ParentQuantity", "MinPrice" } })
                    if (!lines.Columns.Contains(added[0]))
                        lines.Columns.Add(added[0], typeof(string)).SetOrdinal(lines.Columns[added[1]].Ordinal + 1);
                foreach (DataRow line in lines.Rows)
                {
                    var parent = ParentLine(line);
                    if (parent != null)
                    {
                        line["ParentDocNumber"] = Header(parent.Table.DataSet)["DocNumber"];
                        line["ParentQuantity"] = parent["Quantity"];
                    }
                }
            }
            return ShellData.Answer(document);
        }

        // A line's parent line (ParentDocId, ParentItemId) in its kept document's data set, or null.
        internal static DataRow ParentLine(DataRow line)
        {
            if (!line.Table.Columns.Contains("ParentItemId") || line.IsNull("ParentItemId") || !line.Table.Columns.Contains("ParentDocId"))
                return null;
            var kept = Database.Fill("SELECT Data FROM inv_Documents WHERE ID = @ID", CommandType.Text, ShellData.Parameters("ID", line["ParentDocId"].ToString())).Tables[0];
            if (kept.Rows.Count == 0)
                return null;
            var parent = new DataSet();
            parent.ReadXml(new StringReader((string)kept.Rows[0]["Data"]), XmlReadMode.ReadSchema);
            return parent.Tables[line.Table.TableName]?.Rows.Cast<DataRow>().FirstOrDefault(l => l["Id"].ToString() == line["ParentItemId"].ToString());
        }

        [DoProcess("2111DD21-90B1-489B-B99D-08A9F378A4CA")]
        public static LowResponseMessage Void(LowRequestMessage request)
        {
            var row = request.RequestData.Tables["VoidDocument"].Rows[0];
            Database.Execute("UPDATE inv_Documents SET DocumentStatusID = @Voided, VoidedBy = @User, VoidedTS = NOW(3) WHERE ID = @ID", CommandType.Text,
                ShellData.Parameters("ID", row[0].ToString(), "User", row[1], "Voided", Voided));
            return ShellData.Answer(request.RequestData);
        }

        [DoProcess("D734B3DF-9D2A-493B-A43D-4F5A2B88A41F")]
        public static LowResponseMessage Find(LowRequestMessage request)
        {
            var filter = request.RequestData.Tables["DocumentFilter"].Rows[0];
            Func<string, object> value = name => filter.Table.Columns.Contains(name) && !filter.IsNull(name) ? filter[name] : null;
            var rows = Database.Fill(
                "SELECT d.ID, d.DocumentTypeID AS DocumentTypeId, t.FullName AS DocumentTypeName, d.DocumentNumber, d.DocumentStatusID, d.SenderID, d.ReceiverID, d.CreatingDate, d.TotalAmount, d.CreatedUser, " +
                // The sides' names: a vendor's on the vendor's side of its type, else a store's; the invoicing types' (24, 25) receiver is a customer.
                "IF(t.VendorIsSender, sb.ShortName, ss.Nick) AS SenderName, IF(t.VendorIsSender, rs.Nick, COALESCE(IF(cu.AccountType = 'P', CONCAT(cu.LastName, ', ', cu.FirstName), cu.CompanyName), rb.ShortName, rs.Nick)) AS ReceiverName, " +
                // The header's texts as the document was saved (the finder's keyword searches them with the number and the sides).
                "ExtractValue(d.Data, '//Title') AS Title, ExtractValue(d.Data, '//TrackingNumber') AS TrackingNumber, " +
                "CONCAT_WS(' ', ExtractValue(d.Data, '//ReferenceNumber'), ExtractValue(d.Data, '//Memo'), ExtractValue(d.Data, '//Note')) AS Texts " +
                "FROM inv_Documents d LEFT JOIN wc_DocumentType t ON t.ID = d.DocumentTypeID LEFT JOIN stores ss ON ss.ID = d.SenderID LEFT JOIN stores rs ON rs.ID = d.ReceiverID " +
                "LEFT JOIN customers cu ON cu.CustomerID = d.ReceiverID AND d.DocumentTypeID IN (24, 25) " +
                "LEFT JOIN BusinessAddressBook sb ON sb.BAN = d.SenderID LEFT JOIN BusinessAddressBook rb ON rb.BAN = d.ReceiverID WHERE (@DocumentType IS NULL OR LOCATE(CONCAT(',', d.DocumentTypeID, ','), @DocumentType) > 0) " +
                "AND (@Status IS NULL OR LOCATE(CONCAT(',', d.DocumentStatusID, ','), @Status) > 0) " +
                "AND (@SenderID IS NULL OR d.SenderID = @SenderID) AND (@ReceiverID IS NULL OR d.ReceiverID = @ReceiverID) " +
                "AND (@DocNumber IS NULL OR d.DocumentNumber = @DocNumber) AND (@CreatedBy IS NULL OR d.CreatedUser = @CreatedBy) " +
                "AND (@DateFrom IS NULL OR d.CreatingDate >= @DateFrom) AND (@DateTo IS NULL OR d.CreatingDate < DATE_ADD(@DateTo, INTERVAL 1 DAY)) " +
                "AND (@AmountFrom IS NULL OR d.TotalAmount >= @AmountFrom) AND (@AmountTo IS NULL OR d.TotalAmount <= @AmountTo) " +
                "HAVING @Keyword IS NULL OR CONCAT_WS(' ', d.DocumentNumber, SenderName, ReceiverName, Title, TrackingNumber, Texts) LIKE CONCAT('%', @Keyword, '%') " +
                "ORDER BY d.SavedTS DESC", CommandType.Text, ShellData.Parameters(
                "DocumentType", value("DocumentType"), "Status", value("Status"), "SenderID", value("SenderID"), "ReceiverID", value("ReceiverID"),
                "DocNumber", value("DocNumber"), "CreatedBy", value("CreatedBy"), "DateFrom", value("DateFrom"), "DateTo", value("DateTo"),
                "AmountFrom", value("TotalAmountFrom"), "AmountTo", value("TotalAmountTo"), "Keyword", value("Keyword"))).Tables[0];
            var answer = new CommonDocumentSchema();
            // The finder's grid (034 DocFinderForm) reads the answer's second table, by its columns' names.
            var found = answer.Tables.Add("FoundDocument");
            foreach (var column in new[] { "DocHeaderId:Guid", "DocumentTypeId:Int32", "DocumentTypeName:String", "DocNumber:String", "StatusId:Int32", "StatusName:String",
                "SenderID:Int32", "SenderCode:Int32", "ReceiverID:Int32", "ReceiverCode:Int32", "CreatingDate:String", "TotalAmount:Decimal", "TrackingNumber:String", "Title:String", "SenderName:String", "ReceiverName:String" })
                found.Columns.Add(column.Split(':')[0], Type.GetType("System." + column.Split(':')[1]));
            var statuses = new[] { "", "Draft", "Open", "Partially closed", "Closed", "Voided" };
            foreach (DataRow row in rows.Rows)
            {
                var status = Convert.ToInt32(row["DocumentStatusID"]);
                answer.CommonDocument.Rows.Add(row["DocumentTypeId"], row["DocumentNumber"], row["ID"]);
                found.Rows.Add(new Guid(row["ID"].ToString()), row["DocumentTypeId"], row["DocumentTypeName"], row["DocumentNumber"], status, status < statuses.Length ? statuses[status] : "",
                    row["SenderID"], row["SenderID"], row["ReceiverID"], row["ReceiverID"], row["CreatingDate"].ToString(), row["TotalAmount"], row["TrackingNumber"], row["Title"], row["SenderName"], row["ReceiverName"]);
            }
            return ShellData.Answer(answer);
        }

        [DoProcess("82F46170-433C-4108-9D53-E50690458B06")]
        public static LowResponseMessage EStatuses(LowRequestMessage request)
        {
            return ShellData.Answer(Database.Fill("SELECT ID, Name FROM inv_EStatuses ORDER BY ID", CommandType.Text, ShellData.Parameters()));
        }

        /// <summary>The document's header row: the row of the table that carries its Id and type.</summary>
        static DataRow Header(DataSet document)
        {
            foreach (DataTable table in document.Tables)
                if (table.Columns.Contains("Id") && table.Columns.Contains("DocumentTypeId") && table.Rows.Count > 0)
                    return table.Rows[0];
            throw new InvalidOperationException("The document " + document.DataSetName + " has no header.");
        }
    }
}
