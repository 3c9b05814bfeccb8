/*
 * Public entry point for voiding documents. A null document returns false without calling the
 * service; otherwise the document's ID is forwarded and the facade's result is returned.
 */
using System;
using wscommon;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.Client.Common.VoidDocument;

namespace ValnoLia.Documents.Client.Common.VoidDocument
{
    public class VoidDocumentManager
    {
        public static bool VoidDocument(WirelessDocument document, int user, int lockID)
        {
            if (null == document)
                return false;
            return VoidDocument(document.ID, user, lockID);
        }

        public static bool VoidDocument(Guid documentID, int user, int lockID)
        {
            return VoidDocumentFacade.VoidDocument(documentID, user, lockID);
        }
    }
}
