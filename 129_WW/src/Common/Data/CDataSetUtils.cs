using System;
using System.Data;

namespace WW.Common.Data
{
    /// <summary>
    /// Conversions of DataSet values (DBNull, strings, boxed numbers) and merging of tables.
    /// </summary>
    public static class CDataSetUtils
    {
    }
}
