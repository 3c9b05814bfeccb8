using System;
using System.Text;
using System.IO;
using System.Data;
using System.Globalization;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using Word=Microsoft.Office.Interop.Word;
using MelreVex.Wireless.Client;
namespace QUAVIRA.MailDistribution
{
	public class MSWordMailMerge
	{
		#region Synchronous calling methods

		private MSWordMailMerge()
		{
		}
		/// <summary>
		/// Returns the Word version 
		/// </summary>
		/// <param name="wdApp">The Word.Application object</param>
		/// <returns>WORD version</returns>
		private static 	int GetVersion(Word.Application wdApp)
		{
			int iVersion = 0;
			string[] sver = wdApp.Version.Split('.');
			if( sver.Length>0 )
				iVersion = Convert.ToInt32(sver[0]) ;
			return iVersion;
		}

		/// <summary>
		/// Opens a word document
		/// </summary>
		/// <param name="wdApp">The Word.Application object</param>
		/// <param name="oFileName">The file that needs to opened</param>
		/// <returns>The Word.Document object</returns>
		private static Word._Document WordDocOpen(Word.Application wdApp,object oFileName)
		{
			Word._Document wdDoc = null;
			if( wdApp!=null )
			{
				Word.Documents wdDocs = wdApp.Documents;
				int iVersion = GetVersion(wdApp);

				// Each Word version takes a different Open overload with its own argument count:
				// 16 for version 8, 12 for 9, and 15 above 9. Below 8 nothing is opened and the
				// method returns null.
				switch( iVersion )
				{
					case 8:
						wdDoc = wdDocs.Open(
							ref oFileName,ref oMissing,ref oMissing,ref oMissing,ref oMissing,
							ref oMissing,ref oMissing,ref oMissing,ref oMissing,ref oMissing,
							ref oMissing,ref oMissing,ref oMissing,ref oMissing,ref oMissing,
							ref oMissing);
						break;
					case 9:
						wdDoc = wdDocs.Open2000(
							ref oFileName,ref oMissing,ref oMissing,ref oMissing,ref oMissing,
							ref oMissing,ref oMissing,ref oMissing,ref oMissing,ref oMissing,
							ref oMissing,ref oMissing);
						break;
					default: // > 9 
						if( iVersion>9 )
							wdDoc = wdDocs.Open2002(
								ref oFileName,ref oMissing,ref oMissing,ref oMissing,ref oMissing,
								ref oMissing,ref oMissing,ref oMissing,ref oMissing,ref oMissing,
								ref oMissing,ref oMissing,ref oMissing,ref oMissing,ref oMissing);
						break;
				}
			}
			return wdDoc;
		}

		/// <summary>
		/// Forms the header with first row of the datatable. For every column name, 
		/// list separator is appended
		/// </summary>
		/// <param name="tblSource">The datatable</param>
		/// <returns>The header with first row of the datatable</returns>
		private static string GetHeader(DataTable tblSource)
		{
			string sHeader = "";
			if( tblSource!=null && tblSource.Columns.Count>0 )
			{
				// The header fields are joined with the culture's list separator, e.g. "Name;City"
				// when the separator is ';'.
				string listSep = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
				sHeader = tblSource.Columns[0].ColumnName;
				for( int i=1;i<tblSource.Columns.Count;i++)
					 sHeader+=listSep+tblSource.Columns[i].ColumnName;
			}
			return sHeader;
		}


		/// <summary>
		/// Generates the data source file name 
		/// </summary>
		/// <param name="DataSourcePath">The path of the temporary data source file</param>
		/// <returns>The data source file name</returns>
		private static string GetDSFileName(string DataSourcePath)
		{
			string sDicPath = Path.GetDirectoryName(DataSourcePath);
			// A new GUID on every call keeps merges running at the same time from sharing one data
			// source file.
			string sFileName = System.Guid.NewGuid().ToString()+".doc";
			// Adds a backslash only when the directory does not already end with one. An empty
			// directory string gives the bare file name.
			if( sDicPath.Length==0 )
				return sFileName;
			return  sDicPath + (sDicPath[sDicPath.Length-1]=='\\'?sFileName:"\\"+sFileName);
		}

		#endregion



		#region Asynchronous calling methods
		private delegate void MailMergeDelegate(DataTable tbl, string sTemplateFileName);

		/// <summary>
		/// Begins asynchronous invokation of MailMerge method
		/// </summary>
		/// <param name="tbl">The datatable whose contents need to be mail merged</param>
		/// <param name="sTemplateFileName">The template file</param>
		/// <param name="aCallBack">The callback that being called once the MailMerge invokation
		/// is complete</param>
		/// <returns>The asynchronous result</returns>
		public static IAsyncResult  BeginMailMerge(DataTable tbl,string sTemplateFileName, AsyncCallback aCallBack)
		{
			MailMergeDelegate dele = new MailMergeDelegate(PerformMailMerge);
			// Runs PerformMailMerge on a thread-pool thread. EndMailMerge must be called to get
			// back any exception it threw.
			return dele.BeginInvoke(tbl,sTemplateFileName, aCallBack, null);
		}

		/// <summary>
		/// Ends asynchronous invokation of MailMerge method
		/// </summary>
		/// <param name="ar">The asynchronous result</param>
		public static void EndMailMerge(IAsyncResult ar)
		{
			// Only works with an IAsyncResult returned by BeginMailMerge, since the cast expects
			// that delegate type.
			MailMergeDelegate ord = (MailMergeDelegate)((AsyncResult)ar).AsyncDelegate;
			ord.EndInvoke(ar);
		}
		#endregion

		#region Actual Mail Merge Function

		/// <summary>
		/// Synchronous mail merge function that performs the mail merge 
		/// </summary>
		/// <param name="tblSource">The datatable whose values need to be mail merged</param>
		/// <param name="sTemplateFileName">The template file</param>
		public static void PerformMailMerge(DataTable tblSource, string sTemplateFileName)
		{
			Word.Application wdApp = null;
			try
			{
				// Generate a unique source file name for every mailmerge function call
				// This is required when mail merge is called simultaneously in a multithreaded application
				string dataSource =  GetDSFileName(sTemplateFileName);
				wdApp = new Word.ApplicationClass();
				Word._Document wdTempl = null;
				Word._Document wdSrcDoc = null;
				try
				{
					// Obtain header 
					object header = GetHeader(tblSource);
					// Word limits the header record for CreateDataSource to 255 characters, so
					// Word is quit before the message is shown and the merge ends without an
					// exception.
					if(header.ToString().Length>255)
					{
						((Word._Application)wdApp).Quit(ref oFalse,ref oMissing,ref oMissing);
						MessageBox.Show(ResManager.GetString(ResourceMessage.HEADER_MSG),
							ResManager.DefaultMessageCaption,
							MessageBoxButtons.OK,MessageBoxIcon.Error);
						return;
					}
				
					try
					{
						if(File.Exists(dataSource))
							File.Delete(dataSource);
					}
					catch(Exception)
					{
						// If the old file cannot be deleted, a fresh GUID name is used so this
						// call does not write over a file that may still be open.
						dataSource = GetDSFileName(sTemplateFileName);
					}
					object sDataSource  = dataSource;

					// Open the template file
					object oTemplateFileName = sTemplateFileName;
					wdTempl = WordDocOpen(wdApp,oTemplateFileName);
			
					// Create a new data source which contains only first row.
					// The first row will be extended with the contents of tblSource datatable
					wdTempl.MailMerge.CreateDataSource(
						ref sDataSource,ref oMissing,ref oMissing,
						ref header,ref oMissing,ref oMissing,
						ref oMissing,ref oMissing,ref oMissing);

					// Open the new data source which contains only the first header
					wdSrcDoc = WordDocOpen(wdApp,sDataSource);

					// New row is added copied from the first row and this row
					// is extended with the contents of tblSource
					DataRow firstRow = tblSource.Rows[0];
					// Every table row gets a data row: row 1 of the Word table is the header, so
					// DataTable row i goes to table row i+2. A row is added on every pass but the
					// last, because CreateDataSource already leaves one empty data row. With 3
					// rows, two are added, so the table holds 4 rows.
					for(int i=0;i<tblSource.Rows.Count;i++)
					{
						if(i < tblSource.Rows.Count-1)
							wdSrcDoc.Tables[1].Rows.Add(ref oMissing);

						for(int j=0;j<tblSource.Columns.Count;j++)
						{
							wdSrcDoc.Tables[1].Cell(i+2,j+1).Range.InsertAfter(tblSource.Rows[i][j].ToString());
						}

					}

				
						// Save document the first row copied n times for 
						// every row in tblSource
						wdSrcDoc.Save();


					
					// Close the data source
					wdSrcDoc.Close(ref oFalse,ref oMissing,ref oMissing);
					wdSrcDoc = null;

					// Send to New Document to avoid "Editing/Changing Selected Recipients
					// Causes Document to Reopen" dialog box
					wdTempl.MailMerge.Destination = Word.WdMailMergeDestination.wdSendToNewDocument;

					// Excecute the mail merge
					wdTempl.MailMerge.Execute(ref oFalse);

					wdTempl.Close(ref oFalse,ref oMissing,ref oMissing);
					wdTempl = null;

					// Word is made visible only after the template is closed, so the user sees
					// just the merged result.
					wdApp.Visible = true;
				}
				catch(Exception e)
				{
					if ( wdTempl!=null) 
						wdTempl.Close(ref oFalse,ref oMissing,ref oMissing);
					if ( wdSrcDoc!=null) 
						wdSrcDoc.Close(ref oFalse,ref oMissing,ref oMissing);
					if ( wdApp!=null) 
						((Word._Application)wdApp).Quit(ref oFalse,ref oMissing,ref oMissing);
					// Rethrowing with "throw e" resets the stack trace. The outer catch wraps it
					// as an incompatible-version error.
					throw e;
				}finally{
					try
					{
						// The temporary data source is deleted on every exit path, the early
						// return included. A failed delete only shows the support message.
						if(File.Exists(dataSource))
							File.Delete(dataSource);
					}
					catch
					{
						MessageBox.Show(ResManager.GetString(ResourceMessage.CONTACT_SUPPORT),
							ResManager.DefaultMessageCaption,
							MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
			catch(Exception e)
			{
				throw new Exception(
					ResManager.GetString(ResourceMessage.OFFICE_VERSION_IS_INCOMPATIBLE),e);
			}
		}
		#endregion

		static object oMissing = System.Reflection.Missing.Value;
		static object oFalse =  false;
		static object oTrue  = true;
	}
}
