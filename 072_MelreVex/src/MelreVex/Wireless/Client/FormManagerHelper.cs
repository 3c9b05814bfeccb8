/*
 * Closes or inspects the main window's MDI children and the modal dialogs owned by a form.
 * CloseForms(false) first asks each IWirelessForm child to agree through TryCloseForm, and only if
 * all agree does it call itself with true. The forced pass closes modal dialogs owned by the main
 * form through CloseAllModalForm and then closes each child. CloseAllModalForm and HasModalForm
 * walk the OwnedForms tree depth first with the same filters.
 */
using System;
using System.Windows.Forms;

namespace MelreVex.Wireless.Client
{
    public sealed class FormManagerHelper
    {
        private FormManagerHelper()
        {
        }

        public static bool CloseForms(bool forceClose)
        {
            // The child list is taken once before closing, so forms closed during the loop stay in
            // the array.
            Form[] forms = WirelessClient.ApplicationClient.ApplicationMainForm.MdiChildren;
            bool success = true;
            if (forceClose == true)
            {
                FormManagerHelper.CloseAllModalForm(WirelessClient.ApplicationClient.ApplicationMainForm);
                for (int i = 0; i < forms.Length; i++)
                {
                    IWirelessForm wf = forms[i] as IWirelessForm;
                    if (wf == null)
                    {
                        // A child that is not an IWirelessForm is closed directly; any exception
                        // is logged and the loop moves on to the next child.
                        try
                        {
                            forms[i].Close();
                        }
                        catch (Exception e)
                        {
                            WirelessClient.ApplicationClient.WriteExceptionToLog(e);
                        }
                    }
                    else
                    {
                        wf.CloseForm(forceClose);
                    }
                }
            }
            else
            {
                success = true;
                // Only IWirelessForm children vote, and the others are closed in the forced pass
                // without being asked. The first refusal stops the loop and returns false, with
                // nothing closed by this method.
                for (int i = 0; i < forms.Length; i++)
                {
                    IWirelessForm wf = forms[i] as IWirelessForm;
                    if (wf != null)
                    {
                        success = success & wf.TryCloseForm();
                        if (success == false)
                        {
                            break;
                        }
                    }
                }
                if (success == true)
                {
                    // The forced pass reads MdiChildren again and closes modal dialogs first.
                    FormManagerHelper.CloseForms(true);
                }
            }
            return success;
        }

        public static void CloseAllModalForm(Form frm)
        {
            if (frm == null)
            {
                return;
            }
            Form[] childrenForms = frm.OwnedForms;
            if (childrenForms == null || childrenForms.Length == 0)
            {
                return;
            }
            foreach (Form childFrm in childrenForms)
            {
                // Recursing before the checks closes nested dialogs before their owner, and still
                // reaches modal descendants of owned forms that are skipped below.
                FormManagerHelper.CloseAllModalForm(childFrm);
                if (childFrm.Disposing)
                {
                    continue;
                }
                if (childFrm.IsDisposed)
                {
                    continue;
                }
                if (childFrm.IsHandleCreated == false)
                {
                    continue;
                }
                if (childFrm.Modal == false)
                {
                    continue;
                }
                // Detaching the form and setting Cancel makes a pending ShowDialog return Cancel;
                // the form is then hidden, closed and disposed.
                childFrm.MdiParent = null;
                childFrm.DialogResult = DialogResult.Cancel;
                childFrm.Hide();
                childFrm.Close();
                childFrm.Dispose();
            }
        }

        public static bool HasModalForm(Form frm)
        {
            if (frm == null)
            {
                return false;
            }
            Form[] childrenForms = frm.OwnedForms;
            if (childrenForms == null || childrenForms.Length == 0)
            {
                return false;
            }
            foreach (Form childFrm in childrenForms)
            {
                // Returns true for the first live, modal form with a created handle found anywhere
                // under frm, checking descendants before the form itself.
                if (FormManagerHelper.HasModalForm(childFrm))
                {
                    return true;
                }
                if (childFrm.Disposing)
                {
                    continue;
                }
                if (childFrm.IsDisposed)
                {
                    continue;
                }
                if (childFrm.IsHandleCreated == false)
                {
                    continue;
                }
                if (childFrm.Modal == false)
                {
                    continue;
                }
                return true;
            }
            return false;
        }
    }
}
