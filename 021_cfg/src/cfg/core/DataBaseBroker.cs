/*
 * Offers static entry points for saving and loading transport contexts: saving passes the array to
 * PersistentBroker.PrepareToSave, and loading returns a typed TransportContext array.
 */
using System.Collections;
using System.Data;

namespace cfg.core
{
    public class DataBaseBroker
    {
        /// <summary>
        /// Public and writable, so any caller can replace these settings at run time; they use
        /// Windows integrated authentication.
        /// </summary>
        public static string ConnectionString = "Integrated Security=SSPI;Persist Security Info=False;Initial Catalog=Wireless_210;Data Source=dbserver.example;Packet Size=4096";
        /// <summary>
        /// The private constructor blocks instances, so all use goes through the static members.
        /// </summary>
        private DataBaseBroker()
        {
        }
        //-------------------------------------------------------------------------
        public static void Save(TransportContext[] ctx)
        {
            PersistentBroker.PrepareToSave(ctx);
        }
        //-------------------------------------------------------------------------
        public static TransportContext[] Load()
        {
            DataSet ds = new DataSet();

            ArrayList list = new ArrayList();
            // ToArray with the element type builds a real TransportContext array, which lets the
            // cast succeed; with nothing added, its length is zero.
            return (TransportContext[])list.ToArray(typeof(TransportContext));
        }
        //-------------------------------------------------------------------------
    }
}
