using System;
using System.Collections.Generic;
using MelreVex.Was.Core.Security;

namespace MelreVex.Was.Core
{
    /// <summary>
    /// Represent a Initilizer of Was Moduled.
    /// </summary>
    public interface IModuleInitilizer
    {
        /// <summary>
        /// When a application is started, this method is called,
        /// and here  the operators can be defined or the services or other things.
        /// </summary>
        void Initialize(string[] args);
    }
    /// <summary>
    /// Proporciona la información local de configuración de transacciones inalámbricas.
    /// </summary>
    public interface ILocalSettings
    {
        /// <summary>
        /// Obtiene los operadores configurados.
        /// </summary>
        /// <returns>Lista de operadores definidos en la configuración.</returns>
        List<CarrierSetting> GetCarriers();
    }

    /// <summary>
    /// Provides the connection string to the business layer.
    /// </summary>
    public interface IBLConfig
    {
        string ConnectionString { get; }
    }

    /// <summary>
    /// Maps a logon request to a wireless consumer; LogonRequestType says which request type this
    /// provider handles.
    /// </summary>
    public interface IWirelessConsumerProvider
    {
        Type LogonRequestType { get; }

        /// <summary>
        /// Tests whether this provider can handle the given request before Appoint is called.
        /// </summary>
        bool CanAppoint(object logonRequest);

        WirelessConsumerItem Appoint(object logonRequest);

        WirelessConsumerItem AppointByOlrIdentity(object logonRequest);
    }


    /// <summary>
    /// The numeric values are fixed and may be stored, so they must not be renumbered.
    /// </summary>
    public enum WirelessConsumerStatus
    {
        Locked = 0,
        Active = 1,
        Removed = 2,
        Migrated = 3
    }
}
