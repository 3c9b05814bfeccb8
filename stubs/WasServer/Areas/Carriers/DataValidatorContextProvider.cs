// Part of the WAS server stand-in (stubs/WasServer): IDataValidatorContextProvider, a carrier's
// validation rules of ESNs, SIMs, phone numbers and PIN codes (the carriers window's data
// validation page, 052's CarrierContextProviderOperation), kept in CarrierValidations: the
// context is the carrier's identity; a rule sent without an identity is added, one with an
// identity replaced.
using System;
using System.Data;
using System.Linq;
using MelreVex.DataValidation.Carrier.Entities;
using MelreVex.DataValidation.Interfaces;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Carriers
{
    public class DataValidatorContextProvider : IDataValidatorContextProvider
    {
        /// <summary>The carrier's rules: (true, CarrierValidationEntity[] as object[]).</summary>
        public object GetContext(object cntxId)
        {
            ShellData.Session();
            var rules = Database.Fill("SELECT * FROM CarrierValidations WHERE CarrierID = @CarrierID ORDER BY ControlContext, ValidationContext",
                    CommandType.Text, ShellData.Parameters("CarrierID", Convert.ToInt32(cntxId))).Tables[0].Rows.Cast<DataRow>()
                .Select(r => (object)new CarrierValidationEntity(r["Identity"] is Guid g ? g : new Guid(Convert.ToString(r["Identity"])),
                    (CarrierControlContext)Convert.ToInt32(r["ControlContext"]), (CarrierValidationContext)Convert.ToInt32(r["ValidationContext"]),
                    Convert.ToString(r["ValidationData"])))
                .ToArray();
            return Tuple.Create(true, rules);
        }

        public bool ModifyContext(object cntxId, object[] data)
        {
            ShellData.Session();
            foreach (var rule in (data ?? new object[0]).OfType<CarrierValidationEntity>())
            {
                var identity = rule.Identity == Guid.Empty ? Guid.NewGuid() : rule.Identity;
                Database.Execute("REPLACE INTO CarrierValidations (Identity, CarrierID, ControlContext, ValidationContext, ValidationData) " +
                                 "VALUES (@Identity, @CarrierID, @ControlContext, @ValidationContext, @ValidationData)", CommandType.Text,
                    ShellData.Parameters("Identity", identity.ToString(), "CarrierID", Convert.ToInt32(cntxId), "ControlContext", (int)rule.ControlContext,
                        "ValidationContext", (int)rule.ValidationContext, "ValidationData", rule.ValidationData ?? ""));
            }
            return true;
        }

        /// <summary>Drops the carrier's rules of one field (valCntx: its CarrierControlContext).</summary>
        public bool DeleteContext(object cntxId, int valCntx)
        {
            ShellData.Session();
            Database.Execute("DELETE FROM CarrierValidations WHERE CarrierID = @CarrierID AND ControlContext = @ControlContext", CommandType.Text,
                ShellData.Parameters("CarrierID", Convert.ToInt32(cntxId), "ControlContext", valCntx));
            return true;
        }
    }
}
