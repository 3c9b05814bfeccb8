/*
 * Reads a slip's serial numbers from an Excel workbook, using an XML template that names the SKU,
 * ESN and SIM columns and the first data row. The doParse override opens the workbook, groups each
 * row's serial under one product per SKU, and shuts Excel down in every case. Problems with single
 * rows are collected in _message or _error, while fatal errors set _error and are rethrown.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
using MelreVex.Wireless.Client;

namespace ValnoLia.Client.ImportSlip
{
	sealed class ExcelTemplate : Template
	{
		#region 字段
		private Excel.Application _excelApp = null;
		private XmlDocument _templateDoc = null;
		private readonly string _templateContent = string.Empty;
		private readonly string _dataPath = string.Empty;
		#endregion

		#region 构造函数
		public ExcelTemplate(string template, string dataPath)
		{
			_templateContent = template;
			_dataPath = dataPath;
		}
		#endregion

		#region 公有函数
		protected override void doParse()
		{
			try
			{
				PreCondition();
				Process();
			}
			catch (COMException )
			{
				// Any COM failure while opening or reading is reported as a format problem, but
				// the original exception is still rethrown.
				_error = "Incorrect file format";
				throw;
			}
			catch (Exception e)
			{
				_error = e.Message;
				throw;
			}
			finally
			{
				// Runs even when the template or workbook fails to load, so an Excel instance
				// started in PreCondition is still closed.
				PostCondition();
			}
		}
		#endregion

		#region 辅助函数
		private void PreCondition()
		{
			// 解析模板文件
			_templateDoc = new XmlDocument();
			_templateDoc.LoadXml(_templateContent);
			// 打开数据文件
			_excelApp = new Excel.ApplicationClass();
			// Alerts are off so Excel does not stop on dialogs; the workbook is opened read-only
			// and is not added to the recent-files list.
			_excelApp.DisplayAlerts = false;
			_excelApp.ReferenceStyle = Excel.XlReferenceStyle.xlR1C1;
			_excelApp.Workbooks.Open
				(
				_dataPath,	//FileName
				false,		//updatelinks
				true,		//readonly
				System.Type.Missing, //format
				System.Type.Missing, //password
				System.Type.Missing, //writerespassword
				System.Type.Missing, //ignorereadonlyrecommended
				Excel.XlPlatform.xlWindows, //origin
				System.Type.Missing, //delimiter
				false,		//Editable
				System.Type.Missing, //Notify
				System.Type.Missing, //Converter
				false,		//AddToMru
				System.Type.Missing, //Local
				Excel.XlCorruptLoad.xlNormalLoad //CorruptLoad
				);
		}

		private void Process()
		{
			// 定位关键字段: SKU, ESN, SIM
			XmlNode xn = _templateDoc.SelectSingleNode("/template//column[@slot=\"SKU\"]/@col");
			// The SKU, ESN and SIM col attributes and startAt are required; if one is missing, xn
			// is null and the code throws, and doParse records that in _error.
			string SKU = xn.InnerText;
			xn = _templateDoc.SelectSingleNode("/template//column[@slot=\"ESN\"]/@col");
			string ESN = xn.InnerText;
			bool isConvertEsn = true;
			try
			{
				xn = _templateDoc.SelectSingleNode("/template//column[@slot=\"ESN\"]/@convert");
				if (xn != null)
				{
					// The convert attribute is optional; a missing or unparsable value leaves
					// conversion on.
					isConvertEsn = Convert.ToBoolean(xn.InnerText);
				}
			}
			catch { }
			xn = _templateDoc.SelectSingleNode("/template//column[@slot=\"SIM\"]/@col");
			string SIM = xn.InnerText;
			// 定位开始行
			xn = _templateDoc.SelectSingleNode("/template//startAt");
			int startLine = Convert.ToInt32(xn.InnerText);
			// 读取数据
			Dictionary<string, Product> tmpProducts = new Dictionary<string, Product>();
			Excel.Range userRange = (_excelApp.ActiveSheet as Excel.Worksheet).UsedRange;
			for (; startLine <= userRange.Rows.Count; startLine++)
			{
				string text = string.Empty;
				
				// 同一个 Slip 中的数据，应该是同一 SKU，否则对 ImportSlipSerial 的内容也应该防止重复
				try
				{
					// The scan stops entirely at the first row whose SKU cell cannot be read, such
					// as an empty cell whose Value2 is null.
					text = (userRange.get_Range(SKU + startLine.ToString(), System.Type.Missing).Value2).ToString().Trim(new char[] { '\'' });
				}
				catch { break; }
					
				Product prod = null;
				if (!string.IsNullOrEmpty(text))
				{
					// tmpProducts keeps one Product per SKU, so _products gets each SKU once, in
					// the order it first appears.
					if (!tmpProducts.ContainsKey(text))
					{
						prod = new Product(text);
						tmpProducts.Add(text, prod);
						_products.Add(prod);
					}
					else
					{
						prod = tmpProducts[text];
					}
					string strEsn = string.Empty;
					try
					{
						strEsn = (userRange.get_Range(ESN+startLine.ToString(),System.Type.Missing).Value2).ToString().Trim().Trim(new char[]{'\''});
						if (isConvertEsn)
						{
							strEsn = ESNConvertor.ConvertESN(strEsn, text);
						}
					}
					catch
					{
						_message = _message + "Wrong ESN." + "\r\n";
						// A missing ESN, or one that ConvertESN rejects, skips only this row.
						continue;
					}
					try
					{
						string simId = string.Empty;
						try
						{
							simId = (userRange.get_Range(SIM+startLine.ToString(),System.Type.Missing).Value2).ToString().Trim();
						}
						catch{}

						if (prod.isContains(strEsn))
						{
							_message += string.Format("The ESN number {0} for SKU {1} has entered twice or more.{2}", strEsn, text, "\r\n");
						}
						else
						{
							// An empty SIM cell, or one holding the literal text "null", gives a
							// serial without a SIM.
							Serial serial = (simId == string.Empty || "null" == simId)
								? new Serial(strEsn)
								: new Serial(strEsn, simId);
							prod.addSerial(serial);
						}
					}
					catch (Exception ex)
					{
						_error = _error + ex.Message + "\r\n";
					}
				}
			}
		}

		private void PostCondition()
		{
			if (_excelApp == null)
			{
				return;
			}
			_excelApp.Workbooks.Close();
			_excelApp.Quit();
			Marshal.ReleaseComObject(_excelApp);
			_excelApp = null;

			// Two forced collections around the finalizer wait make leftover COM wrappers get
			// finalized and released.
			GC.GetTotalMemory(true);
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
		}
		#endregion
	}
}
