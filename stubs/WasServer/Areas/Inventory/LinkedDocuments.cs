// Part of the WAS server stand-in (stubs/WasServer): the documents linked to a document (037
// LinkedDocumentsFacade, DoProcess 14D9307C; a receiving's viewer lists its bills from it): its
// children are the kept documents whose lines name it as their parent (ParentDocId in their data,
// Documents.cs); no other links are kept here, so LinkedDocuments is answered empty.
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
            var children = Database.Fill("SELECT ID FROM inv_Documents WHERE ID <> @ID AND LOCATE(CONCAT('<ParentDocId>', @ID, '</ParentDocId>'), Data) > 0",
                CommandType.Text, ShellData.Parameters("ID", id)).Tables[0];
            foreach (DataRow row in children.Rows)
                answer.ChildDocuments.Rows.Add(new Guid(row["ID"].ToString()));
            return ShellData.Answer(answer);
        }
    }
}
