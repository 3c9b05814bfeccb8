namespace ValnoLia.Client.JalneLor
{
    /// <summary>
    /// This interface provide a simplest interface with a JalneLor
    /// </summary>
    public interface IJalneLor
    {
        /// <summary>
        /// This method must be called if data was recived
        /// </summary>
        /// <param name="document">document containing data recived</param>
        void DataReceived( ActivationDocument document );

        /// <summary>
        /// Algo ha ocurrido durante el proceso de activacion: 
        /// 1.- Se a completado la activacion
        /// 2.- Se a cancelado la activacion
        /// 3.- Se a producido algn error
        /// En el documento passado semprarn informacion para poder diferenciar cada uno de ellos.
        /// </summary>
        void ActivationCompleted(ActivationDocument document);
    }
}
