using System;

namespace wscommon
{
    /// <summary>
    /// How the server and the register treat an item sold through an external service (bill
    /// payment, repair, prepaid, ...); stored in the item's external service info (see
    /// ExternalServiceInfo). Single bits, combined with | and tested with &amp;; the upper-case and
    /// longer names are other names of the same bits.
    /// </summary>
    [Flags]
    public enum ServiceProductFlags
    {
        None = 0x0000,

        /// <summary>The service transaction may be rolled back when the sale is not completed.</summary>
        RollbackAllowed = 0x0001,

        /// <summary>The item is processed by the client (the register), not by the server.</summary>
        ProcessOnClientSide = 0x0002,

        /// <summary>The service transaction must never be rolled back.</summary>
        RollbackProhibited = 0x0004,

        /// <summary>The service transaction of the item has been voided.</summary>
        Void = 0x0008,

        /// <summary>The item cannot be voided.</summary>
        NotVoidable = 0x0010,

        /// <summary>The item may be returned.</summary>
        RETURNABLE = 0x0020,

        XPF_ROLLBACK = RollbackAllowed,
        PROCESS_ON_CLIENT_SIDE = ProcessOnClientSide,
        ProcessItemOnClient = ProcessOnClientSide
    }
}
