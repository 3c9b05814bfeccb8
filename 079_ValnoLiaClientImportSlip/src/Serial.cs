/*
 * Holds one parsed ESN and an optional linked SIM. ParserEngine trims both when it builds catalog
 * request rows. With the one-argument constructor, SIM stays an empty string.
 */
namespace ValnoLia.Client.ImportSlip
{
    class Serial
    {
        #region fields

        private int _id = -1;
        private string _serial = string.Empty;
        private string _linkedSim = string.Empty;

        #endregion

        internal Serial(string esn)
        {
            _serial = esn;
        }

        internal Serial(string esn, string sim)
            : this(esn)
        {
            _linkedSim = sim;
        }

        #region properties

        internal int ID { get { return _id; } }

        internal string ESN { get { return _serial; } }

        internal string SIM { get { return _linkedSim; } }

        #endregion

    }
}
