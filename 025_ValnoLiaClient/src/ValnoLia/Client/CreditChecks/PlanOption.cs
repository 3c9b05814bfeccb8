namespace ValnoLia.Client.CreditChecks
{
    /// <summary>A plan option (feature) of an activation.</summary>
    public class PlanOption
    {
        public PlanOption(int id, string code, string description, decimal monthlyFee)
        {
            ID = id;
            Code = code;
            Description = description;
            MonthlyFee = monthlyFee;
        }

        /// <summary>The service plan option's ID; -1 when the code is unknown to the system.</summary>
        public int ID { get; private set; }

        public string Code { get; private set; }

        public string Description { get; private set; }

        public decimal MonthlyFee { get; private set; }
    }
}
