/*
 * Stores validation rule values in a Hashtable keyed by integer id, which DataValidator reads
 * back.
 */
using System.Collections;
using MelreVex.DataValidation.Interfaces;

namespace MelreVex.DataValidation.Carrier
{
    public class DataValidatorContext : IDataValidatorContext
    {
        System.Collections.Hashtable tblData;

        public DataValidatorContext()
        {
            tblData = new System.Collections.Hashtable();
        }

        /// <summary>
        /// Returns false with a null value when the id is absent; a stored null returns true with
        /// null.
        /// </summary>
        public bool GetData(int valId, out object value)
        {

            value = null;
            if (tblData.ContainsKey(valId))
            {
                value = tblData[valId];
                return true;
            }
            return false;
        }

        public void SetData(int valId, object value)
        {
            tblData[valId] = value;
        }
    }
}
