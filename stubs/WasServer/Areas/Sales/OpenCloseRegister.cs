// Part of the WAS server stand-in (stubs/WasServer): the register's drawer (issue 20).
//   IOpenCloseRegister (096, 038's opening and closing screens): the opening document counts the
//     float the last closing left (else the register's default float); saving it records an OPEN
//     in sl_CashRegisterLog that begins the next batch; the closing document reconciles the open
//     batch's cash (sl_CashRegisterLog) and checks (sl_SalePayments); saving it records the CLOSE.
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
            var floatLeft = Scalar("SELECT IFNULL((SELECT l.CashAmount FROM sl_CashRegisterLog l WHERE l.StoreID = @StoreID AND l.RegisterID = @Register " +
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
            document.Reconciles.Add(CloseRegisterDocument.RecordTypeCash, Scalar("SELECT IFNULL(SUM(CashAmount), 0) FROM sl_CashRegisterLog " +
                "WHERE StoreID = @StoreID AND RegisterID = @Register AND BatchId = @BatchId", pos, batch), "Cash", false, true);
            document.Reconciles.Add(CloseRegisterDocument.RecordTypeCheck, Scalar("SELECT IFNULL(SUM(CheckAmount), 0) FROM sl_CashRegisterLog " +
                "WHERE StoreID = @StoreID AND RegisterID = @Register AND BatchId = @BatchId", pos, batch), "Check", false, true);
            return document;
        }

        public string SaveClosingDocument(CloseRegisterDocument document)
        {
            var pos = document.PosClosing.PosID.Length > 0 ? document.PosClosing : document.PosOpened;
            if (State(pos) != 1)
                throw new InvalidOperationException("Cash register " + pos.PosID + " is not open.");
            // The float stays in the drawer for the next opening; the deposit leaves it.
            Log(pos, Batch(pos), "CLOSE", document.CashFloat, document.Notes);
            return string.Format(CultureInfo.InvariantCulture, "Cash register {0} is closed; deposit {1:0.00}.", pos.PosID, document.TotalDeposit);
        }

        public EditRegisterDocument GetClosedEditDocument(PosInfo pos) => throw new NotSupportedException();

        public string SaveEditClosedDocument(EditRegisterDocument document) => throw new NotSupportedException();

        public string SaveReopeningDocument(OpenRegisterDocument document) => throw new NotSupportedException();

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

        static void Log(PosInfo pos, int batch, string action, decimal cash, string notes)
        {
            var values = Values(pos, batch);
            values["ActionType"] = action;
            values["CashAmount"] = cash;
            values["UserName"] = pos.UserName;
            values["Notes"] = notes;
            Database.Execute("INSERT INTO sl_CashRegisterLog (StoreID, RegisterID, BatchId, ActionType, CashAmount, UserName, Notes) " +
                             "VALUES (@StoreID, @Register, @BatchId, @ActionType, @CashAmount, @UserName, @Notes)", CommandType.Text, values);
        }

        static Dictionary<string, object> Values(PosInfo pos, int batch) => new Dictionary<string, object>
        {
            { "StoreID", pos.LocationID }, { "Register", pos.PosID }, { "BatchId", batch }
        };
    }
}
