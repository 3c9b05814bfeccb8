/*
 * Looks up city, state and coordinates for a zip code through the SOAP client, and copies the
 * reply into a read-only ZipData. Lookup failures are swallowed and reported as null.
 */
namespace QUAVIRA.WhitePages
{
    using System;
    using System.Xml.Serialization;
    using QUAVIRA.WhitePages.ZipWebService;

    public class ZipDataService
    {
        public ZipDataService()
        {
        }

        /// <summary>
        /// Returns null when the call throws, when the reply has no zip data, or when the reply
        /// itself is null (the resulting exception is caught). A new client is built per call, so
        /// it picks up the current endpoint.
        /// </summary>
        public static QUAVIRA.WhitePages.ZipData GetZipDataOnZipCode(string zipCode)
        {
            QUAVIRA.WhitePages.ZipWebService.ZipService oZipService = new ZipService();
            try
            {
                FindZipOutMsg retMsg = oZipService.FindZipDataByZipCode(zipCode);
                return ZipData.CreateFrom(retMsg.ZipData);
            }
            catch (Exception)
            {
            }

            return null;
        }
    }

    /// <summary>
    /// Immutable view of one zip record. Values can only be set through CreateFrom, because the
    /// constructor is private.
    /// </summary>
    public class ZipData
    {
        public string ABBR { get { return this._ABBR; } }
        public string CITY { get { return this._CITY; } }
        public string LATITUDE { get { return this._LATITUDE; } }
        public string LONGITUDE { get { return this._LONGITUDE; } }
        public string STATE { get { return this._STATE; } }
        public string ZIPCODE { get { return this._ZIPCODE; } }

        private string _ABBR;
        private string _CITY;
        private string _LATITUDE;
        private string _LONGITUDE;
        private string _STATE;
        private string _ZIPCODE;

        /// <summary>
        /// Creates ZipData from WebService return messages.
        /// </summary>
        /// <param name="srcZipData">Source Zip Data</param>
        /// <returns>ZipData object created via data returned from WebService</returns>
        internal static ZipData CreateFrom(global::QUAVIRA.WhitePages.ZipWebService.ZipData srcZipData)
        {
            // An empty reply passes through as null rather than as an object with null fields.
            if (srcZipData == null)
                return null;
            return new ZipData()
            {
                _ABBR = srcZipData.ABBR,
                _CITY = srcZipData.CITY,
                _LATITUDE = srcZipData.LATITUDE,
                _LONGITUDE = srcZipData.LONGITUDE,
                _STATE = srcZipData.STATE,
                _ZIPCODE = srcZipData.ZIPCODE
            }; 
        }

        private ZipData()
        {
        }
    }

}
