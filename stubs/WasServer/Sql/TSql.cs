// Part of the WAS server stand-in (stubs/WasServer): turns the T-SQL forms that the client and the
// server code send into MariaDB's. The client's SQL itself stays as it is.
using System.Text.RegularExpressions;

namespace WasServer.Sql
{
    public static class TSql
    {
        static readonly Regex Schema = new Regex(@"(\[(dbo|api|security)\]|\b(dbo|api|security))\s*\.\s*", RegexOptions.IgnoreCase);
        static readonly Regex Bracketed = new Regex(@"\[([^\]\r\n]+)\]");
        static readonly Regex IsNull = new Regex(@"\bISNULL\s*\(", RegexOptions.IgnoreCase);
        static readonly Regex GetDate = new Regex(@"\bGETDATE\s*\(\s*\)", RegexOptions.IgnoreCase);

        public static string ToMariaDb(string sql)
        {
            if (string.IsNullOrEmpty(sql)) return sql;
            sql = Schema.Replace(sql, "");
            sql = Bracketed.Replace(sql, "`$1`");
            sql = IsNull.Replace(sql, "IFNULL(");
            sql = GetDate.Replace(sql, "NOW()");
            return sql;
        }

        /// <summary>A procedure's name as the database holds it: schema and brackets dropped.</summary>
        public static string ProcedureName(string name)
        {
            return Bracketed.Replace(Schema.Replace(name.Trim(), ""), "$1");
        }
    }
}
