/*
 * Serializable reconciliation states numbered 1 to 6; no member has zero, the default value.
 */
using System;

namespace ValnoLia.Contract.CommissionReconciliationManager
{
	[Serializable]
	public enum ReconciliationStatus
	{
        Running = 1,

        Ready = 2,

        Cancelling = 3,

        Cancelled = 4,

        Error = 5,

        Closed = 6,
	}
}
