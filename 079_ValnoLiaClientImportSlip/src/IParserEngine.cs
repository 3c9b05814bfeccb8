/*
 * Declares the contract a progress UI uses to run a parse, listen for stage and error events, and
 * request cancellation.
 */
using System;
using System.ComponentModel;

namespace ValnoLia.Client.ImportSlip
{
    #region interfaces

    public interface IParserEngine
    {
        #region methods

        void Parse();

        #endregion

        #region events

        event ProgressChangedEventHandler OnParseStage;

        event EventHandler<StringEventArgs> OnErrorOccured;

        bool CancellationPending { set; }

        #endregion
    }

    #endregion
}
