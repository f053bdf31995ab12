/*
 * Provides extension helpers for IDataRecord that look up columns by name through GetOrdinal. It
 * also reads Oracle Guid bytes into .NET Guids via OracleGuid and formats Guids as dashless hex
 * strings.
 */
using System;
using System.Data;

namespace DB
{
    public static class Util
    {
        public static object GetValue(this IDataRecord record, string name)
        {
            return record.GetValue(record.GetOrdinal(name));
        }
        public static bool IsDBNull(this IDataRecord record, string name)
        {
            return record.IsDBNull(record.GetOrdinal(name));
        }
        public static Guid GetOracleGuid(this IDataRecord record, int i)
        {
            // The column value is cast to byte[], so a NULL column throws InvalidCastException.
            return OracleGuid.CreateFromOracleByteArray((byte[])record.GetValue(i)).Value;
        }
        public static Guid GetOracleGuid(this IDataRecord record, string name)
        {
            return GetOracleGuid(record, record.GetOrdinal(name));
        }
        public static Guid GetGuid(object v)
        {
            // The Guid comes back unchanged from its parsed string form. An empty or unparsable
            // string makes CreateFromLDAPGuidString return null, so .Value throws
            // NullReferenceException.
            return OracleGuid.CreateFromLDAPGuidString(v.ToString()).Value;
        }
        public static string ToLDAPString(this Guid g)
        {
            // Gives 32 upper-case hex digits in standard Guid string order with no byte swap. This
            // differs from OracleGuid.ToLDAPString, which keeps lower case.
            return g.ToString().Replace("-", "").ToUpper();
        }
    }
}
