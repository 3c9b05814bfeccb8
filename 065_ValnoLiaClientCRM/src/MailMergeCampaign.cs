/*
 * Runs a mail-merge campaign through Microsoft Word. After checking the slip, it makes sure Word
 * is installed and new enough for the template. It then writes the stored template to a temporary
 * document, exports the filter's customer list to a temporary CSV file and asks Word to merge the
 * two. Both temp files are registered with the FilesHelper so that SweepTempFiles can delete them.
 * Problems with the Word setup return SpecialState with a message, and exceptions return Failed;
 * GetMessage returns the last message set.
 */
using System;
using System.IO;
using MelreVex.Wireless;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM
{
    /// <summary>
    /// MailMergeCompaign
    /// </summary>
    class MailMergeCampaign : ICampaign
    {
        #region Data

        /// <summary>
        /// Run assigns the loaded template here, and GetInbondTempFileName reads it, so that
        /// assignment must come first.
        /// </summary>
        private TemplateDocument _document = new TemplateDocument();
        private FilesHelper _filehelper = new FilesHelper();
        private string _errmessage = string.Empty;

        #endregion Data

        #region ICampaign Members

        public CampaignReturnCode Run(CampaignSlip slip)
        {
            #region Validation

            if (slip == null) throw new ArgumentNullException("slip can not be null. Provide valid spil object.");
            if ((object)slip.Template == null) throw new ArgumentException("slip.Template must be provided.");
            if ((object)slip.Filter == null) throw new ArgumentException("slip.Filter must be provided.");

            #endregion Validation

            try
            {
                if (!MicrosoftWordHelper.IsMicrosoftWordInstalled())
                {
                    _errmessage = Properties.Resources.WordNotInstalledMessage;
                    return CampaignReturnCode.SpecialState;
                }

                if (MicrosoftWordHelper.GetMicrosoftWordVersionInt() < 9)
                {
                    _errmessage = Properties.Resources.WordLowVersionCampaignMessage;
                    return CampaignReturnCode.SpecialState;
                }
                

                // For example, a template with EditorVersion 12 on a machine reporting Word 11
                // returns SpecialState, and the message names the version the template needs.
                if (slip.Template.EditorVersion > MicrosoftWordHelper.GetMicrosoftWordVersionInt())
                {
                    _errmessage = string.Format(Properties.Resources.WordIncompatibleVersionCampaignMessage, MicrosoftWordHelper.GetMicrosoftWordVersionString(slip.Template.EditorVersion));
                    return CampaignReturnCode.SpecialState;
                }

                // The template is loaded again by TemplateId rather than taken from slip.Template.
                var template = CRMManager.LoadTemplate((int)slip.TemplateId);
                _document.Template = template;
                var tempFileName = GetInbondTempFileName();

                // A template with no Data returns Failed without setting _errmessage, so
                // GetMessage still returns whatever text it held before.
                if (string.IsNullOrEmpty(tempFileName)) return CampaignReturnCode.Failed;


                var dataFileName = GetCSVTempFilePath();
                // The CSV path is registered before the export writes to it, so the sweep also
                // covers a file from a failed export.
                CustomerListExportHelper.DoExport((int)slip.FilterId, dataFileName, null, null);
                MicrosoftWordHelper.DoMailMerge(tempFileName, dataFileName);

            }
            catch (WirelessException wex)
            {
                _errmessage = wex.Message;
                WorkspaceCore.HandleException(wex);
                _filehelper.SweepTempFiles();
                return CampaignReturnCode.Failed;
            }
            catch (Exception ex)
            {
                _errmessage = Properties.Resources.CampaignRunErrorMessage;
                WorkspaceCore.HandleException(ex);
                _filehelper.SweepTempFiles();
                return CampaignReturnCode.Failed;
            }

            // Reached only when the merge call returns; the catch blocks sweep on their own and
            // the early returns leave the registered temp files in place.
            _filehelper.SweepTempFiles();

            return CampaignReturnCode.Successfully;
        }



        public string GetMessage()
        {
            return _errmessage;
        }

        #endregion ICampaign Members



        /// <summary>
        /// Save template to disk
        /// </summary>
        private string GetInbondTempFileName()
        {
            if (_document == null)
                throw new InvalidOperationException("Document isn't defined yet.");
            if (string.IsNullOrEmpty(this._document.Template.Data))
                return string.Empty;

            var docbin = _document.GetBinaryData();
            // EditorVersion 12 or higher gives a docx file; 11 or lower gives doc.
            var exttype = _document.Template.EditorVersion >= 12 ? "docx" : "doc";
            var fileName = _filehelper.GetSafeTempFileName(exttype);

            using (var writer = new BinaryWriter(File.Create(fileName)))
            {
                // GetLength(0) is the full array length, so the whole binary document is written.
                writer.Write(docbin, 0, docbin.GetLength(0));
            }

            _filehelper.MemorizeTempFile(fileName);
            return fileName;
        }

        /// <summary>
        /// return temp file name
        /// </summary>
        private string GetCSVTempFilePath()
        {
            if (_document == null)
                throw new InvalidOperationException("Document isn't defined yet.");

            var fileName = _filehelper.GetSafeTempFileName(".csv");
            _filehelper.MemorizeTempFile(fileName);
            return fileName;
        }
    }
}
