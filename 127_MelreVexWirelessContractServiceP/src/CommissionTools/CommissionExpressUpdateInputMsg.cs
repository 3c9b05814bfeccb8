using System;

namespace MelreVex.Wireless.Contracts.CommissionTools
{
    /// <summary>
    /// The request of a commission express update: how the value is applied to every
    /// commission the filter selects.
    /// </summary>
    [Serializable]
    public class CommissionExpressUpdateInputMsg
    {
        /// <summary>
        /// How the value is applied; the update screen lists them with these numbers.
        /// </summary>
        public enum UpdateOperationType
        {
            Set = 0,
            Add = 1,
            Sub = 2,
        }

        public UpdateOperationType UpdateOperation;
        public CommissionExpressUpdateToolData Data;

        public CommissionExpressUpdateInputMsg()
        {
        }
    }
}
