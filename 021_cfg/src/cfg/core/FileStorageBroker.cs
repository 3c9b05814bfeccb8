/*
 * Stores transport rows in an XML file at the configured local path and reads them back. Save
 * merges incoming rows into the existing file by parameter name. Load turns the file into
 * TransportContext arrays through PersistentBroker.PrepareToLoad.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using MelreVex.Configuration.Core.UIP;

namespace cfg.core
{
    public class FileStorageBroker
    {
        private FileStorageBroker()
        {
        }

        /// <summary>
        /// Incoming rows are matched to stored rows by Name alone. Every match takes the new TypeOf
        /// and Value but keeps its own ContextIdentity. Unmatched rows become new rows. If the file
        /// or its TransportValue table is missing, the incoming set is merged whole. The incoming
        /// set must contain a TransportValue table.
        /// </summary>
        public static void Save(DataSet dataSet)
        {
			using (DataSet currentDataSet = new DataSet())
			{
				if (File.Exists(ConfigurationExplorerConfig.LocalFilePath))
				{
					currentDataSet.ReadXml(ConfigurationExplorerConfig.LocalFilePath);

					if (currentDataSet.Tables.Contains("TransportValue"))
					{
						DataTable oTable = currentDataSet.Tables["TransportValue"];

						ArrayList newRows = new ArrayList();

						foreach (DataRow row in dataSet.Tables["TransportValue"].Rows)
						{
							// Single quotes are doubled for the filter, so a name such as O'Neil
							// is matched as 'O''Neil'.
							var rows = oTable.Select(string.Format("Name = '{0}'", Convert.ToString(row["Name"]).Replace("'", "''")));
							if (rows != null && rows.Length > 0)
							{
								foreach (DataRow storedRow in rows)
								{
									storedRow["TypeOf"] = row["TypeOf"];
									storedRow["Value"] = row["Value"];
									storedRow.AcceptChanges();
								}
							}
							else
							{
								DataRow newRow = oTable.NewRow();
								newRow["Name"] = row["Name"];
								newRow["TypeOf"] = row["TypeOf"];
								newRow["Value"] = row["Value"];
								newRow["ContextIdentity"] = row["ContextIdentity"];

								newRows.Add(newRow);
							}
						}

						// New rows are added only after the loop, so two incoming rows with the
						// same unmatched name both become new rows.
						foreach (DataRow row in (DataRow[])newRows.ToArray(typeof(DataRow)))
						{
							oTable.Rows.Add(row);
						}

						oTable.AcceptChanges();
					}
					else
					{
						currentDataSet.Merge(dataSet);
					}
				}
				else
				{
					currentDataSet.Merge(dataSet);
				}

				currentDataSet.WriteXml(ConfigurationExplorerConfig.LocalFilePath);
			}
        }

        /// <summary>
        /// Returns null when the file is missing, unreadable, or fails conversion, because every
        /// exception is caught here.
        /// </summary>
        public static TransportContext[] Load()
        {
            TransportContext[] result = null;
			
	        try
			{
				using (TransportDataSet currentDataSet = new TransportDataSet())
				{
                    currentDataSet.ReadXml(ConfigurationExplorerConfig.LocalFilePath);

					result = PersistentBroker.PrepareToLoad(currentDataSet);
				}
              
	        }
	        catch (Exception)
	        {
		      
	        }

	        return result;
        }
    }
}
