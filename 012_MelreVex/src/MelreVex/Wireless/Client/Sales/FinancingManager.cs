/*
 * Caches the financing programs configured for the current store and picks a program for a product
 * and bundle. The program table is a static DataSet loaded lazily from the server by a
 * stored-procedure request, and every instance shares it. Each instance also keeps a map from
 * "productID_bundleID" to the program chosen for that pair. The criteria-based SearchProgram
 * overloads fill this map through AddActiveProgram, and the (productID, bundleID) and (productID)
 * overloads only read it back, so those lookups find something only after a criteria search has
 * run. Each constructed manager is tracked by weak reference so ClearAll can reset every live
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using WWCommon = wscommon;
using WirelessClient;
using System.Linq;
using System.IO;
using MelreVex.Wireless.Business.Entities.Product;
using ValnoLia.Client.CreditChecks;

namespace MelreVex.Wireless.Client.Sales
{
    public class FinancingManager
    {
        /// <summary>
        /// Null means the table is not loaded; the next DBPrograms access loads it again.
        /// </summary>
        private static DataSet _dbPrograms = null;
        /// <summary>
        /// Holds the store the cached table belongs to and is sent as the LocationID parameter; it
        /// starts at 0.
        /// </summary>
        private static int _locationID;

        /// <summary>
        /// Weak references let ClearAll reach live managers without keeping them alive; dead
        /// entries are pruned on each construction.
        /// </summary>
        private static List<WeakReference> _allFinManagers = new List<WeakReference>();

        //[productID_bundleID, FinProgram]
        private Dictionary<string, FinancingProgram> _finPrograms = new Dictionary<string, FinancingProgram>(); 

        public FinancingManager()
        {
            // On a store change, Clear drops the shared table so the next DBPrograms access
            // reloads it for the new store.
            if (WirelessClient.ApplicationClient.GetCurrentStoreIdentity() != _locationID)
            {
                _locationID = WirelessClient.ApplicationClient.GetCurrentStoreIdentity();
                Clear();
            }
            _allFinManagers.RemoveAll(w => !w.IsAlive);
            _allFinManagers.Add(new WeakReference(this));
        }

        /// <summary>
        /// Builds a FinancingProgram for each row in table order and returns the first active one
        /// whose ProgramName equals the name exactly. It returns null when nothing matches or the
        /// set has no tables, and it records nothing in the map.
        /// </summary>
        public FinancingProgram SearchProgramByName(string nameProgram)
        {
            if (DBPrograms.Tables.Count > 0)
            {
                foreach (DataRow key in DBPrograms.Tables[0].Rows)
                {
                    FinancingProgram currentFinancingProgram = new FinancingProgram(key);

                    if (currentFinancingProgram.IsActive)
                    {
                        if (currentFinancingProgram.ProgramName == nameProgram)
                        {
                            return currentFinancingProgram;
                        }
                    }
                }
            }
            return null;
        }

        private static DataSet DBPrograms
        {
            get
            {
                // Loading sends a request naming the stored procedure with LocationID, asks for a
                // return table called FinancingPrograms, restores the response, and reads its Data
                // string as XML into a new DataSet.
                if (_dbPrograms == null)
                {
                    WWCommon.RequestMessage rq = new wscommon.RequestMessage("sp_execute",
                                                                            "spFinancingConfiguration_DetailsGetInfo");

                    rq.addParameter("LocationID", _locationID);
                    rq.addReturnTable("FinancingPrograms");

                    WWCommon.ResponseMessage er = WWCommon.ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(rq.ToString(), null));

                    _dbPrograms = new DataSet();

                    _dbPrograms.ReadXml(new StringReader(er.Data));
                }
                return _dbPrograms;
            }
        }

        /// <summary>
        /// A non-empty quavonixId bypasses the remembered map and searches by name.
        /// </summary>
        public FinancingProgram SearchProgram(Int32 productID, Int32 bundleID, string quavonixId = null)
        {
            if (!string.IsNullOrEmpty(quavonixId))
            {
                return SearchProgramByName(quavonixId);
            }

            string key = GetKey(productID, bundleID);

            // A key recorded with a null program returns null, the same as a key that was never
            // recorded.
            if (_finPrograms.ContainsKey(key))
            {
                return _finPrograms[key];
            }

            return null;
        }

        public FinancingProgram SearchProgram(Int32 productID, string quavonixId = null)
        {
            if (!string.IsNullOrEmpty(quavonixId))
            {
                return SearchProgramByName(quavonixId);
            }

            // Returns the first non-null program stored under any bundle of this product. The "_"
            // suffix makes product 12 match "12_3" but not "123_3". When several bundles match,
            // dictionary enumeration order decides which is returned.
            var ge = _finPrograms.GetEnumerator();

            while (ge.MoveNext())
            {
                if (ge.Current.Key.StartsWith(productID.ToString() + "_"))
                {
                    if (ge.Current.Value != null)
                    {
                        return ge.Current.Value;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Matches only active criteria-1 programs without a QUAVONIXId. FinancingSuggestedProduct must
        /// have at least two ';' parts with a numeric first part, for example "42;x", which selects
        /// the item whose SuggestItemID is 42. The program is recorded under that item's ProductID
        /// with the given bundleID.
        /// </summary>
        public FinancingProgram SearchProgram(Int32 productID, Int32 bundleID, SuggestSaleItem[] items)
        {
            if (DBPrograms.Tables.Count > 0)
            {
                foreach (DataRow dr in DBPrograms.Tables[0].Rows)
                {
                    FinancingProgram currentFinancingProgram = new FinancingProgram(dr);

                    if (!currentFinancingProgram.IsActive)
                    {
                        continue;
                    }

                    if (!string.IsNullOrEmpty(currentFinancingProgram.QUAVONIXId))
                    {
                        continue;
                    }

                    if (currentFinancingProgram.FinancingCriteriaID != 1)
                    {
                        continue;
                    }

                    int currentFinancingCriteria = 0;

                    string ps = currentFinancingProgram.FinancingSuggestedProduct;

                    // The split needs more than one part and a numeric first part; for example,
                    // "7" alone is rejected.
                    if (currentFinancingProgram.FinancingCriteriaID == 1 && !string.IsNullOrEmpty(ps) && ps.Split(';').Length > 1 && Int32.TryParse(ps.Split(';')[0], out currentFinancingCriteria))
                    {
                        // The match is recorded under the matched item's ProductID rather than
                        // under the productID argument.
                        SuggestSaleItem si = items.FirstOrDefault(x => x.SuggestItemID == currentFinancingCriteria);

                        if (si != null)
                        {
                            AddActiveProgram(si.ProductID, bundleID, currentFinancingProgram);
                            return currentFinancingProgram;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Matches only active criteria-2 programs without a QUAVONIXId for the given carrier.
        /// ParameterName decides which ID is compared against the comma list, for example "5,,7"
        /// gives ["5","7"]. IDs must match as exact strings, so "05" never matches 5.
        /// </summary>
        public FinancingProgram SearchProgram(Int32 productID, Int32 bundleID, Int32 planID, Int32 contractTypeID, List<PlanOption> planOptions, Int32 carrierId = -1)
        {
            if (DBPrograms.Tables.Count > 0)
            { 
                // Without a carrier nothing is searched, and nothing is recorded in the map.
                if(carrierId == -1)
                {
                    return null;
                }

                foreach (DataRow dr in DBPrograms.Tables[0].Rows)
                {
                    var currentFinancingProgram = new FinancingProgram(dr);

                    if (!currentFinancingProgram.IsActive)
                    {
                        continue;
                    }

                    if (!String.IsNullOrEmpty(currentFinancingProgram.QUAVONIXId))
                    {
                        continue;
                    }

                    // ParameterValue is split on commas with empty entries dropped, and a row with
                    // no IDs left is skipped.
                    var ps = currentFinancingProgram.ParameterValue.ToString().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    if ((currentFinancingProgram.FinancingCriteriaID != 2) ||
                       (currentFinancingProgram.Carrier == -1) ||
                       (ps.Length == 0))
                    {
                        continue;
                    }

                    var servicePlan = MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanDictionary.GetServicePlanByID(planID);

                    if (currentFinancingProgram.Carrier == carrierId)
                    {
                        // ParameterName is compared exactly against three names, and a row with
                        // any other name never matches.
                        if (currentFinancingProgram.ParameterName == "Service Plan")
                        {
                            if (ps.Any(x => x == planID.ToString()))
                            {
                                AddActiveProgram(productID, bundleID, currentFinancingProgram);
                                return currentFinancingProgram;
                            }
                        }
                        else if (currentFinancingProgram.ParameterName == "Contract Type")
                        {
                            if (ps.Any(x => x == contractTypeID.ToString()))
                            {
                                AddActiveProgram(productID, bundleID, currentFinancingProgram);
                                return currentFinancingProgram;
                            }
                        }
                        else if (currentFinancingProgram.ParameterName == "Plan Option")
                        {
                            // A single plan option whose ID appears in the list is enough to
                            // select the program.
                            foreach (var po in planOptions)
                            {
                                if (ps.Any(x => x == po.ID.ToString()))
                                {
                                    AddActiveProgram(productID, bundleID, currentFinancingProgram);
                                    return currentFinancingProgram;
                                }
                            }
                        }
                    }
                }
                // When no row matches, null is stored for the pair. A later keyed SearchProgram
                // then returns null instead of an earlier match.
                AddActiveProgram(productID, bundleID, null);
            }
            return null;
        }

        /// <summary>
        /// Finds the row whose ProgramID equals the argument and returns that row's configName
        /// column as text. It returns null when there are no tables, no matching row, or a DBNull
        /// value.
        /// </summary>
        public static string GetConfigValue(int programID, string configName)
        {
            if (DBPrograms.Tables.Count > 0)
            {
                DataRow[] dr = DBPrograms.Tables[0].Select( "ProgramID = " + programID.ToString() );

                if (dr.Length > 0 && !Convert.IsDBNull(dr[0][configName]))
                {
                    return dr[0][configName].ToString();
                }
            }

            return null;
        }

        /// <summary>
        /// Product 12 with bundle 3 gives "12_3".
        /// </summary>
        private string GetKey(Int32 productID, Int32 bundleID) 
        {
            return productID.ToString() + "_" + bundleID.ToString();
        }

        /// <summary>
        /// Adds the pair or overwrites an existing entry, and a null program is allowed.
        /// </summary>
        public void AddActiveProgram(Int32 productID, Int32 bundleID, FinancingProgram finProgram) 
        {
            string key = GetKey(productID, bundleID);

            if (!_finPrograms.ContainsKey(key))
            {
                _finPrograms.Add(key, finProgram);
            }
            else
            {
                _finPrograms[key] = finProgram;
            }
        }

        /// <summary>
        /// Nulling the static table affects every instance, while only this instance's map is
        /// emptied.
        /// </summary>
        public void Clear()
        {
            _dbPrograms = null;
            _finPrograms.Clear();
        }

        /// <summary>
        /// Clears the shared table and the map of every manager still reachable through its weak
        /// reference.
        /// </summary>
        public static void ClearAll()
        {
            foreach (var item in _allFinManagers)
            {
                var manager = item.Target as FinancingManager;
                if (manager != null)
                {
                    manager.Clear();
                }
            }
        }
    }
}
