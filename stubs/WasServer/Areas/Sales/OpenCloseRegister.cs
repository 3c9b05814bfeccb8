// Part of the WAS server stand-in (stubs/WasServer): the register's drawer.
//   IOpenCloseRegister (096, 038's opening and closing screens): the opening document counts the
//     float the last closing left (else the register's default float); saving it records an OPEN
//     in sl_CashRegisterLog that begins the next batch; the closing document reconciles the open
//     batch's cash (sl_CashRegisterLog) and checks (sl_SalePayments); saving it records the CLOSE
//     (the cash and checks counted, the float left). A closed batch reopens (an OPEN of the same batch); a
//     closed batch's edit changes its closing (the CLOSE row's count, float, checks and notes, and
//     who edited it when).
//   DAC CashRegister.GetCashState: the register's state (1 open, 0 closed, -1 not set up).
// Tables and procedures in Database/20_sales.sql.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using ValnoLia.Contract.POSClosing;
using WasServer.Sql;

namespace WasServer.Areas.Sales
{
    public class OpenCloseRegister : IOpenCloseRegister
    {
        public OpenRegisterDocument GetOpeningDocument(PosInfo pos)
        {
            var floatLeft = Scalar("SELECT IFNULL((SELECT l.CashFloat FROM sl_CashRegisterLog l WHERE l.StoreID = @StoreID AND l.RegisterID = @Register " +
                                   "AND l.ActionType = 'CLOSE' ORDER BY l.ID DESC LIMIT 1), " +
                                   "(SELECT r.DefaultFloat FROM sl_RegisterList r WHERE r.StoreID = @StoreID AND r.CashRegister = @Register))", pos);
            var document = OpenRegisterFactory.CreateOpenRegisterDocument(floatLeft, pos);
            document.Pos.BatchId = Convert.ToString(Batch(pos) + 1, CultureInfo.InvariantCulture);
            // The cash row the screen's denomination count fills (the client's factory makes none).
            document.Reconciles.Add(CloseRegisterDocument.RecordTypeCash, floatLeft, "Cash", false, true);
            return document;
        }

        public List<string> SaveOpeningDocument(OpenRegisterDocument document)
        {
            var pos = document.Pos;
            if (State(pos) == 1)
                throw new InvalidOperationException("Cash register " + pos.PosID + " is already open.");
            if (State(pos) < 0)
                throw new InvalidOperationException("Cash register " + pos.PosID + " is not set up in the store.");
            var batch = Batch(pos) + 1;
            Log(pos, batch, "OPEN", document.Total, document.Notes);
            return new List<string>
            {
                string.Format(CultureInfo.InvariantCulture, "Cash register {0} is open (batch {1}) with {2:0.00}.", pos.PosID, batch, document.Total),
                Convert.ToString(pos.LocationID, CultureInfo.InvariantCulture)
            };
        }

        public CloseRegisterDocument GetClosingDocument(PosInfo pos)
        {
            var document = CloseRegisterFactory.CreateOpenRegisterDocument(pos);
            var batch = Batch(pos);
            var opened = Database.Fill("SELECT UserName, CreatedOn, CashAmount FROM sl_CashRegisterLog WHERE StoreID = @StoreID AND RegisterID = @Register " +
                                       "AND BatchId = @BatchId AND ActionType = 'OPEN'", CommandType.Text, Values(pos, batch)).Tables[0];
            if (opened.Rows.Count > 0)
            {
                document.PosOpened.CopyFrom(new PosInfo(pos.PosID, pos.LocationID, Convert.ToString(opened.Rows[0]["UserName"]), (DateTime)opened.Rows[0]["CreatedOn"]));
                document.FloatOpenning = Convert.ToDecimal(opened.Rows[0]["CashAmount"]);
            }
            document.BatchId = batch;
            document.Reconciles.Add(CloseRegisterDocument.RecordTypeCash, Scalar(SystemCount("CashAmount"), pos, batch), "Cash", false, true);
            document.Reconciles.Add(CloseRegisterDocument.RecordTypeCheck, Scalar(SystemCount("CheckAmount"), pos, batch), "Check", false, true);
            return document;
        }

        public string SaveClosingDocument(CloseRegisterDocument document)
        {
            var pos = document.PosClosing.PosID.Length > 0 ? document.PosClosing : document.PosOpened;
            if (State(pos) != 1)
                throw new InvalidOperationException("Cash register " + pos.PosID + " is not open.");
            // The cash and checks counted are the closing's; the float stays in the drawer for the next opening.
            Log(pos, Batch(pos), "CLOSE", document.CashCount, document.Notes, document.CashFloat, document.CheckDeposit);
            return string.Format(CultureInfo.InvariantCulture, "Cash register {0} is closed; deposit {1:0.00}.", pos.PosID, document.TotalDeposit);
        }

        public EditRegisterDocument GetClosedEditDocument(PosInfo pos)
        {
            var batch = Convert.ToInt32(pos.BatchId, CultureInfo.InvariantCulture);
            var rows = Database.Fill("SELECT ActionType, UserName, CreatedOn, CashAmount, CashFloat, CheckAmount, Notes FROM sl_CashRegisterLog WHERE StoreID = @StoreID " +
                                     "AND RegisterID = @Register AND BatchId = @BatchId AND ActionType IN ('OPEN', 'CLOSE') ORDER BY ID", CommandType.Text, Values(pos, batch)).Tables[0];
            var opened = rows.Select("ActionType = 'OPEN'");
            var closed = rows.Select("ActionType = 'CLOSE'");
            if (opened.Length == 0 || closed.Length == 0 || batch == Batch(pos) && State(pos) == 1)
                throw new InvalidOperationException("Batch " + batch + " of cash register " + pos.PosID + " is not closed.");
            var close = closed[closed.Length - 1];
            var document = CloseRegisterFactory.CreateOpenEditRegisterDocument(pos);
            document.PosOpened.CopyFrom(new PosInfo(pos.PosID, pos.LocationID, Convert.ToString(opened[0]["UserName"]), (DateTime)opened[0]["CreatedOn"]));
            document.PosClosing.CopyFrom(new PosInfo(pos.PosID, pos.LocationID, Convert.ToString(close["UserName"]), (DateTime)close["CreatedOn"]));
            document.BatchId = batch;
            document.Location = Convert.ToString(Database.Fill("SELECT Nick FROM stores WHERE ID = @StoreID", CommandType.Text, Values(pos, batch)).Tables[0].Rows[0][0]);
            document.Float = close["CashFloat"] is DBNull ? 0m : Convert.ToDecimal(close["CashFloat"]);
            document.Notes = Convert.ToString(close["Notes"]);
            document.Reconciles.Add(EditRegisterDocument.RecordTypeCash, Convert.ToDecimal(close["CashAmount"]), Scalar(SystemCount("CashAmount"), pos, batch), "Cash", true, false);
            document.Reconciles.Add(EditRegisterDocument.RecordTypeCheck, Convert.ToDecimal(close["CheckAmount"]), Scalar(SystemCount("CheckAmount"), pos, batch), "Check", true, false);
            return document;
        }

        public string SaveEditClosedDocument(EditRegisterDocument document)
        {
            var pos = document.PosClosing;
            var values = Values(pos, document.BatchId);
            values["CashAmount"] = document.CashCount;
            values["CashFloat"] = document.CashFloat;
            values["CheckAmount"] = document.CheckDeposit;
            values["Notes"] = document.Notes;
            values["ModifiedBy"] = document.EditedBy;
            Database.Execute("UPDATE sl_CashRegisterLog SET CashAmount = @CashAmount, CashFloat = @CashFloat, CheckAmount = @CheckAmount, Notes = @Notes, " +
                             "ModifiedBy = @ModifiedBy, ModifiedOn = NOW() WHERE ID = (SELECT * FROM " +
                             "(SELECT MAX(ID) FROM sl_CashRegisterLog WHERE StoreID = @StoreID AND RegisterID = @Register AND BatchId = @BatchId AND ActionType = 'CLOSE') c)",
                             CommandType.Text, values);
            return string.Format(CultureInfo.InvariantCulture, "Batch {0} of cash register {1} is updated by {2}; deposit {3:0.00}.", document.BatchId, pos.PosID,
                                 document.EditedBy, document.TotalDeposit);
        }

        // The last batch, closed, goes on: an OPEN of the same batch.
        public string SaveReopeningDocument(OpenRegisterDocument document)
        {
            var pos = document.Pos;
            var batch = Batch(pos);
            if (State(pos) != 0 || batch == 0)
                throw new InvalidOperationException("Cash register " + pos.PosID + " has no closed batch to reopen.");
            Log(pos, batch, "OPEN", 0m, document.Notes);
            return string.Format(CultureInfo.InvariantCulture, "Cash register {0} is reopened (batch {1}).", pos.PosID, batch);
        }

        // The batch's own movements (the closing's row keeps what the closing left).
        static string SystemCount(string column) => "SELECT IFNULL(SUM(" + column + "), 0) FROM sl_CashRegisterLog " +
            "WHERE StoreID = @StoreID AND RegisterID = @Register AND BatchId = @BatchId AND ActionType <> 'CLOSE'";

        [Dac("CashRegister.GetCashState")]
        public static object GetCashState(object param)
        {
            var query = (IDictionary)param;
            return State(new PosInfo(Convert.ToString(query["Register"]), Convert.ToInt32(query["StoreID"]), null));
        }

        static int State(PosInfo pos) => Convert.ToInt32(Database.Fill("SELECT sl_RegisterState(@StoreID, @Register)", CommandType.Text, Values(pos, 0)).Tables[0].Rows[0][0]);

        static int Batch(PosInfo pos) => Convert.ToInt32(Database.Fill("SELECT sl_RegisterBatch(@StoreID, @Register)", CommandType.Text, Values(pos, 0)).Tables[0].Rows[0][0]);

        static decimal Scalar(string sql, PosInfo pos, int batch = 0)
        {
            var value = Database.Fill(sql, CommandType.Text, Values(pos, batch)).Tables[0].Rows[0][0];
            return value is DBNull ? 0m : Convert.ToDecimal(value);
        }

        static void Log(PosInfo pos, int batch, string action, decimal cash, string notes, decimal? cashFloat = null, decimal check = 0m)
        {
            var values = Values(pos, batch);
            values["ActionType"] = action;
            values["CashAmount"] = cash;
            values["CashFloat"] = cashFloat;
            values["CheckAmount"] = check;
            values["UserName"] = pos.UserName;
            values["Notes"] = notes;
            Database.Execute("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName, Notes, CashFloat, CheckAmount) " +
                             "VALUES (@StoreID, @Register, @BatchId, @ActionType, @CashAmount, @UserName, @Notes, @CashFloat, @CheckAmount)", CommandType.Text, values);
        }

        static Dictionary<string, object> Values(PosInfo pos, int batch) => new Dictionary<string, object>
        {
            { "StoreID", pos.LocationID }, { "Register", pos.PosID }, { "BatchId", batch }
        };
    }
}
