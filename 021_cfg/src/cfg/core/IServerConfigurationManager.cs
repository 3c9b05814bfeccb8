using System.Data;
using System.ServiceModel;
using System.ServiceModel.Channels;
namespace cfg.core
{
    /// <summary>
    /// Интерфейс сервера конфигурации
    /// </summary>
  

    [ServiceContract]
    [ServiceKnownType(typeof(TransportDataSet))]

    public interface IServerConfigurationManager
    {
        /// <summary>
        /// Метод сохранения параметров конфигурации
        /// </summary>
        /// <param name="ds">набор даных TransportDataSet</param>
        /// <param name="propogatorType">Распространение по подразделениям</param>
        [OperationContract]
        void Save(DataSet ds, PropagatorType propogatorType);

        /// <summary>
        /// Загрузить все конфигурации для данной ветви подразделений
        /// </summary>
        /// <returns>Массив TransportContext</returns>
        [OperationContract]
        TransportContext[] Load();

        /// <summary>
        /// Загрузить все конфигурации с определенным идентификатором для данной ветви подразделений
        /// </summary>
        /// <returns>Массив TransportContext</returns>
        [OperationContract]
        TransportContext[] LoadById(int identity);
       
    }
}
