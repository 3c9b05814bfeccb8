/*
 * Shows the template editor non-modally but blocks the caller until it closes, returning the same
 * template on OK and null otherwise.
 */
using System.Threading;
using ValnoLia.Contract.CommissionReconciliationManager;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	internal class TemplateEditorComponent
	{
		public static Template OpenTemplateEditor( Template template )
		{
			TemplateEditorForm form = new TemplateEditorForm( template );
			form.Show();
			// Pumps messages every 100 ms so the form stays responsive until its handle is
			// destroyed.
			do
			{
				Thread.Sleep( 100 );
				System.Windows.Forms.Application.DoEvents();
			}
			while ( form.IsHandleCreated );
			if ( form.DialogResult != System.Windows.Forms.DialogResult.OK ) return null;

			return template;
		}
	}
}
