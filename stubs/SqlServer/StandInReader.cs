// Stand-in for SQL Server (see README): data reader over Npgsql's that hands values over as SQL Server's client would:
// booleans stored as smallint, Int32 from bigint (COUNT), Guid from uuid or text, decimal/double either way.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace SqlServerStandIn
{
    public class StandInReader : DbDataReader
    {
        readonly NpgsqlCommand command;
        readonly NpgsqlDataReader inner;
        public StandInReader(NpgsqlCommand command, NpgsqlDataReader inner) { this.command = command; this.inner = inner; }

        /// <summary>
        /// Converts the value to T where it can (string by ToString, enums, Guid from bytes or
        /// text, numbers by Convert.ChangeType), whereas SqlDataReader throws InvalidCastException
        /// on a type mismatch.
        /// </summary>
        public override T GetFieldValue<T>(int ordinal) { return (T)Convert(inner.GetValue(ordinal), typeof(T)); }

        static object Convert(object value, Type type)
        {
            if (value == DBNull.Value || value == null)
            {
                if (type.IsValueType && Nullable.GetUnderlyingType(type) == null) throw new InvalidCastException("Null value for " + type);
                return null;
            }
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsInstanceOfType(value)) return value;
            if (type == typeof(Guid)) return value is byte[] ? new Guid((byte[])value) : Guid.Parse(value.ToString());
            if (type == typeof(string)) return value.ToString();
            if (type.IsEnum) return Enum.ToObject(type, value);
            return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int Depth { get { return inner.Depth; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }

        public override bool GetBoolean(int ordinal) { return GetFieldValue<bool>(ordinal); }
        public override byte GetByte(int ordinal) { return GetFieldValue<byte>(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return GetFieldValue<char>(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return GetFieldValue<DateTime>(ordinal); }
        public override decimal GetDecimal(int ordinal) { return GetFieldValue<decimal>(ordinal); }
        public override double GetDouble(int ordinal) { return GetFieldValue<double>(ordinal); }
        public override Type GetFieldType(int ordinal) { return inner.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return GetFieldValue<float>(ordinal); }
        public override Guid GetGuid(int ordinal) { return GetFieldValue<Guid>(ordinal); }
        public override short GetInt16(int ordinal) { return GetFieldValue<short>(ordinal); }
        public override int GetInt32(int ordinal) { return GetFieldValue<int>(ordinal); }
        public override long GetInt64(int ordinal) { return GetFieldValue<long>(ordinal); }
        /// <summary>
        /// Names come as PostgreSQL returns them, which is lower case for unquoted names and for
        /// the names TSqlTranslator lower-cases.
        /// </summary>
        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetString(int ordinal) { return GetFieldValue<string>(ordinal); }
        /// <summary>
        /// GetValue, the indexers and GetValues give PostgreSQL's values unconverted, for example a
        /// smallint where SQL Server's bit would give a bool.
        /// </summary>
        public override object GetValue(int ordinal) { return inner.GetValue(ordinal); }
        public override int GetValues(object[] values) { return inner.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
        public override bool NextResult() { return inner.NextResult(); }
        public override bool Read() { return inner.Read(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override void Close() { inner.Close(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { inner.Dispose(); command.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
