// Part of the WAS server stand-in (stubs/WasServer): the documents linked to a document (037
// LinkedDocumentsFacade, DoProcess 14D9307C; a receiving's viewer lists its bills from it): its
// children are the kept documents whose lines name it as their parent (ParentDocId in their data,
// Documents.cs), its parents those its own lines name. LinkedDocuments lists both (034
// LinkedDocumentsComponent shows them), ChildDocuments the children.
using System;
using System.Data;
using ValnoLia.Documents.Contract.SelectDocuments;
using ValnoLia.Service.Contract;
using WasServer.Services;
using WasServer.Sql;

namespace WasServer.Areas.Inventory
{
    public static class LinkedDocuments
    {
        [DoProcess("14D9307C-D82D-4129-9A8E-D69A0D05BFEB")]
        public static LowResponseMessage Linked(LowRequestMessage request)
        {
            var id = request.RequestData.Tables["OpenDocument"].Rows[0][0].ToString();
            var answer = new LinkedDocumentsSchema();
            ShellData.Fill(answer.LinkedDocuments,
                "SELECT d.ID AS DocHeaderId, IF(LOCATE(CONCAT('<ParentDocId>', d.ID, '</ParentDocId>'), s.Data) > 0, 'Parent', 'Child') AS Link, " +
                "t.FullName AS Document, d.DocumentNumber AS Number, ELT(d.DocumentStatusID, 'Draft', 'Open', 'Partially closed', 'Closed', 'Voided') AS Status, " +
                "d.CreatingDate AS Date, d.TotalAmount AS Total FROM inv_Documents s JOIN inv_Documents d ON d.ID <> s.ID AND " +
                "(LOCATE(CONCAT('<ParentDocId>', d.ID, '</ParentDocId>'), s.Data) > 0 OR LOCATE(CONCAT('<ParentDocId>', s.ID, '</ParentDocId>'), d.Data) > 0) " +
                "LEFT JOIN wc_DocumentType t ON t.ID = d.DocumentTypeID WHERE s.ID = @ID ORDER BY Link DESC, d.SavedTS", "ID", id);
            foreach (DataRow row in answer.LinkedDocuments.Select("Link = 'Child'"))
                answer.ChildDocuments.Rows.Add(row["DocHeaderId"]);
            return ShellData.Answer(answer);
        }
    }
}
