/*
 * Event data for a completed sale, carrying one boolean status that is set in the constructor and
 * cannot change.
 */
using System;

namespace MelreVex.Wireless.Documents.Sales {
    public class CompleteSaleEventArgs : EventArgs {
        private readonly bool _status;

        public CompleteSaleEventArgs(bool status) {
            this._status = status;
        }

        public bool Status {
            get {
                return this._status;
            }
        }
    }
}
