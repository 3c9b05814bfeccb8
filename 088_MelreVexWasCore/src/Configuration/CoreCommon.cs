using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web.Configuration;
using System.Text.RegularExpressions;
using System.Web.Hosting;
using System.Diagnostics;

namespace MelreVex.Was.Core.Configuration
{
    #region Configuration.

    /// <summary>
    /// Root section group read from the "melrevex.was" group in App.config or Web.config; one
    /// instance is cached process-wide in Global.
    /// </summary>
    public class CoreConfiguration : ConfigurationSectionGroup
    {
        /// <summary>
        /// Nombre por el cual es reconocida la sección en el archivo App.config ó Web.config.
        /// </summary>
        public const string key_SectionName = "melrevex.was";

        /// <summary>
        /// Shared lock for both the lazy load in Global and the explicit reload in Configure, so
        /// readers never see a half-assigned value.
        /// </summary>
        private static object so_global = new object();

        /// <summary>
        /// Obtiene la configuración de la sección "modules".
        /// </summary>
        public ModulesSection SectionModules
        {
            // The "as" cast returns null when the section is absent or declared with another type,
            // so callers must check for null.
            get { return Sections["modules"] as ModulesSection; }
        }

        /// <summary>
        /// Obtiene la configuración de la sección "security". 
        /// </summary>
        public SecuritySectionGroup GroupSecurity
        {
            get { return SectionGroups["security"] as SecuritySectionGroup; }
        }        

        /// <summary>
        /// Obtiene la configuración de la sección health.
        /// </summary>
        public HealthConfigurationGroup GroupHealth
        {
            // Read from Sections, not SectionGroups, because this type is a ConfigurationSection
            // despite its name; null when "health" is not declared.
            get { return Sections["health"] as HealthConfigurationGroup; }
        }

        private static CoreConfiguration _global;
        /// <summary>
        /// obtiene la información de configuración de una instancia en ejecución.
        /// </summary>
        public static CoreConfiguration Global
        {
            get
            {
                // Double-checked load: the first test skips the lock once loaded, and the second
                // keeps two threads from both calling Configure.
                if (_global == null)
                {
                    lock (so_global)
                    {
                        // Configure takes the same lock again; this is allowed because Monitor
                        // locks are reentrant on the same thread.
                        if (_global == null)
                            Configure();
                    }
                }
                // Can still be null when the group is not declared in the configuration file,
                // since CreateFrom's cast passes null through.
                return _global;
            }
        }
        
        private static CoreConfiguration CreateFrom()
        {
            System.Configuration.Configuration _configuration;
            bool IsHosted = HostingEnvironment.IsHosted;

            // Under ASP.NET the application's root Web.config is opened; otherwise the per-user
            // roaming and local exe configuration is merged in.
            if (IsHosted)
                _configuration = WebConfigurationManager.OpenWebConfiguration("~");
            else
                _configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);


            // Throws InvalidCastException if the group exists but is registered with a different
            // type; returns null if the group is missing.
            return (CoreConfiguration)_configuration.GetSectionGroup(key_SectionName);
        }

        /// <summary>
        /// Carga en la variable miembro "_global" un objeto configuración del tipo "CoreConfiguration" según la memória
        /// alocada a los archivos de configuración de la aplicación (App.config ó Web.config).
        /// </summary>
        public static void Configure()
        {
            // Calling this again rereads the file and replaces the cached instance, and the old
            // instance is dropped.
            lock (so_global)
            {
                _global = CreateFrom();
            }
        }
    }

    public class HealthConfigurationGroup : ConfigurationSection
    {
        /// <summary>
        /// Nombre por el cual es reconocida la sección en el archivo App.config ó Web.config.
        /// </summary>
        public const string key_SectionName = "health";

        /// <summary>
        /// Configuración del elemento memoryterminator.
        /// </summary>
        [ConfigurationProperty("memoryterminator")]
        public MemoryTerminatorConfigurationElement MemoryTerminator
        {
            get { return base["memoryterminator"] as MemoryTerminatorConfigurationElement; }
        }
    }

    /// <summary>
    /// Elemento de configuración que permite configurar el comportamiento del monitor de memoria.
    /// </summary>
    public class MemoryTerminatorConfigurationElement : ConfigurationElement
    {
        /// <summary>
        /// Nombre por el cual es reconocida la sección en el archivo App.config ó Web.config.
        /// </summary>
        public const string key_SectionName = "memoryterminator";

        private const string attribute_Enable = "enable";
        private const string attribute_PerformanceCounter = "performanceCounter";
        private const string attribute_InstanceName = "instance";
        private const string attribute_Limit = "limit";
        private const string attribute_LogFileName = "logFile";
        /// <summary>
        /// Per-instance lock that guards the lazy creation of the shared performance counter.
        /// </summary>
        private object so_access = new object();

        /// <summary>
        /// Indica si el monitor de memória está habilitado o no.
        /// </summary>
        [ConfigurationProperty(attribute_Enable, DefaultValue = true)]
        [DefaultSettingValue("true")]
        public bool Enable
        {
            // The unboxing casts on these properties assume the configuration system supplies a
            // value of the declared type for each attribute.
            get { return (bool)base[attribute_Enable]; }
        }

        /// <summary>
        /// Obtiene o establece el nombre del contador de rendimiento.
        /// </summary>
        [ConfigurationProperty(attribute_PerformanceCounter, DefaultValue = @"Memory\% Committed Bytes In Use")]
        [DefaultSettingValue(@"Memory\% Committed Bytes In Use")]
        public string PerformanceCounterName
        {
            get { return (string)base[attribute_PerformanceCounter]; }
        }

        /// <summary>
        /// Obtiene o establece el valor del indicador del contador de rendimiento de memoria.
        /// </summary>
        [ConfigurationProperty(attribute_Limit, DefaultValue = 70L)]
        [DefaultSettingValue("70")]
        public long LimitValue
        {
            get { return (long)base[attribute_Limit]; }
        }
        
        /// <summary>
        /// Obtiene o establece el nombre de archivo de Log.
        /// </summary>
        [ConfigurationProperty(attribute_LogFileName)]
        [DefaultSettingValue("health.memoryterminator.log")]
        public string LogFile
        {
            get { return (string)base[attribute_LogFileName]; }
        }

        /// <summary>
        /// Obtiene o establece el nombre de la instancia contador de rendimiento.
        /// </summary>
        [ConfigurationProperty(attribute_InstanceName)]
        [DefaultSettingValue("_Total")]
        public string InstanceName
        {
            get { return (string)base[attribute_InstanceName]; }
        }


        /// <summary>
        /// Created lazily on first use and then reused by every caller of this element.
        /// </summary>
        private PerformanceCounter _sharedPerformanceCounter;

        /// <summary>
        /// Indica si hay un contador de rendimiento disponible para el monitor de memória.
        /// </summary>
        public bool IsCounterAvailable
        {
            get
            {
                // Reading this creates the counter on first access, which may touch the
                // performance counter registry.
                return PerformanceCounterInstance != null;
            }
        }

        /// <summary>
        /// Obtiene un objeto tipo ContadorRendimiento disponible del monitor de memória.
        /// </summary>
        public PerformanceCounter PerformanceCounterInstance
        {
            get
            {
                // When creation yields null, the field stays null, so every later access retries
                // GetPerformanceCounter.
                if (_sharedPerformanceCounter == null)
                {
                    lock (so_access)
                    {
                        if (_sharedPerformanceCounter == null)
                            _sharedPerformanceCounter = GetPerformanceCounter();
                    }
                }
                return _sharedPerformanceCounter;
            }
        }

        /// <summary>
        /// Crea el contador de rendimiento utilizado por el monitor de memoria.
        /// </summary>
        private PerformanceCounter GetPerformanceCounter()
        {
            PerformanceCounter counter = null;
            // Expects "Category\Counter", for example "Memory\% Committed Bytes In Use" giving
            // category "Memory" and counter "% Committed Bytes In Use".
            List<string> _valuesFromPerformanceCounter = new List<string>(PerformanceCounterName.Split('\\'));

            // Any other number of parts, such as a name with no backslash or with two, returns
            // null with no message.
            if (_valuesFromPerformanceCounter.Count == 2)
            {
                _valuesFromPerformanceCounter[0] = _valuesFromPerformanceCounter[0].Trim();
                _valuesFromPerformanceCounter[1] = _valuesFromPerformanceCounter[1].Trim();

                if (_valuesFromPerformanceCounter[0].Length == 0 || _valuesFromPerformanceCounter[1].Length == 0)
                {
                   Console.WriteLine("Ohhh, fuck , Who did write empty name or category for performance counter ?");
                   return null;
                }
                // Checked before the counter so that CounterExists is never called for a missing
                // category.
                if (!PerformanceCounterCategory.Exists(_valuesFromPerformanceCounter[0]))
                {
                    Console.WriteLine("fuck , the performance counter category doesn't exist?");
                    return null;

                }
                if (!PerformanceCounterCategory.CounterExists(_valuesFromPerformanceCounter[1], _valuesFromPerformanceCounter[0]))
                {
                    Console.WriteLine("Toad have being fucked the viper, the performance counter doesn't exist? Who is fool?");
                    return null;
                }
                // An empty instance name selects the single-instance constructor; the last
                // argument opens the counter read-only.
                if (InstanceName.Trim().Length == 0)
                {
                    counter = new PerformanceCounter(_valuesFromPerformanceCounter[0], _valuesFromPerformanceCounter[1], true);
                }
                else
                {
                    counter = new PerformanceCounter(_valuesFromPerformanceCounter[0], _valuesFromPerformanceCounter[1], InstanceName, true);
                }
            }
            return counter;
        }
    }    

    /// <summary>
    /// Section "modules": the ordered plug-in initializers and the data access settings.
    /// </summary>
    public class ModulesSection : ConfigurationSection
    {
        /// <summary>
        /// Nombre por el cual es reconocida la sección en el archivo App.config ó Web.config.
        /// </summary>
        public const string key_SectionName = "modules";

        public ModulesSection()
        {
            initializer = new InitializerElement();
        }

        /// <summary>
        /// Configuración del elemento initializer en -melrevex.was.modules-.
        /// </summary>
        [ConfigurationProperty("initilaizers", IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(InitializerCollection))]
        public InitializerCollection Initializers
        {
            get { return (InitializerCollection)base["initilaizers"]; }
        }

        /// <summary>
        /// Configuración del elemento dal in -melrevex.was.modules-.
        /// </summary>
        [ConfigurationProperty("dal")]
        public DalConfigurationSection Dal
        {
            get { return base["dal"] as DalConfigurationSection; }
        }

        private InitializerElement initializer;
    }

    public class InitializerCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Nombre por el cual es reconocida la sección en el archivo App.config ó Web.config.
        /// </summary>
        public const string key_SectionName = "initilaizers";

        public override ConfigurationElementCollectionType CollectionType
        {
            get
            {
                // BasicMap lets child elements appear directly under the collection without
                // add/remove/clear tags.
                return ConfigurationElementCollectionType.BasicMap;
            }
        }

        protected override string ElementName
        {
            get
            {
                return "initializer";
            }
        }

        protected override bool ThrowOnDuplicate
        {
            get
            {
                return true;
            }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new InitializerElement();
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // Keyed by the source line number, so two initializers with the same type on different
            // lines are both kept; ThrowOnDuplicate applies only to identical keys.
            return ((InitializerElement)element).ElementInformation.LineNumber;
        }

        /// <summary>
        /// Devuelve el elemento [index] de la colección de elementos de configuración.
        /// </summary>
        /// <param name="index">Índice del elemento de configuración a consultar.</param>
        public InitializerElement this[int index]
        {
            get
            {
                // Indexed by position, which follows the order of the elements in the file.
                return (InitializerElement)BaseGet(index);
            }
        }
    }

    /// <summary>
    /// Proporciona la información de configuración de un "InicializadorElemento"
    /// En los archivos web.config o app.config.
    /// </summary>
    public class InitializerElement : ConfigurationElement
    {
        /// <summary>
        /// Nombre por el cual es reconocida la sección en el archivo App.config ó Web.config.
        /// </summary>
        public const string key_SectionName = "initializer";
        private const string key_TypeName = "type";

        [ConfigurationProperty(key_TypeName)]
        public string ComponentTypeName
        {
            get
            {
                return (string)base[key_TypeName];
            }
        }

        public IModuleInitilizer GetModuleInitilizer()
        {
            // Returns null, not an exception, when the type cannot be loaded, created or cast;
            // callers must check for null.
            return TypeHelper.SafeGetType<IModuleInitilizer>(ComponentTypeName);
        }

    }

    public class DalConfigurationSection : ConfigurationElement
    {
        /// <summary>
        /// Nombre por el cual es reconocida la sección en el archivo App.config ó Web.config.
        /// </summary>
        public const string key_SectionName = "dal";
        private const string key_ConsumerConnectionStringTemplate = "ConsumerConnectionStringTemplate";
        /// <summary>
        /// Format placeholders: {0} is the database name (Initial Catalog) and {1} the server (Data
        /// Source).
        /// </summary>
        private const string key_ConsumerConnectionStringTemplateDefault = "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog={0};Data Source={1}";

        /// <summary>
        ///  Gets or sets the connection string to use to connect to a wirelessconsumerdatabase
        /// </summary>
        [ConfigurationProperty(key_ConsumerConnectionStringTemplate)]
        [DefaultSettingValue(key_ConsumerConnectionStringTemplateDefault)]
        public string ConsumerConnectionStringTemplate
        {
            get
            {
                string result = (string)base[key_ConsumerConnectionStringTemplate];
                // A missing, empty or blank attribute falls back to the built-in
                // Windows-authentication template.
                if (result == null || result.Trim().Length == 0)
                {
                    result = key_ConsumerConnectionStringTemplateDefault;
                }

                return result;
            }
        }
    }

    public class SecuritySectionGroup : ConfigurationSectionGroup
    {
        /// <summary>
        /// Nombre por el cual es reconocida la sección en el archivo App.config ó Web.config.
        /// </summary>
        public const string key_SectionName = "security";

        /// <summary>
        /// Configuración de la sección "authenticationService".
        /// </summary>
        public AuthenticationServiceSection SectionAuthenticationService
        {
            get { return Sections["authenticationService"] as AuthenticationServiceSection; }
        }

        public SessionManagerElement SessionManager
        {
            // The "as" cast gives null when "sessionManager" is missing or declared with another
            // type.
            get { return Sections["sessionManager"] as SessionManagerElement; }
        }
    }

    public class SessionManagerElement : ConfigurationSection
    {
        private const string TIMEVALUE = "TIMEVALUE";
        private const string TIMEIDENTITY = "TIMEIDENTITY";

        /// <summary>
        /// Nombre por el cual es reconocida la sección en el archivo App.config ó Web.config.
        /// </summary>
        public const string key_SectionName = "sessionManager";
        private const string key_enableCache = "enableCache";
        private const string key_cacheSessionTimeLife = "cacheSessionTimeLife";

        /// <summary>
        /// Indica si el cache activo debe ser habilitado o no.
        /// </summary>
        [ConfigurationProperty(key_enableCache, DefaultValue = true)]
        [DefaultSettingValue("true")]
        public bool EnableCache
        {
            get { return (bool)base[key_enableCache]; }
        }

        /// <summary>
        /// Indica el tiempo de vida del cache, cuantas unidades de tiempo mantendrá activa una sesión.
        /// </summary>
        [ConfigurationProperty(key_cacheSessionTimeLife)]
        [DefaultSettingValue("5M")]
        public string SessionTimeLife
        {
            get { return (string)base[key_cacheSessionTimeLife]; }
        }

        public TimeSpan SessionTimeLifeValue
        {
            get { return ConvertStringtime2TimeSpan(SessionTimeLife);}
        }

        /// <summary>
        /// Matches the first number followed by a unit letter anywhere in the text, for example
        /// "90s" gives 90 seconds and "2h" gives 2 hours.
        /// </summary>
        private static Regex _regexTime = new Regex(@"(?<TIMEVALUE>\d+)(?<TIMEIDENTITY>[sSmMhH])", 
            RegexOptions.IgnoreCase| RegexOptions.Compiled| RegexOptions.Singleline);
        private TimeSpan ConvertStringtime2TimeSpan(string time)
        {
            try
            {
                Match m = _regexTime.Match(time);
                // Groups[...] is never null for named groups, so a failed match is caught here
                // only by the empty value test.
                if (m.Groups[TIMEIDENTITY] != null && m.Groups[TIMEVALUE] != null && !string.Empty.Equals(m.Groups[TIMEVALUE].Value.Trim()))
                {
                    // int.Parse can overflow on long digit runs; the catch then makes the result
                    // fall back to 5 minutes.
                    int value = int.Parse(m.Groups[TIMEVALUE].Value.Trim());
                    switch (m.Groups[TIMEIDENTITY].Value.ToUpper())
                    {
                        case "M":
                            return TimeSpan.FromMinutes(value);
                        case "S":
                            return TimeSpan.FromSeconds(value);
                        case "H":
                            return TimeSpan.FromHours(value);
                        default:
                            // Not reachable while the pattern allows only s, m and h, but it keeps
                            // minutes as the unit.
                            return TimeSpan.FromMinutes(value);
                    }
                }
            }
            catch (Exception)
            {
            }
            // Default of 5 minutes for null, unmatched or unparsable input, which equals the
            // declared "5M" default.
            return TimeSpan.FromMinutes(5);
        }
    }
    #endregion

    #region ElementsSectionMethodsExtensions.

    /// <summary>
    /// Creates instances from type names read from configuration.
    /// </summary>
    public static class TypeHelper
    {
        /// <summary>
        /// Devuelve un tipo en un tipo especifico.
        /// </summary>
        /// <typeparam name="T">Tipo a obtener.</typeparam>
        /// <param name="typeName">Nombre del tipo.</param>
        /// <returns>objeto del tipo especifico.</returns>
        public static T SafeGetType<T>(string typeName)
        {
            T result;
            result = default(T);
            try
            {
                // Type lookup ignores case and throws when the type is missing; the type needs a
                // public parameterless constructor.
                result = (T)Activator.CreateInstance(Type.GetType(typeName, true, true));
            }
            catch(Exception Ex)
            {
                // Any failure, including a bad cast, is only written to the console, and
                // default(T) is returned.
                Console.WriteLine(Ex.ToString());
            }
            return result;
        }

    }
    #endregion
}
