/*
 * Pairs a status kind with its timestamp; being a struct, it is copied on every assignment.
 */
using System;

namespace EvbeLix.WebService
{
    public struct Status
    {
        public StatusType Type;
        public DateTime TimeStamp;

        public Status(StatusType Type, DateTime TimeStamp)
        {
            this.TimeStamp = TimeStamp;
            this.Type = Type;

        }
        /// <summary>
        /// Drops TimeStamp, giving only the kind name, e.g. "Billed".
        /// </summary>
        public override string ToString()
        {
            return this.Type.ToString();
        }
    }
}
