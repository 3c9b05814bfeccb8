/*
 * Acts as the central store for widget descriptors, widget types, KPIs and per-user or global
 * settings, all read and written through an IDataProvider. The constructor loads types and manager
 * settings at once. Descriptors load lazily through GetCommonWidgets and stay cached in _widgets,
 * which the save, cancel and delete methods then work on. Descriptors travel to and from the
 * provider as XML written by XmlSerializer for their runtime type. Public delegate fields are
 * raised through the On methods, with the manager as sender.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using ValnoLia.Contract.Widgets;
using ValnoLia.Client.Widgets.Core.Controls;
using System.Linq;

namespace ValnoLia.Client.Widgets.Core
{
    public class WidgetManager
    {
        private readonly IDataProvider _provider;
        private WidgetTypeCollection _widgetTypes;
        private WidgetDescriptorCollection _widgets;
        /// <summary>
        /// -1 means no user, the same value the global settings methods send instead of a user id.
        /// </summary>
        private int currentUserID = -1;
        private string currentUserFullName = "NoName";
        private string companyName = "Company";
        private int currentStoreId = -1;
        private ManagerSettings managerSettings;
        /// <summary>
        /// These are public delegate fields rather than events, so outside code can assign them
        /// too; the On methods below raise them only when a handler is attached.
        /// </summary>
        public WidgetEventHandler WidgetDataChanged;
        public WidgetEventHandler WidgetStateChanged;
        public WidgetEventHandler WidgetDeleted;
        public WidgetEventHandler WidgetAdded;
        public WidgetEventHandler WidgetPosChanged;
        public WidgetEventHandler WidgetSizeChanged;

        /// <summary>
        /// Chooses which rows LoadWidgets requests; GetCommonWidgets sets it, and GetWidgetsForUser
        /// reads whatever value it was left at.
        /// </summary>
        public bool AllWidgets { get; set; }

        public WidgetTypeCollection WidgetTypes
        {
            get { return _widgetTypes; }
        }

        public WidgetDescriptorCollection Widgets
        {
            get { return GetCommonWidgets(true); }   //here we get all widgets - both active and inactive
        }

        public int CurrentUserID
        {
            get { return currentUserID; }
            set { currentUserID = value; }
        }

        public string CurrentUserFullName
        {
            get { return currentUserFullName; }
            set { currentUserFullName = value; }
        }

        public string CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        /// <summary>
        /// The application's default store is returned whenever the application instance exists;
        /// the stored value, -1 unless set, is returned only when there is no instance.
        /// </summary>
        public int CurrentStoreId
        {
            get
            {
                if (WirelessClient.ApplicationClient.Instance != null)
                    return WirelessClient.ApplicationClient.Instance.UserDefaultStore;
                else
                    return currentStoreId;
            }
            set
            {
                currentStoreId = value;
            }
        }

        public ManagerSettings ManagerSettings
        {
            get { return managerSettings; }
            set { managerSettings = value; }
        }

        /// <summary>
        /// A long time pattern containing the AM/PM designator tt gives a 12-hour pattern with hh
        /// and tt; otherwise HH gives 24-hour time. Month comes first in both.
        /// </summary>
        public string DateTimePattern
        {
            get { if (System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongTimePattern.Contains("tt")) return "MM/dd/yyyy hh:mm tt"; else return "MM/dd/yyyy HH:mm"; }     

        }


        #region constructors
        /// <summary>
        /// Loading runs inside the constructor, so provider errors surface here. With a null
        /// provider nothing is loaded, and InsertWidget, UpdateWidget and DeleteWidget throw.
        /// </summary>
        public WidgetManager(IDataProvider provider, int currentUserID)
        {
            _provider = provider;
            this.currentUserID = currentUserID;

            LoadData();
        }
        #endregion

        #region events handlers
        public void OnWidgetDataChanged(WidgetDescriptor wd)
        {
            if (WidgetDataChanged != null)
                WidgetDataChanged(this, new WidgetEventArg(wd));
        }

        public void OnWidgetStateChanged(WidgetDescriptor wd)
        {
            if (WidgetStateChanged != null)
                WidgetStateChanged(this, new WidgetEventArg(wd));
        }

        public void OnWidgetDeleted(WidgetDescriptor wd)
        {
            if (WidgetDeleted != null)
                WidgetDeleted(this, new WidgetEventArg(wd));
        }

        public void OnWidgetAdded(WidgetDescriptor wd)
        {
            if (WidgetAdded != null)
                WidgetAdded(this, new WidgetEventArg(wd));
        }

        public void OnPosChanged(WidgetDescriptor wd)
        {
            if (WidgetPosChanged != null)
                WidgetPosChanged(this, new WidgetEventArg(wd));
        }

        public void OnSizeChanged(WidgetDescriptor wd)
        {
            if (WidgetSizeChanged != null)
                WidgetSizeChanged(this, new WidgetEventArg(wd));
        }
        #endregion

        #region private methods
        /// <summary>
        /// The manager is assigned to the collection before rows are added, and each provider row
        /// is passed to Add as it is.
        /// </summary>
        private WidgetTypeCollection LoadWidgetTypes()
        {
            WidgetsSchema.WidgetTypeDataTable widgetTypeTable = _provider.LoadWidgetTypes();
            WidgetTypeCollection wtc = new WidgetTypeCollection();
            wtc.manager = this;

            foreach (WidgetsSchema.WidgetTypeRow row in widgetTypeTable)
            {
                wtc.Add(row);
            }
            return wtc;
        }

        /// <summary>
        /// Both overloads resolve the type by id from the loaded type list and throw
        /// ArgumentException when the id is unknown.
        /// </summary>
        private WidgetDescriptor CreateWidget(WidgetsSchema.WidgetRow rowWidget)
        {
            WidgetType wt = _widgetTypes.GetById(rowWidget.WidgetTypeID);
            if (wt != null)
                return wt.CreateWidget(rowWidget);

            throw new ArgumentException("Invalid Widget Type Id", "widgetTypeId");
        }

        private WidgetDescriptor CreateWidget(int widgetTypeId)
        {
            WidgetType wt = _widgetTypes.GetById(widgetTypeId);
            if (wt != null)
                return wt.CreateWidget();

            throw new ArgumentException("Invalid Widget Type Id", "widgetTypeId");
        }

        private WidgetDescriptorCollection LoadWidgets()
        {
            // The common set is requested with user id 0; the flag sent is the inverse of
            // AllWidgets, so AllWidgets true sends false.
            WidgetsSchema.WidgetDataTable widgetTable = _provider.LoadWidgets(0, !AllWidgets);
            WidgetDescriptorCollection widgetCollection = new WidgetDescriptorCollection();
            widgetCollection.manager = this;

            // Types are normally loaded by the constructor; this loads them only when that has not
            // happened.
            if (_widgetTypes == null)
                _widgetTypes = LoadWidgetTypes();

            foreach (WidgetsSchema.WidgetRow rowWidget in widgetTable)
            {
                WidgetDescriptor wd = CreateWidget(rowWidget);
                widgetCollection.Add(wd);

            }

            // Each system type without a descriptor in the loaded set gets a default one. It is
            // inserted in the store at once to obtain its id, then added.
            foreach (WidgetType wt in _widgetTypes)
            {
                if (wt.isSystem && !widgetCollection.IsWidgetTypeExists(wt.id))
                {
                    WidgetDescriptor wd = CreateWidget(wt.id);
                    wd.widgetID = InsertWidget(wd);
                    widgetCollection.Add(wd);
                }
            }

            return widgetCollection;
        }

        /// <summary>
        /// Reloads when nothing is cached or the requested flag differs from AllWidgets, and sets
        /// AllWidgets first because LoadWidgets reads it. For example, a cache built with true and
        /// a call with false reload and replace _widgets, so earlier references keep the old
        /// collection.
        /// </summary>
        public WidgetDescriptorCollection GetCommonWidgets(bool allWidgets = true)
        {
            if (_widgets == null || AllWidgets != allWidgets)
            {
                AllWidgets = allWidgets;
                _widgets = LoadWidgets();
            }

            return _widgets;
        }

        /// <summary>
        /// Builds a new collection on every call, adds no system widgets, and takes its filter flag
        /// from the current AllWidgets value.
        /// </summary>
        public WidgetDescriptorCollection GetWidgetsForUser(int userId)
        {
            WidgetsSchema.WidgetDataTable widgetTable = _provider.LoadWidgets(userId, !AllWidgets);
            WidgetDescriptorCollection widgetCollection = new WidgetDescriptorCollection();
            widgetCollection.manager = this;

            foreach (WidgetsSchema.WidgetRow rowWidget in widgetTable)
            {
                WidgetDescriptor wd = CreateWidget(rowWidget);
                widgetCollection.Add(wd);
            }

            return widgetCollection;
        }

        /// <summary>
        /// The stored manager settings are read before a new record stamped with the current time
        /// is saved. ManagerSettings therefore keeps the previous login time, or DateTime.MinValue
        /// on a first login, while the store already holds this one.
        /// </summary>
        private void LoadData()
        {
            if (_provider != null)
            {
                _widgetTypes = LoadWidgetTypes();

                // Manager settings:
                this.managerSettings = this.GetUserSettings(typeof(ManagerSettings), UserSettingType.Manager) as ManagerSettings;
                if (managerSettings == null)
                {
                    managerSettings = new ManagerSettings();
                    managerSettings.LastLoginTime = DateTime.MinValue;
                }

                ManagerSettings settings = new ManagerSettings();
                settings.LastLoginTime = DateTime.Now;
                SaveUserSettings(settings, UserSettingType.Manager);
            }

        }
        #endregion

        #region public methods
        public WidgetDescriptor GetWidget(int widgetId)
        {
            ValnoLia.Contract.Widgets.WidgetsSchema.WidgetRow rowWidget = _provider.LoadWidgetData(widgetId);
            if (rowWidget == null) return null;
            return CreateWidget(rowWidget);
        }

        /// <summary>
        /// An empty caption is rejected with ArgumentNullException just like a null one; the
        /// provider's return value is the new widget id.
        /// </summary>
        public int InsertWidget(WidgetDescriptor wd)
        {
            if (String.IsNullOrEmpty(wd.caption))
                throw new ArgumentNullException("caption");

            if (_provider != null)
                return _provider.InsertWidget(wd.caption, wd.widgetTypeID, SerializeWidget(wd), wd.userId, wd.IsActive, wd.isPublished, wd.ParentID, wd.SortOrderId);

            throw new Exception("Data provider is null.");
        }

        public void UpdateWidget(WidgetDescriptor wd)
        {
            if (String.IsNullOrEmpty(wd.caption))
                throw new ArgumentNullException("caption");

            if (_provider != null)
                _provider.UpdateWidget(wd.widgetID, wd.caption, wd.widgetTypeID, SerializeWidget(wd), wd.userId, wd.IsActive, wd.isPublished, wd.ParentID, wd.SortOrderId);
            else
                throw new Exception("Data provider is null.");
        }

        /// <summary>
        /// Reads _widgets, so GetCommonWidgets must have run. The deleted event fires before the
        /// provider call, while the descriptor is still cached, and the descriptor leaves the cache
        /// only after the provider delete returns.
        /// </summary>
        public void DeleteWidget(int widgetId)
        {
            WidgetDescriptor wd = _widgets.GetById(widgetId);
            if (wd != null)
                this.OnWidgetDeleted(wd);

            if (_provider != null)
            {
                _provider.DeleteWidget(widgetId);
                if (wd != null) _widgets.Remove(wd);
            }

            else
                throw new Exception("Data provider is null.");
        }

        /// <summary>
        /// A widgetID of -1 marks a descriptor never stored, so it is inserted and given the new
        /// id; otherwise it is updated. Only the position flag is cleared here.
        /// </summary>
        public void SaveWidget(WidgetDescriptor wd)
        {
            if (wd.widgetID == -1)
                wd.widgetID = InsertWidget(wd);
            else
                UpdateWidget(wd);
            wd.isPositionModified = false;
        }

        /// <summary>
        /// Saves only descriptors that were moved or changed their active state, then clears both
        /// flags.
        /// </summary>
        public void SaveCommonWidgets()
        {
            foreach (WidgetDescriptor wd in _widgets)
            {
                if (wd.isPositionModified || wd.isStateChanged)
                {
                    SaveWidget(wd);
                    wd.isStateChanged = wd.isPositionModified = false;
                }
            }
        }

        /// <summary>
        /// A set isStateChanged means IsActive was toggled since the last save, so one flip
        /// restores it: active true, toggled to false, cancelled back to true.
        /// </summary>
        public void CancelWidgetStateChange()
        {
            foreach (WidgetDescriptor wd in _widgets)
            {
                if (wd.isStateChanged)
                {
                    wd.IsActive = !wd.IsActive;
                    wd.isStateChanged = false;
                }
            }
        }

        /// <summary>
        /// Uses the runtime type, so fields of derived descriptor classes are written as well.
        /// </summary>
        public string SerializeWidget(WidgetDescriptor wd)
        {
            XmlSerializer ser = new XmlSerializer(wd.GetType());

            StringBuilder sb = new StringBuilder();
            StringWriter sw = new StringWriter(sb);

            ser.Serialize(sw, wd);

            return sb.ToString();
        }
        #endregion

        #region  data manager methods
        public decimal? GetMyCommissions(DateTime dateFrom, DateTime dateTo, bool getFromWR)
        {
            // Only the whole-hour part of the UTC offset is sent, along with the daylight saving
            // flag; an offset of plus 5 hours 30 minutes sends 5.
            TimeSpan ts = System.TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            ValnoLia.Contract.Widgets.Commission.ResponseRow data = _provider.GetCommission(dateFrom, dateTo, this.currentUserID, ts.Hours, System.TimeZone.CurrentTimeZone.IsDaylightSavingTime(DateTime.Now), getFromWR);
            // A null amount in the response row becomes a null result rather than zero.
            if (data.IsCommissionAmountNull())
                return null;

            return Convert.ToDecimal(data.CommissionAmount);
        }

        //---------------------- KPI -----------------------------
        KPICollection kpiList;
        /// <summary>
        /// Clears every cached KPI's values so each one reloads when navigation next reaches it;
        /// does nothing before GetKPIs has built the list.
        /// </summary>
        public void ResetKPIs()
        {
            if (kpiList == null)
                return;
            
            foreach (KPI k in kpiList)
            {
                k.IsLoaded = false;
            }

        }
        /// <summary>
        /// Built once from the provider's list with ids and names only; values load later through
        /// LoadKPI.
        /// </summary>
        public KPICollection GetKPIs()
        {
            if (kpiList == null)
            {
                kpiList = new KPICollection();
                kpiList.manager = this;
                ValnoLia.Contract.Widgets.KPI.ListDataTable kl = _provider.GetKPIList();
                foreach (ValnoLia.Contract.Widgets.KPI.ListRow kr in kl)
                {
                    kpiList.Add(new KPI(kr.KpiID, kr.KpiName));
                }
            }
            return kpiList;
        }

        /// <summary>
        /// Replaces the values with the six named results for the current store and user, then
        /// stamps that store so that KPICollection can detect when a store change needs a reload.
        /// </summary>
        public void LoadKPI(KPI kpi)
        {
            kpi.Values = new List<KPIValue>();
            ValnoLia.Contract.Widgets.KPI.ResponseRow r = _provider.LoadKPI(kpi.Id, this.CurrentStoreId, currentUserID);
            kpi.Values.Add(new KPIValue(KPI.KPIValue_IsOnTarget, r.IsOnTarget));
            kpi.Values.Add(new KPIValue(KPI.KPIValue_MTDFact, r.MTDFact));
            kpi.Values.Add(new KPIValue(KPI.KPIValue_PaceValue, r.PaceValue));
            kpi.Values.Add(new KPIValue(KPI.KPIValue_TargetPercent, r.TargetPercent));
            kpi.Values.Add(new KPIValue(KPI.KPIValue_TargetValue, r.TargetValue));
            kpi.Values.Add(new KPIValue(KPI.KPIValue_YesterdayFact, r.YesterdayFact));
            kpi.Storeid = this.CurrentStoreId;
        }
        //-------------------------------------------------------

        public void SaveUserSettings(UserSettings settings, UserSettingType setType)
        {
            // Serializes with the runtime type, so a subclass's fields are written, and stores the
            // XML under the current user and the setting kind cast to int.
            XmlSerializer ser = new XmlSerializer(settings.GetType());

            StringBuilder sb = new StringBuilder();
            StringWriter sw = new StringWriter(sb);

            ser.Serialize(sw, settings);
            _provider.SaveUserSettings(this.currentUserID, sb.ToString(), (int)setType);
        }

        public UserSettings GetUserSettings(Type settingsType, UserSettingType setType)
        {
            // An empty string means nothing is stored and gives null; a settingsType not derived
            // from UserSettings also yields null through the as cast.
            string settingsString = _provider.GetUserSettings(this.currentUserID, (int)setType);
            if (settingsString.Length > 0)
            {
                XmlSerializer ser = new XmlSerializer(settingsType);
                StringReader sr = new StringReader(settingsString);
                return (ser.Deserialize(sr) as UserSettings);
            }
            else return null;

        }

        public void SaveGlobalSettings(UserSettings settings, UserSettingType setType)
        {
            XmlSerializer ser = new XmlSerializer(settings.GetType());

            StringBuilder sb = new StringBuilder();
            StringWriter sw = new StringWriter(sb);

            ser.Serialize(sw, settings);
            // Works like SaveUserSettings, but sends -1 instead of the current user id.
            _provider.SaveUserSettings(-1, sb.ToString(), (int)setType);
        }

        public UserSettings GetGlobalSettings(Type settingsType, UserSettingType setType)
        {
            // Reads the entry stored under -1; an empty string means none and gives null.
            string settingsString = _provider.GetUserSettings(-1, (int)setType);
            if (settingsString.Length > 0)
            {
                XmlSerializer ser = new XmlSerializer(settingsType);
                StringReader sr = new StringReader(settingsString);
                return (ser.Deserialize(sr) as UserSettings);
            }
            else return null;
        }
        #endregion

    }
}
