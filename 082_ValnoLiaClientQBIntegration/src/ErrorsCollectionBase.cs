/*
 * A bindable list of ErrorInfo entries that BuildCollection fills from a host control during
 * construction. Subclasses must override BuildCollection, because the base version throws.
 * ShowAndHighlightErrors opens ErrorListForm modally over the parent.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValnoLia.Client.QBIntegration
{
	internal class ErrorsCollectionBase : BindingList<ErrorInfo>
	{
		public ErrorsCollectionBase(Control host)
		{
			if (host == null)
				throw new ArgumentNullException("Proper host must be provided!");

			// This is a virtual call, so an override runs before the subclass's own constructor
			// body.
			BuildCollection(host);
		}

		public bool HasErrors()
		{
			return Count > 0;
		}

		protected void AddError(Control control, string msg)
		{
			Add(new ErrorInfo(control.Name, msg));
		}

		public virtual void BuildCollection(Control host)
		{
			throw new NotImplementedException();
		}



		public void ShowAndHighlightErrors(Control parent)
		{
			using (Form form = new ErrorListForm(this)
			{
				MdiParent = null
			})
				form.ShowDialog(parent);
		}
	}
}
