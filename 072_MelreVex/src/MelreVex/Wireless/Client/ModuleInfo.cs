using System.Collections;
using System.Xml;

namespace MelreVex.Wireless.Client
{
    /// <summary>
    /// Класс для хранения информации о модуле.
    /// </summary>
    public class ModuleInfo
    {
        private string _moduleID;

        private string _assemblyName;

        private ActionInfoCollection _actions = null;

        public ModuleInfo()
        {
            // The collection is given its owning module at construction, so each module always has
            // a non-null action list.
            _actions = new ActionInfoCollection(this);
        }

        public ActionInfoCollection Actions
        {
            get { return _actions; }
        }

        public string ModuleID
        {
            get { return _moduleID; }
            set { _moduleID = value; }
        }

        public string AssemblyName
        {
            get { return _assemblyName; }
            set { _assemblyName = value; }
        }

        public static ModuleInfo CreateFromXmlNode(XmlNode nodeModuleInfo)
        {
            // Both the id and assembly attributes are required; if either is missing,
            // SelectSingleNode returns null and InnerText throws.
            string moduleID = nodeModuleInfo.SelectSingleNode("./@id").InnerText;
            string assemblyName = nodeModuleInfo.SelectSingleNode("./@assembly").InnerText;

            ModuleInfo moduleInfo = new ModuleInfo();
            moduleInfo.ModuleID = moduleID;
            moduleInfo.AssemblyName = assemblyName;

            ModuleInfoLoadChildActionFromXmlNode(moduleInfo,nodeModuleInfo);

            return moduleInfo;
        }

        /// <summary>
        /// Загрузить описания действий из XML-элемента
        /// </summary>
        /// <param name="moduleInfo">class ModuleInfo</param>
        /// <param name="nodeModuleInfo">XML-элемент XmlNode</param>
        private static void ModuleInfoLoadChildActionFromXmlNode(ModuleInfo moduleInfo, XmlNode nodeModuleInfo)
        {
            // Only direct Action children are read, in document order; a module with none gets an
            // empty action list.
            foreach (XmlNode nodeAction in nodeModuleInfo.SelectNodes("./Action"))
            {
                moduleInfo.Actions.Add(ActionInfo.CreateFromXmlNode(nodeAction));
            }
        }
    }

    /// <summary>
    /// Коллекция типизированная, сделанная путем наследования от класса CollectionBase
    /// </summary>
    public class ModuleInfoCollection : CollectionBase
    {
        //Конструктор
        public ModuleInfoCollection()
        {

        }

        #region Properties

        /// <summary>
        /// Индексатор
        /// </summary>
        public ModuleInfo this[int index]
        {
            get { return (ModuleInfo)List[index]; }
            set { List[index] = value; }
        }

        #endregion

        /// <summary>
        /// Добавление нового элемента
        /// </summary>
        /// <param name="value">Добавляемый элемент</param>
        /// <returns> Номер добавленного элемента</returns>
        public int Add(ModuleInfo value)
        {
            // Returns the zero-based position the module was added at.
            return List.Add(value);

        }

        /// <summary>
        /// Получить индекс элемента в коллекции
        /// </summary>
        /// <param name="value">Объект индекс которого ищется</param>
        /// <returns>Индекс объекта, если объект не найден, то -1</returns>
        public int IndexOf(ModuleInfo value)
        {
            return List.IndexOf(value);
        }

        /// <summary>
        /// Вторая функция добавления в коллекцию по заданному индексу
        /// </summary>
        /// <param name="index">Индекс</param>
        /// <param name="value">Добавляемый элемент</param>
        public void Insert(int index, ModuleInfo value)
        {
            List.Insert(index, value);
        }

        /// <summary>
        /// Удаление указанного элемента из коллекции
        /// </summary>
        /// <param name="value">Объект, который будет удален из коллекции</param>
        public void Remove(ModuleInfo value)
        {

            List.Remove(value);
        }


        /// <summary>
        /// Поиск указанного элемента в коллекции
        /// </summary>
        /// <param name="value">Искомый объект</param>
        /// <returns>Признак, найден ли объект. True - да, false - нет</returns>
        public bool Contains(ModuleInfo value)
        {
            return List.Contains(value);
        }
    }

}
