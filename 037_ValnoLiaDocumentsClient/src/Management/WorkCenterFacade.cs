/*
 * Loads the whole work-center configuration in one service call and turns its raw tables into
 * object graphs and static lookup lists. The reply is merged into WorkCenterServiceSchema and then
 * built in dependency order. Process objects come first, then DocumentType objects that point at
 * them, then reason codes and bins. After that come WorkCenters, whose process groups reuse the
 * processes and document types already built. Finally BinManager and the static payment, return,
 * reconciliation, adjustment, grade and return-reason lists are cleared and refilled, so each call
 * replaces what the previous one stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.Contract;
using ValnoLia.Service.Contract;
using wscommon;
using WirelessClient;

namespace ValnoLia.Documents.Client.Management
{
    internal class WorkCenterFacade
    {
        private const String service_WorkCenter = "F90BFDE7-6729-45DA-BBF1-E1D811B4D182";

        public static List<WorkCenter> GetWorkCenters()
        {
            // No request data is sent, and the service returns the full configuration.
            DataSet dtoutput = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade().Run(service_WorkCenter, null);
            WorkCenterServiceSchema wsDataSet = new WorkCenterServiceSchema();
            // Copying EnforceConstraints first means the typed schema checks constraints only if
            // the reply did. MissingSchemaAction.Ignore drops any reply tables and columns the
            // schema does not declare.
            wsDataSet.EnforceConstraints = dtoutput.EnforceConstraints;
            wsDataSet.Merge(dtoutput, false, MissingSchemaAction.Ignore);

            // When permission M033A006 is denied, process groups titled "order magic" in any
            // letter case are removed, so no work center lists them.
            if (ApplicationClient.ItemPermission("M033A006") == Accessible.Denied)
            {
                // Walking from the last index down keeps the unvisited indices valid. With rows 0
                // to 4, removing row 3 moves only row 4, which has already been checked.
                for (int i = wsDataSet.ProcessGroup.Count - 1; i >= 0; i--)
                {
                    if (wsDataSet.ProcessGroup[i].Title.ToLower() == "order magic")
                    {
                        wsDataSet.ProcessGroup.RemoveProcessGroupRow(wsDataSet.ProcessGroup[i]);
                        wsDataSet.AcceptChanges();
                    }

                }

            }

            //Convert RawData Process into Process object.
            Dictionary<int, Process> processDictionary = new Dictionary<int, Process>();
            foreach (WorkCenterServiceSchema.ProcessRow processRow in wsDataSet.Process)
            {
                Process process = new Process(processRow.ID, processRow.Name, processRow.Description);
                // Add throws on a duplicate process ID, so each ID must appear only once.
                processDictionary.Add(processRow.ID, process);
            }

            //Convert RawData DocumentType into DocumentType object, Plase notice that we need AllDocumentTypes property of WorkCenter#
            Dictionary<int, DocumentType> documentTypeDictionary = new Dictionary<int, DocumentType>();
            foreach (WorkCenterServiceSchema.DocumentTypeRow documentTypeRow in wsDataSet.DocumentType)
            {
                // A DBNull IsParentMultiSelect becomes null rather than false.
                bool? isParentMultiSelect = null;
                if (!documentTypeRow.IsIsParentMultiSelectNull())
                    isParentMultiSelect = documentTypeRow.IsParentMultiSelect;

                // ProcessID must name a loaded process. A ParentDocumentTypeId other than -1 must
                // name a type whose row came earlier in this table, otherwise the lookup throws
                // KeyNotFoundException. VendorIsSender becomes true for any value above 0.
                DocumentType documentType = new DocumentType(documentTypeRow.ID, documentTypeRow.Name, documentTypeRow.FullName, documentTypeRow.SingleName, documentTypeRow.PluralName, documentTypeRow.VerbName, documentTypeRow.NumberTitle, documentTypeRow.Description, documentTypeRow.IsUsed, isParentMultiSelect, documentTypeRow.IsExpress, documentTypeRow.IsCombine, documentTypeRow.WorkCounter, processDictionary[documentTypeRow.ProcessID], documentTypeRow.IsStockApplicable, documentTypeRow.IsSystem, documentTypeRow.UseDocTypeOnProcess, documentTypeRow.ActionName, -1 != documentTypeRow.ParentDocumentTypeId ? documentTypeDictionary[documentTypeRow.ParentDocumentTypeId] : null, documentTypeRow.VendorIsSender > 0, documentTypeRow.Url, documentTypeRow.IsInternalBrowser);


                // Types 1 and 3 are marked unused only when the WEB_BACKOFFICE service is
                // installed and activated and its WEB_PO property parses as true. For example,
                // "True" hides them, while "yes" fails TryParse and leaves them as loaded.
                if ((documentType.ID == 3 || documentType.ID == 1) && ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("WEB_BACKOFFICE") && Boolean.TryParse(ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue("WEB_BACKOFFICE", "WEB_PO"), out bool webPO) && webPO)
                    documentType.IsUsed = false;

                documentTypeDictionary.Add(documentTypeRow.ID, documentType);
            }

            //Convert RawData ReasonCodes2DocumentTypes into ReasonCodes2DocumentTypes object#
            Dictionary<Guid, ReasonCode> reasonCodeDictionary = new Dictionary<Guid, ReasonCode>();
            Dictionary<int, Bin> binDictionary = new Dictionary<int, Bin>();
            // Cleared before the loop so that a repeated load does not keep bin relations from an
            // earlier call.
            BinManager.Clear();
            foreach (WorkCenterServiceSchema.ReasonCodes2DocumentTypesRow reasonCodes2DocumentTypesRow in wsDataSet.ReasonCodes2DocumentTypes)
            {
                int? gradeCodeId = null;
                if (!reasonCodes2DocumentTypesRow.IsGradeCodeIdNull())
                    gradeCodeId = reasonCodes2DocumentTypesRow.GradeCodeId;

                ReasonCode reasonCode = new ReasonCode(
                    reasonCodes2DocumentTypesRow.ManagerId,
                    reasonCodes2DocumentTypesRow.Name,
                    reasonCodes2DocumentTypesRow.IsActive,
                    gradeCodeId);

                // The dictionary keeps only the first reason code per ManagerId, but every row is
                // still registered with ReasonCodeManager for its document type.
                if (!reasonCodeDictionary.ContainsKey(reasonCodes2DocumentTypesRow.ManagerId))
                {
                    reasonCodeDictionary.Add(reasonCode.ID, reasonCode);
                }
                ReasonCodeManager.AddReason2DocumentType(reasonCodes2DocumentTypesRow.DocumentTypeId, reasonCode);

                // Bins are deduplicated by BinId, so all relations for one bin share a single Bin
                // object. LocationClassId is cast directly to the LocationClassType enum.
                if (!binDictionary.ContainsKey(reasonCodes2DocumentTypesRow.BinId))
                {
                    binDictionary.Add(reasonCodes2DocumentTypesRow.BinId, new Bin(reasonCodes2DocumentTypesRow.BinId, reasonCodes2DocumentTypesRow.BinName));
                }

                BinsRelation binRelation = new BinsRelation(
                    binDictionary[reasonCodes2DocumentTypesRow.BinId],
                    reasonCodes2DocumentTypesRow.DocumentTypeId,
                    (BinManager.LocationClassType)reasonCodes2DocumentTypesRow.LocationClassId,
                    reasonCodes2DocumentTypesRow.RightPermissions);
                BinManager.AddBinRelation(binRelation);
            }


            //Append ProcessGroup to WorkCenter#
            List<WorkCenter> workCenters = new List<WorkCenter>();
            foreach (WorkCenterServiceSchema.WorkCenterRow workCenterRow in wsDataSet.WorkCenter)
            {
                WorkCenter workCenter = new WorkCenter(workCenterRow.ID, workCenterRow.Title);
                // Every work center gets its own list holding all document types, not only those
                // under its process groups.
                workCenter.AllDocumentTypes = documentTypeDictionary.Values.ToList();
                workCenters.Add(workCenter);

                // Group links for this work center are read in SortOrder order. The filter strings
                // embed integer IDs, so work center 7 gives "WorkCenterID = 7".
                foreach (WorkCenterServiceSchema.ProcessGroup2WorkCenterRow processGroup2WorkCenterRow in wsDataSet.ProcessGroup2WorkCenter.Select($"WorkCenterID = {workCenter.ID}").ToList().OrderBy(a => a.Field<int>("SortOrder")))
                {
                    foreach (WorkCenterServiceSchema.ProcessGroupRow processGroupRow in wsDataSet.ProcessGroup.Select($"id = {processGroup2WorkCenterRow.ProcessGroupID}"))
                    {
                        // A new ProcessGroup is made for each work center, but processes come from
                        // processDictionary. A process listed in several groups or work centers is
                        // therefore one shared object, and every visit appends to it again.
                        ProcessGroup processGroup = new ProcessGroup(processGroupRow.ID, processGroupRow.Title);

                        foreach (WorkCenterServiceSchema.Process2ProcessGroupRow process2ProcessGroupRow in wsDataSet.Process2ProcessGroup.Select($"ProcessGroupID = {processGroup.ID}"))
                        {
                            foreach (WorkCenterServiceSchema.ProcessRow processRow in wsDataSet.Process.Select($"ID = {process2ProcessGroupRow.ProcessID}"))
                            {
                                processGroup.AppendProcess(processDictionary[processRow.ID]);

                                //Append DocumentType to Process#
                                foreach (WorkCenterServiceSchema.DocumentTypeRow documentTypeRow in wsDataSet.DocumentType.Select($"ProcessID = {processRow.ID}"))
                                {
                                    int documentTypeID = documentTypeRow.ID;
                                    // Document types attached to a process are the shared objects
                                    // from documentTypeDictionary, so changes such as the IsUsed
                                    // flag set above show here too.
                                    DocumentType documentType = documentTypeDictionary[documentTypeID];
                                    processDictionary[processRow.ID].AppendDocumentType(documentType);
                                }

                                foreach (WorkCenterServiceSchema.HelpLink2ProcessRow helpLink2ProcessRow in wsDataSet.HelpLink2Process.Select($"ProcessID = {processRow.ID}"))
                                {
                                    // Help links are resolved through the HelpLink2Process table
                                    // by HelpLinkID.
                                    foreach (WorkCenterServiceSchema.HelpLinkRow helpLinkRow in wsDataSet.HelpLink.Select($"ID = {helpLink2ProcessRow.HelpLinkID}"))
                                    {
                                        HelpLink helpLink = new HelpLink(helpLinkRow.Title, helpLinkRow.Url);
                                        processDictionary[processRow.ID].AppendHelpLink(helpLink);

                                    }
                                }

                                foreach (WorkCenterServiceSchema.Operation2ProcessRow operation2ProcessRow in wsDataSet.Operation2Process.Select($"ProcessID = {processRow.ID}"))
                                {
                                    foreach (WorkCenterServiceSchema.OperationRow operationRow in wsDataSet.Operation.Select($"ID = {operation2ProcessRow.OperationID}"))
                                    {
                                        // The nullable URL and image columns are checked with
                                        // IsNull first, so a DBNull becomes null instead of the
                                        // typed accessor throwing.
                                        Operation operation = new Operation(operationRow.ID, operationRow.Title, operationRow.UserActionID, !operationRow.IsNull("URL") ? operationRow.URL : null, !operationRow.IsNull("HoverImg") ? operationRow.HoverImg : null, !operationRow.IsNull("NormalImg") ? operationRow.NormalImg : null, !operationRow.IsNull("PressedImg") ? operationRow.PressedImg : null);
                                        // An operation whose title contains "Comm./Pricing Matrix"
                                        // is skipped when COMPENSATION_SERVICE is installed and
                                        // activated; all other operations are appended.
                                        if (!(operationRow.Title.Contains("Comm./Pricing Matrix") && ApplicationClient.Instance.workingWithExternalServices.isServiceInstalledAndActivated("COMPENSATION_SERVICE")))
                                            processDictionary[processRow.ID].AppendOperation(operation);
                                    }
                                }

                                foreach (WorkCenterServiceSchema.Report2ProcessRow report2ProcessRow in wsDataSet.Report2Process.Select($"ProcessID = {processRow.ID}"))
                                {
                                    // Reports are matched on Report.ID against
                                    // Report2Process.ReportLinkID.
                                    foreach (WorkCenterServiceSchema.ReportRow reportRow in wsDataSet.Report.Select($"ID = {report2ProcessRow.ReportLinkID}"))
                                    {
                                        Report report = new Report(reportRow.ID, reportRow.Name, reportRow.Action, reportRow.ReportType, reportRow.Signature);
                                        processDictionary[processRow.ID].AppendReport(report);
                                    }
                                }
                            }
                        }
                        workCenter.AddProcessGroup(processGroup);
                    }
                }
            }

            // Each static list below is cleared and then refilled, so afterwards it holds only the
            // rows from this reply.
            PaymentMethod.Clear();
            foreach (WorkCenterServiceSchema.PaymentMethodRow paymentMethodRow in wsDataSet.PaymentMethod)
            {
                PaymentMethod.AddPaymentMethod(new PaymentMethod(paymentMethodRow.PaymentMethodID,
                                            paymentMethodRow.Name, paymentMethodRow.Description));
            }

            ReturnMethod.Clear();
            foreach (WorkCenterServiceSchema.ReturnMethodRow returnMethodRow in wsDataSet.ReturnMethod)
            {
                ReturnMethod.AddReturnMethod(new ReturnMethod(returnMethodRow.ReturnMethodID,
                                            returnMethodRow.Name, returnMethodRow.Description));
            }

            InvReconciliationType.Clear();
            foreach (WorkCenterServiceSchema.InvReconciliationTypeRow invRecTypeRow in wsDataSet.InvReconciliationType)
            {
                InvReconciliationType.AddInvReconciliationType(new InvReconciliationType(invRecTypeRow.ReconciliationTypeId,
                                            invRecTypeRow.Name,
                                            invRecTypeRow.InventoryTypeId,
                                            invRecTypeRow.SystemCategoryId));
            }

            AdjustmentCode.Clear();
            foreach (WorkCenterServiceSchema.AdjustmentCodeRow adjCodeRow in wsDataSet.AdjustmentCode)
            {
                AdjustmentCode.AddAdjustmentCode(new AdjustmentCode(adjCodeRow.AdjustmentCodeId,
                                            adjCodeRow.Name, adjCodeRow.DocumentTypeId));
            }

            GradeCode.Clear();
            foreach (WorkCenterServiceSchema.GradeCodeRow gradeCodeRow in wsDataSet.GradeCode)
                GradeCode.Add(new GradeCode(gradeCodeRow.Id, gradeCodeRow.Name, gradeCodeRow.Description, gradeCodeRow.IsActive, gradeCodeRow.DiscountPercentage));

            ReturnReason.Clear();
            foreach (WorkCenterServiceSchema.ReturnReasonRow rtnReasonRow in wsDataSet.ReturnReason)
            {
                // A DBNull description becomes string.Empty.
                ReturnReason.AddReturnReason(new ReturnReason(rtnReasonRow.Id, rtnReasonRow.Name, rtnReasonRow.IsDescriptionNull() ? String.Empty : rtnReasonRow.Description));
            }
            return workCenters;
        }
    }
}
