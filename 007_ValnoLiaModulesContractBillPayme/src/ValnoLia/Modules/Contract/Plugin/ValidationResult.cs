using System.Data;

namespace ValnoLia.Modules.Contract.Plugin
{
    /// <summary>
    /// What a plugin answers on the lines chosen for a return: whether the return keeps to the
    /// service's policies, and which lines it recommends returning instead.
    /// </summary>
    public class ValidationResult
    {
        public ValidationResult()
        {
            ValidationSucceeded = true;
            RecommenedSelection = new DataRow[0];
        }

        public bool ValidationSucceeded { get; set; }

        /// <summary>The lines are returned together as one bundled return.</summary>
        public bool CreateBundledReturn { get; set; }

        /// <summary>The client selects the recommended lines in place of the chosen ones.</summary>
        public bool ClientShouldUseRecommenedSelection { get; set; }

        /// <summary>The recommended lines (ReturnedProducts rows of WSSale).</summary>
        public DataRow[] RecommenedSelection { get; set; }
    }
}
