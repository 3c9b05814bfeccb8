/*
 * Commands hosted by a template editor frame: one saves the frame's document and reports the
 * result in a message box, the other asks the editor to import an external file. Saving runs the
 * store call on a thread-pool thread. Meanwhile the UI thread polls a shared status field every
 * 100 ms and pumps messages between checks. The worker sets that field only after the store call
 * succeeds or fails, which ends the wait.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ValnoLia.Client.CRM.Properties;
using ValnoLia.CRM.Contract;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM
{
    internal class EditorFrameServiceBase : ServiceBase
    {
        public TemplateEditorFrameForm Frame
        {
            get
            {
                // An as-cast, so Frame is null when the owner control is not a
                // TemplateEditorFrameForm.
                return this.OwnerControl as TemplateEditorFrameForm;
            }
        }
    }

    internal class SaveTemplateService : EditorFrameServiceBase
    {
        private object _syncObject = new object();
        private object _savingStatus;

        public override void Invoke()
        {
            // Tag carries the outcome to the caller and is cleared first, so a failed validation
            // or save leaves it false.
            Tag = false;
            if (!Frame.Validate())
                return;
            if (SaveDocument())
            {
                Tag = true;
                MessageBox.Show(Frame.FindForm(), Resources.TemplateSavedSuccessfully, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                Tag = false;
                MessageBox.Show(Frame.FindForm(), Resources.TemplateSavingFailed, WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private bool SaveDocument()
        {
            try
            {
                if(Frame.Editor != null)
                    Frame.Editor.OnSaveDocument(); 
                // set the result of the save operation to null 
                // to use it as a synchronization flag in the procedure
                _savingStatus = null;
                // begin save operation
                ThreadPool.QueueUserWorkItem(SaveTemplateProc);
                // wait until the procedure will be finished
                do
                {
                    // The loop exits only once SaveTemplateProc stores true or false; its catch
                    // makes sure a value is stored even when the store call throws.
                    System.Threading.Thread.Sleep(100);
                    // do events to keep the UI responsive
                    Application.DoEvents();
                }
                while (_savingStatus == null);
                // get results
                bool succeed = (bool)_savingStatus;
                // if the save operation was successful fire the event that the document was saved
                if (succeed)
                {
                    Frame.FireDocumentSaved();
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                // Covers failures around the wait, such as OnSaveDocument throwing, in which case
                // no save is queued.
                WorkspaceCore.HandleException(ex);
                return false;
            }
        }

        private void SaveTemplateProc(object state)
        {
            lock (_syncObject)
            {
                try
                {
                    CRMFilters.TemplatesRow row = CRMManager.SaveTemplate(Frame.Document);
                    // The returned ID is copied into the in-memory template before the status is
                    // set, so it is in place when the waiting loop exits.
                    Frame.Document.Template.ID = row.ID;
                    _savingStatus = true;
                }
                catch (Exception ex)
                {
                    WorkspaceCore.HandleException(ex);
                    _savingStatus = false;
                }
            }
        }
    }

    internal class LoadFromFileTemplateService : EditorFrameServiceBase 
    { 
        public override void Invoke() 
        { 
            try 
            { 
                // Exceptions from the import go to the shared handler instead of escaping the
                // command.
                Frame.Editor.OnImportExternalFile(); 
            } 
            catch (Exception ex) 
            { 
                WorkspaceCore.HandleException(ex); 
            } 
        } 
    } 
}
