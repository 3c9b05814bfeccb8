/*
 * Defines read access to a single record's fields. Every typed getter (Boolean, numeric, string,
 * Guid, DateTime, bytes, raw object and data type name) is declared twice: once taking a field
 * name and once taking a field index. A generic GetValue<T> comes in both forms too. IsDBNull
 * reports a database null in both forms, and HasField lets a caller test a name before using the
 * name-based getters.
 */
using System;

namespace Quavonix.Svc.Api.Data
{
    public interface IDataEntity
    {
        #region GetValue

        T GetValue<T>(string fieldName);

        T GetValue<T>(int fieldIndex);

        #endregion GetValue

        #region Has
        /// <summary>
        /// This existence test is offered only by name; there is no index-based counterpart.
        /// </summary>
        bool HasField(string fieldName);

        #endregion Has

        #region Find

        bool GetBoolean(string fieldName);

        byte GetByte(string fieldName);

        char GetChar(string fieldName);

        string GetDataTypeName(string fieldName);

        decimal GetDecimal(string fieldName);

        double GetDouble(string fieldName);

        float GetFloat(string fieldName);

        short GetInt16(string fieldName);

        int GetInt32(string fieldName);

        long GetInt64(string fieldName);

        string GetString(string fieldName);

        object GetValue(string fieldName);

        Guid GetGuid(string fieldName);

        DateTime GetDateTime(string fieldName);

        byte[] GetBytes(string fieldName);

        /// <summary>
        /// Name-based null test; its index-based twin is declared with the indexed getters below.
        /// </summary>
        bool IsDBNull(string fieldName);

        #endregion Find

        #region Indexed

        bool GetBoolean(int fieldIndex);

        byte GetByte(int fieldIndex);

        char GetChar(int fieldIndex);

        string GetDataTypeName(int fieldIndex);

        decimal GetDecimal(int fieldIndex);

        double GetDouble(int fieldIndex);

        float GetFloat(int fieldIndex);

        short GetInt16(int fieldIndex);

        int GetInt32(int fieldIndex);

        long GetInt64(int fieldIndex);

        string GetString(int fieldIndex);

        object GetValue(int fieldIndex);

        Guid GetGuid(int fieldIndex);

        DateTime GetDateTime(int fieldIndex);

        byte[] GetBytes(int fieldIndex);

        bool IsDBNull(int fieldIndex);

        #endregion Indexed
    }
}
