using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	#region ErrorsCollectionBase class
	/// <summary>
	/// General collection models the errors in a BindingList.
	/// The list will be worked out with windows creation.
	/// All the validation works will run here without business support. 
	/// </summary>
	internal class ErrorsCollectionBase : BindingList<ErrorInfo>
	{
		#region Constructor

		/// <summary>
		/// Create a error collection.
		/// The list contains all errors for parent window.
		/// </summary>
		/// <param name="host">The host parent window</param>
		public ErrorsCollectionBase( Control host )
		{
			// The argument is passed as the exception's parameter name, so the text lands in
			// ParamName.
			if ( host == null ) throw new ArgumentNullException( "Proper host must be provided!" );

			// BuildCollection is virtual and runs from this base constructor, so an override
			// executes before the derived class's own constructor body and field initializers have
			// set its state.
			BuildCollection( host );
		}

		#endregion

		#region Added Error(s)

		public bool HasErrors()
		{
			return Count > 0;
		}
		/// <summary>
		/// Simple add an error.
		/// </summary>
		protected void AddError( Control control, string msg )
		{
			Add( new ErrorInfo( control, msg ) );
		}

		/// <summary>
		/// Add error with object and specified index.
		/// </summary>
		protected void AddError( Control control, string msg, object listobject, string key )
		{
			TableErrorInfo info = new TableErrorInfo();
			info.Control = control;
			info.Msg = msg;
			info.ListObject = listobject;
			info.CellIndex = key;
			Add( info ); 
		}

		#endregion

		#region Build Collection

		/// <summary>
		/// Build target window collection.
		/// Override to complete logic in derived classes.
		/// </summary>
		public virtual void BuildCollection( Control host )
		{
		}

		#endregion

		#region Show Errors

		public void ShowAndHighlightErrors( Control parent )
		{
			TemplateErrorListForm form = new TemplateErrorListForm( this );
			form.MdiParent = null;
			form.ShowDialog( parent );

			// The highlighter is created only after ShowDialog returns, so highlighting follows
			// the user's choice in the dialog.
			ErrorHighlighter highlighter = new ErrorHighlighter( parent );
			if ( form.SelectedError != null )
				highlighter.Highlight( form.SelectedError, true );
			else 
			{ 
				foreach ( ErrorInfo info in this )
					highlighter.Highlight( info, false );
				// The dialog returned with no selection, so every error is marked first and then
				// the first one is highlighted again with true. An empty collection throws here,
				// so callers should check HasErrors first.
				highlighter.Highlight( this[ 0 ], true );
			}
			form.Dispose();
		}
		#endregion
	}
	#endregion
}
