/*
 * Checks the reconciliation form's inputs and adds an ErrorInfo, tied to the control at fault, for
 * each failed check.
 */
using System;
using System.Windows.Forms;

namespace ValnoLia.Client.CommissionReconciliationManager
{
    class ReconciliationErrorsCollection : ErrorsCollectionBase
    {
        public ReconciliationErrorsCollection(Control host) : base(host) { }

        #region Methods :

        public override void BuildCollection(Control host)
        {
            // The host must be a ReconciliationManagerForm; otherwise form is null and the first
            // field access throws.
            ReconciliationManagerForm form = host as ReconciliationManagerForm;

            // Only when both file boxes are empty is an error raised, so one input file is enough.
            if (string.IsNullOrEmpty(form.textXlsFilePath.Text) && string.IsNullOrEmpty(form.textUnclaimedFile.Text))
                Add(new ErrorInfo(form.textXlsFilePath, Properties.Resources.ErrorEmptyInputFiles));
            if (string.IsNullOrEmpty(form.textTemplateName.Text))
                Add(new ErrorInfo(form.textTemplateName, Properties.Resources.ErrorEmptyTemplate));

            // The early return keeps a reversed range from also getting the interval error.
            if (form.dateTimeFrom.DateTime > form.dateTimeTo.DateTime)
            {
                Add(new ErrorInfo(form.dateTimeFrom, Properties.Resources.ErrorWrongReconciliationFilterDates));
                return;
            }

            TimeSpan timeSpan = form.dateTimeTo.DateTime.Subtract(form.dateTimeFrom.DateTime);
            // Days counts whole days, so a span of 200 days and 23 hours passes, while 201 days
            // fails.
            if (timeSpan.Days > 200)
                Add(new ErrorInfo(form.dateTimeFrom, Properties.Resources.ErrorDatesInterval));
        }
        #endregion
    }

}
