/*
 * Registers OfferBookCategoryViewer as the viewer for OfferBookCategoryDocument when the type is
 * first used. Open then creates that document and shows it only if the user's permission for item
 * "M008F002" is anything other than None. Otherwise it disposes the new document and shows an
 * information message.
 */
using ValnoLia.Documents.UI.Components.Document;
using wscommon;
using System.Windows.Forms;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.Modules.OfferBookCategory
{
    public class OfferBookCategoryComponent
    {
        /// <summary>
        /// A static constructor runs before Open's first call, so the viewer is registered before
        /// CreateDocument needs it.
        /// </summary>
        static OfferBookCategoryComponent()
        {
            RegularFormFactory.AddViewer(typeof(OfferBookCategoryDocument), typeof(OfferBookCategoryViewer));
        }


        public void Open()
        {
            object frm = RegularFormFactory.CreateDocument(typeof(OfferBookCategoryDocument));
            if (WirelessClient.ApplicationClient.ItemPermission("M008F002") != Accessible.None) { RegularFormFactory.ShowForm(ref frm); }
            else
            {
                // A document created without permission is disposed here. The null check guards
                // the cast.
                if (frm != null) ((System.IDisposable)frm).Dispose();
                MessageBox.Show("You do not have permission for this action." ,WorkspaceCore.MessageBoxCaption ,MessageBoxButtons.OK,MessageBoxIcon.Information);
            }

        }
    }
}
