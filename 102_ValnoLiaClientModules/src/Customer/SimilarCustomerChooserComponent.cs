/*
 * Opens a semi-modal chooser that lists existing customers similar to the given criteria, and
 * keeps the one the user picks. Open replaces null criteria with empty strings and stores them in
 * a new SimilarCustomerChooserDocument. It then looks up matching customers, merges them into the
 * document and shows the dialog. After an OK result, the chosen row is read back through Customer.
 * Exceptions go to WorkspaceCore.HandleException, and the call then returns Cancel.
 */
using System;
using System.Windows.Forms;

using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Components.Document;
using ValnoLia.Modules.Contract.Customer;

namespace ValnoLia.Client.Modules.Customer
{
	public class SimilarCustomerChooserComponent
	{
		/// <summary>
		/// Runs once, before the first instance is created, so the document-to-viewer mapping is
		/// registered before Open uses the factory.
		/// </summary>
		static SimilarCustomerChooserComponent()
		{
			ValnoLia.Documents.UI.Components.Document.RegularFormFactory.AddViewer(
				typeof(SimilarCustomerChooserDocument),
				typeof(SimilarCustomerChooserViewer));
		}

		SimilarCustomerSchema.CustomersRow _customer;

		public DialogResult Open(Form parentForm, string allowedStores, string lastName, string companyName,
			string primaryPhone, string email, string ssn, string accountType, string drvLicense, bool ignoreIfZero=true)
		{
			try
			{
				//  create the document...
				SimilarCustomerChooserDocument doc
					= RegularFormFactory.CreateDocument(typeof(SimilarCustomerChooserDocument))
											as SimilarCustomerChooserDocument;
				
				//  set the criteria
				lastName = (lastName == null) ? string.Empty : lastName;
				// These null checks keep SetRequest from throwing ArgumentNullException;
				// accountType is passed unchanged because SetRequest does not check it.
				companyName = (companyName == null) ? string.Empty : companyName;
				primaryPhone = (primaryPhone == null) ? string.Empty : primaryPhone;
				email = (email == null) ? string.Empty : email;
				ssn = (ssn == null) ? string.Empty : ssn;
				drvLicense = (drvLicense == null) ? string.Empty : drvLicense;

				doc.SetRequest(lastName, companyName, primaryPhone, email, ssn, accountType, drvLicense);

				//  get similar customers matching the criteria
				SimilarCustomerSchema result = SimilarCustomerManager.LookupCustomers(
					allowedStores, lastName, companyName, primaryPhone, email, ssn, accountType, drvLicense);
				
				// With zero rows and ignoreIfZero true, the dialog is never shown and the call
				// returns Ignore; with ignoreIfZero false, an empty chooser still opens.
				if ((result.Customers.Rows.Count == 0) && ignoreIfZero)
				{
					return DialogResult.Ignore;
				}

				//  merge and show the search results
				try
				{
					doc.Merge(result);
				}
				catch (Exception ex)
				{
					// A failed merge is reported but does not stop the call, so the dialog can
					// still open without the merged results.
					WorkspaceCore.HandleException(ex);
				}

				object obj = doc;
				DialogResult ret = RegularFormFactory.ShowSemiModalDialog(ref obj, parentForm);
				if (ret == DialogResult.OK)
				{
					// Only an OK result updates _customer; after any other result, Customer still
					// returns the row from an earlier Open, or null.
					_customer = doc.SelectedCustomer;
				}
				return ret;
			}
			catch (Exception ex)
			{
				WorkspaceCore.HandleException(ex);
				return DialogResult.Cancel;
			}
		}

		public SimilarCustomerSchema.CustomersRow Customer
		{
			get
			{
				return _customer;
			}
		}
	}
}
