/*
 * Static client-side facade that forwards commission reconciliation work to a remote service,
 * which it fetches from the current wireless domain's session manager on every call. Template
 * saves are stamped with the current user name, and reconciliation requests with the current user
 * id. The long-running calls (GetReconcile, PostReconcile, MatchLine and UnmatchLine) first find
 * the registered Genuine TCP channel and raise its timeouts to 120 minutes. Reconciliation results
 * arrive as zipped, semicolon-delimited text blocks, which unpackReconciliation expands into typed
 * row lists. Payment states are cached in a static field after the first successful fetch.
 */
namespace ValnoLia.Client.CommissionReconciliationManager
{
	using System;
	using ValnoLia.Contract.CommissionReconciliationManager;
	using MelreVex.Wireless.Client;
	using ValnoLia.Documents.UI;
	using ICSharpCode.SharpZipLib.Zip;
	using System.IO;
	using Belikov.GenuineChannels.GenuineTcp;
	using Belikov.GenuineChannels.TransportContext;
	using Belikov.GenuineChannels;
	using Belikov.GenuineChannels.Parameters;
	using System.Runtime.Remoting;
	using System.Runtime.Remoting.Channels;
	using System.Text.RegularExpressions;

	internal class ReconcileManager
	{
		/// <summary>
		/// Filled by the first GetPaymentStates call that returns non-null, then kept for the life
		/// of the process, because nothing in this class resets it.
		/// </summary>
		private static ItemsCollection _paymentstates;
		/// <summary>
		/// Built lazily by FormatPhone on first use and reused for every later phone number.
		/// </summary>
		private static Regex _regex;

		#region "Template"
		/// <summary>
		/// Asks the service for a blank template and stamps CreatedUser with the current
		/// application user. Any failure, including a null template from the service, goes to
		/// HandleException and returns null, so callers must check for null.
		/// </summary>
		internal static Template GetNewTemplate()
		{
			try
			{
				Template ret=WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICommissionReconciliationManagerService>().ServiceOperation<Template>(o => o.GetNewTemplate());
				ret.CreatedUser=WorkspaceCore.AppClient.UserName;
				return ret;
			}
			catch(Exception ex)
			{
				WorkspaceCore.HandleException(ex);
				return null;
			}
		}

		/// <summary>
		/// Returns null after reporting the exception, so a failed read and a missing template look
		/// the same to callers.
		/// </summary>
		internal static Template ReadTemplate(int id)
		{
			try
			{
				return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICommissionReconciliationManagerService>().ServiceOperation<Template>(o => o.ReadTemplate(id));
			}
			catch(Exception ex)
			{
				WorkspaceCore.HandleException(ex);
				return null;
			}
		}

		/// <summary>
		/// Like ReadTemplate, reports any failure and returns null rather than throwing.
		/// </summary>
		internal static FieldMapValueCommissionCollection GetCommissionsForCarrier(int carrierid)
		{
			try
			{
				return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICommissionReconciliationManagerService>().ServiceOperation<FieldMapValueCommissionCollection>(o => o.GetCommissionsForCarrier(carrierid));
			}
			catch(Exception ex)
			{
				WorkspaceCore.HandleException(ex);
				return null;
			}
		}

		/// <summary>
		/// Unlike the read methods, exceptions here reach the caller. The int result is whatever
		/// the service's SaveTemplate returns.
		/// </summary>
		internal static int SaveTemplate(Template template)
		{
			var client=WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICommissionReconciliationManagerService>();
			// An Id of -1 marks a template the server has not stored yet, so only CreatedUser is
			// stamped; any other Id stamps only ModifiedUser.
			if (template.Id==-1) // new
			{
				template.CreatedUser=WorkspaceCore.AppClient.UserName;
			}
			else // modify
			{
				template.ModifiedUser=WorkspaceCore.AppClient.UserName;
			}

			return client.ServiceOperation<int>(o => o.SaveTemplate(template));
		}

		/// <summary>
		/// No local error handling, so a service failure propagates to the caller.
		/// </summary>
		internal static void DeleteTemplate(int id)
		{
			WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICommissionReconciliationManagerService>().ServiceOperation(o => o.DeleteTemplate(id));
		}

		internal static TemplateList GetTemplateList()
		{
			return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICommissionReconciliationManagerService>().ServiceOperation<TemplateList>(o => o.GetTemplateList());
		}
		#endregion

		#region "Service"
		/// <summary>
		/// After the first non-null result, no further service calls are made. If the service
		/// returns null, the next call tries again.
		/// </summary>
		internal static ItemsCollection GetPaymentStates()
		{
			if (_paymentstates == null)
			{
				lock (typeof(ItemsCollection))
				{
					_paymentstates = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICommissionReconciliationManagerService>().ServiceOperation<ItemsCollection>(o => o.GetPaymentStates());
				}
			}

			return _paymentstates;
		}
		#endregion

		/// <summary>
		/// Maps to the service's GetReconcileResponse2 operation; exceptions propagate.
		/// </summary>
		internal static ReconciliationResponse GetReconcileResponse()
		{
			return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICommissionReconciliationManagerService>().ServiceOperation<ReconciliationResponse>(o => o.GetReconcileResponse2());
		}

		/// <summary>
		/// Cancels the reconciliation for the currently logged-in user id; failures are reported
		/// through HandleException and not rethrown.
		/// </summary>
		internal static void CancelReconciliation()
		{
			try
			{
				WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICommissionReconciliationManagerService>().ServiceOperation
					(o => o.CancelReconcile(WorkspaceCore.GetCurrentLoginedUserID()));
			}
			catch(Exception ex)
			{
				WorkspaceCore.HandleException(ex);
			}
		}

		/// <summary>
		/// Mutates the caller's request: UserId is always overwritten with the logged-in user id
		/// before sending, so any value the caller set is discarded.
		/// </summary>
		internal static void RunReconciliation(ReconciliationRequest request)
		{
			var client=WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICommissionReconciliationManagerService>();

			request.UserId=WorkspaceCore.GetCurrentLoginedUserID();

			client.ServiceOperation(o => o.RunReconciliation(request));
		}

		/// <summary>
		/// Widens the transport timeouts before a call that can run a long time, then unpacks the
		/// zipped result blocks into the returned object's row lists.
		/// </summary>
		internal static Reconciliation GetReconcile()
		{
			var ch = FindGenuineChannel();
			// With no Genuine TCP channel registered, the call goes ahead on the existing
			// transport settings.
			if (null != ch)
			{
				// The same 120-minute span is used for every timeout below; these settings are
				// written to the channel's parameter provider and are not restored in this class.
				TimeSpan time=TimeSpan.FromMinutes(120);

				ch.ITransportContext.IParameterProvider[GenuineParameter.KeepAliveProcessingEvents] = true;

				ch.ITransportContext.IParameterProvider[GenuineParameter.TransactionTimeout] = time;
				ch.ITransportContext.IParameterProvider[GenuineParameter.ReceiveTimeout] = time;

				ch.ITransportContext.IParameterProvider[GenuineParameter.SendMessageTimeout] = time;
				// This parameter takes whole seconds, so 120 minutes becomes 120 × 60 = 7200.
				ch.ITransportContext.IParameterProvider[GenuineParameter.SendMessageTimeoutSeconds] = (int)time.TotalSeconds;
				ch.ITransportContext.IParameterProvider[GenuineParameter.FrameReceivingTimeout] = time;
				ch.ITransportContext.IParameterProvider[GenuineParameter.ConnectionEstablishmentTimeout] = time;

				ch.ITransportContext.IParameterProvider[GenuineParameter.DisposeDeadConnectionGroups] = true;
				// Sets the server-code silence timeout to 365 days, far beyond the 120-minute
				// limits above.
				ch.ITransportContext.IParameterProvider[GenuineParameter.TransactionServerCodeSpecifiedDefaultSilenceTimeout] = TimeSpan.FromDays(365);
			}

			Reconciliation ret=WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICommissionReconciliationManagerService>().ServiceOperation<Reconciliation>(o => o.GetReconcile());
			// Runs before returning, so callers receive filled Matched, UnmatchedDealer and
			// UnmatchedCarrier lists with the zip fields set to null.
			unpackReconciliation(ret);
			return ret;
		}

		/// <summary>
		/// Handles three zip fields the same way. When a field is non-null, its target list is
		/// cleared, the zip is expanded to a temp file, and each non-blank line is split on ';' and
		/// mapped by fixed column position into a row. Then the temp file is deleted and the zip
		/// field set to null. A null zip field leaves its list exactly as received.
		/// </summary>
		private static void unpackReconciliation(Reconciliation ret)
		{
			if (ret.ZipMatched != null)
			{
				ret.Matched.Clear();

				using (FileStream fs = UnzipData(ret.ZipMatched))
				{
					fs.Position = 0;
					using (TextReader tr = new StreamReader(fs))
					{
						string line = string.Empty;
						// Peek returns -1 at end of stream, so the loop reads every line.
						while (0 <= tr.Peek())
						{
							// Trimming first means lines of only whitespace are skipped too.
							line = tr.ReadLine().Trim();
							if (line.Length == 0) continue;

							// There is no quoting, so a field containing ';' shifts every later
							// column. A line with fewer than 34 fields throws
							// IndexOutOfRangeException, which the catch below turns into a skipped
							// line.
							string[] fields = line.Split(';');
							MatchedLine row = new MatchedLine();
							try
							{
								row.CarrierCommissionID = int.Parse(fields[0]);
								row.DealerCommissionID = int.Parse(fields[1]);
								row.CommissionTypeID = int.Parse(fields[2]);
								row.CommissionTypeName = fields[3];
								row.StoreName = fields[4];
								row.MobileNumber = FormatPhone(fields[5]);
								row.CustomerName = fields[6];
								row.CommissionItemName = fields[7];
								row.ExpectedCommissionValue = decimal.Parse(fields[8]);
								row.CurrentPaymentCommissionValue = decimal.Parse(fields[9]);
								row.CarrierPaymentCommissionValue = decimal.Parse(fields[10]);
								row.Balance = decimal.Parse(fields[11]);
								row.PaymentStatusName = fields[12];
								row.PaymentStateName = fields[13];
								// Column 14 is not read; Action comes from column 15.
								row.Action = fields[15];
								// An empty service date becomes DateTime.MinValue, while the empty
								// cancel and reactivation dates below become null.
								row.ServiceDate = GetDateTime(fields[16]);
								row.CancelDate = GetDateTimeNullable(fields[17]);
								row.ReactivationDate = GetDateTimeNullable(fields[18]);
								row.CarrierNote = fields[19];
								row.ESN = fields[20];
								row.SIM = fields[21];
								row.PlanName = fields[22];
								row.MonthlyFee = decimal.Parse(fields[23]);
								row.SPPOCode = fields[24];
								row.CarrierPlanCode = fields[25];
								row.PlanDiscrepancy = fields[26];
								row.ContractTypeName = fields[27];
								row.ContractTermName = fields[28];
								row.DealerCode = fields[29];
								row.AccountNumber = fields[30];
								row.ActionStatus = fields[31];
								row.EmployeeName = fields[32];
								row.MatchedTypeID = int.Parse(fields[33]);
							}
							catch (Exception ex)
							{
								// Each bad line is reported separately and then dropped; the row
								// is never added, so one malformed file can raise many reports.
								WorkspaceCore.HandleException(ex);
								continue;
							}
							ret.Matched.Add(row);
						}
						tr.Close();
					}
					fs.Close();

					try
					{
						// The temp file is removed by name after the stream is closed; a failed
						// delete is ignored and leaves the file behind.
						File.Delete(fs.Name);
					}
					catch { }
				}
				// Nulling the payload means a second unpack of the same object leaves the parsed
				// list alone instead of clearing and re-reading it.
				ret.ZipMatched = null;
			}


			if (ret.ZipUnmatchedDealer!=null)
			{
				// Dealer lines use 28 columns, 0 through 27.
				ret.UnmatchedDealer.Clear();

				using (FileStream fs = UnzipData(ret.ZipUnmatchedDealer))
				{
					fs.Position = 0;

					using (TextReader tr=new StreamReader(fs))
					{
						string line=string.Empty;
						while(0<=tr.Peek())
						{
							line=tr.ReadLine().Trim();
							if (line.Length==0) continue;

							string[] fields=line.Split(';');
							DealerUnmatchedLine row=new DealerUnmatchedLine();
							try
							{
								row.DealerCommissionID=int.Parse(fields[0]);
								row.CommissionTypeID=int.Parse(fields[1]);
								row.CommissionTypeName=fields[2];
								row.StoreName=fields[3];
								row.MobileNumber=FormatPhone(fields[4]);
								row.CustomerName=fields[5];
								row.CommissionItemName=fields[6];
								// An empty column 7 leaves UnifiedContractItem at its default
								// value, while a non-numeric one makes the whole line be skipped.
								if (!string.IsNullOrEmpty(fields[7]))
									row.UnifiedContractItem=int.Parse(fields[7]);
								row.ExpectedCommissionValue=decimal.Parse(fields[8]);
								row.CurrentPaymentCommissionValue=decimal.Parse(fields[9]);
								row.PaymentStatusName=fields[10];
								row.PaymentStateName=fields[11];
								row.ESN=fields[12];
								row.SIM=fields[13];
								row.PlanName=fields[14];
								row.SPPOCode=fields[15];
								row.CarrierPlanCode=fields[16];
								row.MonthlyFee=decimal.Parse(fields[17]);
								row.ContractTypeName=fields[18];
								row.ContractTermName=fields[19];
								row.ServiceDate=GetDateTime(fields[20]);
								row.DealerCode=fields[21];
								row.AccountNumber=fields[22];
								row.ActionStatus=fields[23];
								row.EmployeeName=fields[24];
								row.CancelDate=GetDateTimeNullable(fields[25]);
								row.ReasonUnMach=fields[26];
								row.Processed=fields[27];
							}
							catch (Exception ex)
							{
								WorkspaceCore.HandleException(ex);
								continue;
							}
							ret.UnmatchedDealer.Add(row);
						}
						tr.Close();
					}
					fs.Close();

					try
					{
						File.Delete(fs.Name);
					}
					catch { }
				}
				ret.ZipUnmatchedDealer=null;
			}



			if (ret.ZipUnmatchedCarrier!=null)
			{
				// Carrier lines use 20 columns, 0 through 19.
				ret.UnmatchedCarrier.Clear();

				using (FileStream fs = UnzipData(ret.ZipUnmatchedCarrier))
				{
					fs.Position = 0;

					using (TextReader tr=new StreamReader(fs))
					{
						string line=string.Empty;
						while(0<=tr.Peek())
						{
							line=tr.ReadLine().Trim();
							if (line.Length==0) continue;

							string[] fields=line.Split(';');
							CarrierUnmatchedLine row=new CarrierUnmatchedLine();
							try
							{
								row.CarrierCommissionID=int.Parse(fields[0]);
								row.CommissionTypeID=int.Parse(fields[1]);
								row.CommissionTypeName=fields[2];
								row.MobileNumber=FormatPhone(fields[3]);
								row.CustomerName=fields[4];
								if(!string.IsNullOrEmpty(fields[5]))
									row.UnifiedContractItem=int.Parse(fields[5]);
								row.CommissionItemName=fields[6];
								row.PaymentAmount=decimal.Parse(fields[7]);
								row.Action=fields[8];
								// Unlike ServiceDate in the other two layouts, this date is
								// nullable, so an empty column gives null rather than
								// DateTime.MinValue.
								row.ServiceStateDate=GetDateTimeNullable(fields[9]);
								row.CancelDate=GetDateTimeNullable(fields[10]);
								row.ReactivationDate=GetDateTimeNullable(fields[11]);
								row.CarrierNote=fields[12];
								row.ESN=fields[13];
								row.SIM=fields[14];
								row.CarrierPlanCode=fields[15];
								row.DealerCode=fields[16];
								row.Account=fields[17];
								row.ProductTypeName=fields[18];
								row.ReasonUnMatch=fields[19];
							}
							catch (Exception ex)
							{
								WorkspaceCore.HandleException(ex);
								continue;
							}
							ret.UnmatchedCarrier.Add(row);
						}
						tr.Close();
					}
					fs.Close();

					try
					{
						File.Delete(fs.Name);
					}
					catch { }
				}
				ret.ZipUnmatchedCarrier=null;
			}
		}

        /// <summary>
        /// Returns the first registered channel that is a GenuineTcpChannel, or null when none is
        /// registered.
        /// </summary>
        private static GenuineTcpChannel FindGenuineChannel()
        {
            foreach (IChannel ichn in ChannelServices.RegisteredChannels)
                if (ichn is GenuineTcpChannel)
                    return (GenuineTcpChannel)ichn;
            return null;
        }

		/// <summary>
		/// Uses the same timeout widening as GetReconcile, then posts the process for the given
		/// date under the current user id. No result is returned and exceptions propagate.
		/// </summary>
		internal static void PostReconcile(int processid, DateTime date)
		{
			var ch = FindGenuineChannel();
			if (null != ch)
			{
				TimeSpan time=TimeSpan.FromMinutes(120);

				ch.ITransportContext.IParameterProvider[GenuineParameter.KeepAliveProcessingEvents] = true;

				ch.ITransportContext.IParameterProvider[GenuineParameter.TransactionTimeout] = time;
				ch.ITransportContext.IParameterProvider[GenuineParameter.ReceiveTimeout] = time;

				ch.ITransportContext.IParameterProvider[GenuineParameter.SendMessageTimeout] = time;
				ch.ITransportContext.IParameterProvider[GenuineParameter.SendMessageTimeoutSeconds] = (int)time.TotalSeconds;
				ch.ITransportContext.IParameterProvider[GenuineParameter.FrameReceivingTimeout] = time;
				ch.ITransportContext.IParameterProvider[GenuineParameter.ConnectionEstablishmentTimeout] = time;

				ch.ITransportContext.IParameterProvider[GenuineParameter.DisposeDeadConnectionGroups] = true;

				ch.ITransportContext.IParameterProvider[GenuineParameter.TransactionServerCodeSpecifiedDefaultSilenceTimeout] = TimeSpan.FromDays(365);			
			}

			WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICommissionReconciliationManagerService>().ServiceOperation(o => o.PostReconcile(processid, date, WorkspaceCore.GetCurrentLoginedUserID()));
		}

		/// <summary>
		/// Sends only the carrier row's CarrierCommissionID and the dealer row's
		/// DealerCommissionID. The refreshed reconciliation is unpacked, so its lists replace the
		/// client's view.
		/// </summary>
		internal static Reconciliation MatchLine(int processid, DealerUnmatchedLine dealer, CarrierUnmatchedLine carrier)
		{
			var ch = FindGenuineChannel();
			if (null != ch)
			{
				TimeSpan time=TimeSpan.FromMinutes(120);

				ch.ITransportContext.IParameterProvider[GenuineParameter.KeepAliveProcessingEvents] = true;

				ch.ITransportContext.IParameterProvider[GenuineParameter.TransactionTimeout] = time;
				ch.ITransportContext.IParameterProvider[GenuineParameter.ReceiveTimeout] = time;

				ch.ITransportContext.IParameterProvider[GenuineParameter.SendMessageTimeout] = time;
				ch.ITransportContext.IParameterProvider[GenuineParameter.SendMessageTimeoutSeconds] = (int)time.TotalSeconds;
				ch.ITransportContext.IParameterProvider[GenuineParameter.FrameReceivingTimeout] = time;
				ch.ITransportContext.IParameterProvider[GenuineParameter.ConnectionEstablishmentTimeout] = time;

				ch.ITransportContext.IParameterProvider[GenuineParameter.DisposeDeadConnectionGroups] = true;

				ch.ITransportContext.IParameterProvider[GenuineParameter.TransactionServerCodeSpecifiedDefaultSilenceTimeout] = TimeSpan.FromDays(365);			
			}

			Reconciliation ret = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICommissionReconciliationManagerService>().ServiceOperation<Reconciliation>(o => o.MatchLines(processid, carrier.CarrierCommissionID, dealer.DealerCommissionID));
			unpackReconciliation(ret);
			return ret;
		}

		/// <summary>
		/// Sends both IDs from the matched row to split it. The returned reconciliation is unpacked
		/// the same way as in MatchLine.
		/// </summary>
		internal static Reconciliation UnmatchLine(int processid, MatchedLine line)
		{
			var ch = FindGenuineChannel();
			if (null != ch)
			{
				TimeSpan time=TimeSpan.FromMinutes(120);

				ch.ITransportContext.IParameterProvider[GenuineParameter.KeepAliveProcessingEvents] = true;

				ch.ITransportContext.IParameterProvider[GenuineParameter.TransactionTimeout] = time;
				ch.ITransportContext.IParameterProvider[GenuineParameter.ReceiveTimeout] = time;

				ch.ITransportContext.IParameterProvider[GenuineParameter.SendMessageTimeout] = time;
				ch.ITransportContext.IParameterProvider[GenuineParameter.SendMessageTimeoutSeconds] = (int)time.TotalSeconds;
				ch.ITransportContext.IParameterProvider[GenuineParameter.FrameReceivingTimeout] = time;
				ch.ITransportContext.IParameterProvider[GenuineParameter.ConnectionEstablishmentTimeout] = time;

				ch.ITransportContext.IParameterProvider[GenuineParameter.DisposeDeadConnectionGroups] = true;

				ch.ITransportContext.IParameterProvider[GenuineParameter.TransactionServerCodeSpecifiedDefaultSilenceTimeout] = TimeSpan.FromDays(365);			
			}

			Reconciliation ret = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICommissionReconciliationManagerService>().ServiceOperation<Reconciliation>(o => o.UnmatchLine(processid, line.CarrierCommissionID, line.DealerCommissionID));
			unpackReconciliation(ret);
			return ret;
		}

		/// <summary>
		/// Returns the service's log collection as is; exceptions propagate.
		/// </summary>
		internal static ReconciliationResponseCollection GetReconciliationLog()
		{
			return WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICommissionReconciliationManagerService>().ServiceOperation<ReconciliationResponseCollection>(o => o.GetReconciliationLog());
		}

		/// <summary>
		/// Writes only the first entry of the archive to a new temp file, then reopens that file
		/// for reading. The caller owns the returned stream and must delete the file by its Name.
		/// </summary>
		private static FileStream UnzipData(byte[] data)
		{
			FileInfo fi = new FileInfo(Path.GetTempFileName());
			using (BinaryWriter bw = new BinaryWriter(fi.Create()))
			{
				using (ZipInputStream s = new ZipInputStream(new MemoryStream(data)))
				{
					int size = 8192;
					byte[] buffer = new byte[size];
					ZipEntry entry = s.GetNextEntry();
					// An archive with no entries returns null before any data is written.
					if (entry == null)
					{
						return null;
					}

					while (true)
					{
						// Copies in chunks of up to 8192 bytes; Read returning 0 marks the end of
						// the entry.
						size = s.Read(buffer, 0, buffer.Length);
						if (size > 0)
						{
							bw.Write(buffer, 0, size);
						}
						else
						{
							break;
						}
					}
					s.Close();						
				}
			}

			// Opened only after the writer's using block has disposed it, so all written bytes are
			// in the file.
			return fi.OpenRead();
		}

		/// <summary>
		/// Null or empty input gives an empty string. Ten digits standing alone as a word are
		/// rewritten, for example 5551234567 becomes (555) 123–4567 with an en dash. An 11-digit
		/// run such as 15551234567 has no word boundary at a 10-digit split, so it is returned
		/// unchanged, as is any other text with no match.
		/// </summary>
		private static string FormatPhone(string phone)
		{
			if (string.IsNullOrEmpty(phone)) return string.Empty;

			if (_regex == null)
			{
				_regex = new Regex(@"\b(?<area>\d{3})(?<numberOne>\d{3})(?<numberTwo>\d{4})\b");
			}

			// If Replace throws, the original text is returned unformatted.
			try
			{
				return _regex.Replace(phone, "(${area}) ${numberOne}–${numberTwo}");
			}
			catch
			{
				return phone;
			}
		}

		/// <summary>
		/// Empty means no date. A non-empty value that DateTime.Parse rejects throws, and the
		/// line-level catch in unpackReconciliation then skips the whole row.
		/// </summary>
		private static DateTime? GetDateTimeNullable(string value)
		{
			if (string.IsNullOrEmpty(value))
				return null;
			else
				return DateTime.Parse(value);
		}

		/// <summary>
		/// Empty yields DateTime.MinValue as a "no date" marker for fields that cannot be null.
		/// </summary>
		private static DateTime GetDateTime(string value)
		{
			if (string.IsNullOrEmpty(value))
				return DateTime.MinValue;
			else
				return DateTime.Parse(value);
		}
		/// <summary>
		/// Asks the service to mark the given template as the default; exceptions propagate to the
		/// caller.
		/// </summary>
		internal static void SetIsDefaultTemplate(int templateId)
		{
			WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICommissionReconciliationManagerService>().ServiceOperation(o=>o.SetIsDefaultTemplate(templateId));
		}
	}
}
