/*
 * Declares the callback type that hands received raw bytes to a handler.
 */
using ValnoLia.Client.IngenicoApi;
using ValnoLia.Client.IngenicoApi.Cryptography;
using ValnoLia.Client.IngenicoECR;

namespace ValnoLia.Client.IngenicoApi
{
    internal delegate void DataReceived(byte[] data);
}
