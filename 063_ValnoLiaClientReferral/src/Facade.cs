using System.Data;

namespace ValnoLia.Client.Referral
{
    /// <summary>
    /// The referral module's entry for the screens that reach it by name (the customer screen and
    /// the account manager): the referrals as a data set whose first table "referrals" holds ID
    /// and Name, keyed by ID, the server's "None" entry first.
    /// </summary>
    public class Facade
    {
        public DataSet GetReferrals()
        {
            DataTable table = new DataTable("referrals");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.PrimaryKey = new[] { table.Columns["ID"] };
            foreach (ValnoLia.Contract.Referral.Referral referral in Manager.ReadList().Referrals)
                table.Rows.Add(referral.Id, referral.Name);
            DataSet data = new DataSet();
            data.Tables.Add(table);
            return data;
        }

        /// <summary>
        /// The referrals the register and its tender offer, as GetReferrals gives them: the
        /// "None" entry first, so that index 0 is no referral chosen.
        /// </summary>
        public DataSet GetReferralsForTender()
        {
            return GetReferrals();
        }
    }
}
