/*
 * Checks the DB layer end to end against a live database, plus the GUID conversions it relies on.
 * Each database test creates its own table or routine through Excecute, then reads rows back
 * through the mapper or calls routines through the StoredProcedure overloads. The remaining tests
 * cover GUID byte order and LDAP string forms without a connection.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OracleClient;
using System.Linq;
using DB;
using Xunit;

namespace DB.Tests
{
    // Runs against PostgreSQL (scripts/db.sh start) through the OracleClient stand-in; each test makes its own objects.
    public class OracleTests
    {
        private const string ConnectionString = "Data Source=127.0.0.1:5432/oracle;User Id=quararex;Password=quararex";
        /// <summary>
        /// Key's bytes run from 00 to ff in text order, so its layout in each byte order is easy to
        /// compare.
        /// </summary>
        private static readonly Guid Key = new Guid("00112233-4455-6677-8899-aabbccddeeff");
        private readonly Oracle db = new Oracle(ConnectionString);

        public class Item
        {
            public Guid ID { get; set; }
            /// <summary>
            /// The default lets the mapping test show that a NULL column is written over it rather
            /// than skipped.
            /// </summary>
            public string NAME { get; set; } = "unset";
            public int? QTY { get; set; }
            public decimal PRICE { get; set; }
        }

        /// <summary>
        /// Drops and recreates the table so each run starts empty. EXTRA has no property on Item,
        /// so the mapper has to skip columns it cannot match.
        /// </summary>
        private void CreateItems(string table)
        {
            db.Excecute($"DROP TABLE IF EXISTS {table} CASCADE; CREATE TABLE {table} (ID RAW(16) PRIMARY KEY, NAME VARCHAR(50), QTY INTEGER, PRICE NUMERIC(10,2), EXTRA VARCHAR(10))");
        }

        [Fact]
        public void ExcecuteSqlWritesAndGetTableAndExcecuteOfTMapRows()
        {
            CreateItems("DBT_MAP");
            // The RAW holds the GUID in Oracle's order: the bytes as its text reads.
            db.Excecute("INSERT INTO DBT_MAP VALUES (decode('00112233445566778899aabbccddeeff', 'hex'), NULL, 4, 2.50, 'x'), (decode('ffeeddccbbaa99887766554433221100', 'hex'), 'second', NULL, 1, NULL)");
            // Only the row with QTY 4 matches, so its PRICE goes from 2.50 to 7.25 and the other
            // row keeps 1.
            db.Excecute("UPDATE DBT_MAP SET PRICE = 7.25 WHERE QTY = 4");

            var first = db.GetTable<Item>("DBT_MAP").Single(r => r.QTY == 4);
            Assert.Equal(Key, first.ID);
            Assert.Null(first.NAME);
            Assert.Equal(7.25m, first.PRICE);
            // The plain SQL overload maps rows the same way as GetTable, and a NULL integer lands
            // in the nullable QTY.
            var second = db.Excecute<Item>("SELECT * FROM DBT_MAP WHERE QTY IS NULL").Single();
            Assert.Equal(new Guid("ffeeddcc-bbaa-9988-7766-554433221100"), second.ID);
            Assert.Equal("second", second.NAME);
            Assert.Null(second.QTY);
        }

        [Fact]
        public void ExcecuteProcedureAndStoredProcedureOverloads()
        {
            CreateItems("DBT_PROC");
            db.Excecute("CREATE OR REPLACE PROCEDURE DBT_ADD(P_ID bytea, P_NAME varchar, P_QTY integer) LANGUAGE sql AS 'INSERT INTO DBT_PROC (ID, NAME, QTY, PRICE) VALUES (P_ID, P_NAME, P_QTY, 0)';"
                + "CREATE OR REPLACE FUNCTION DBT_TOTAL(P_NAME varchar, OUT P_COUNT integer, OUT P_QTY bigint) AS 'SELECT count(*)::integer, sum(QTY) FROM DBT_PROC WHERE NAME = P_NAME' LANGUAGE sql");

            // Given a name and parameters, Excecute runs the procedure. The ID is passed in .NET
            // byte order.
            db.Excecute("DBT_ADD", new DbParameter[] { new OracleParameter("P_ID", Key.ToByteArray()), new OracleParameter("P_NAME", "a"), new OracleParameter("P_QTY", 2) });
            // The dictionary overload builds the parameters itself and returns them keyed by name,
            // so the input value 5 can still be read afterwards.
            var inputs = db.StoredProcedure("DBT_ADD", new Dictionary<string, object> { { "P_ID", new byte[16] }, { "P_NAME", "a" }, { "P_QTY", 5 } });
            Assert.Equal(5, inputs["P_QTY"].Value);
            Assert.Equal(2, db.GetTable<Item>("DBT_PROC").Count());

            var count = new OracleParameter { ParameterName = "P_COUNT", Direction = System.Data.ParameterDirection.Output };
            var qty = new OracleParameter { ParameterName = "P_QTY", Direction = System.Data.ParameterDirection.Output };
            var result = db.StoredProcedure("DBT_TOTAL", new DbParameter[] { new OracleParameter("P_NAME", "a"), count, qty });
            Assert.Equal(2, result["P_COUNT"].Value);
            // In PostgreSQL, sum over an integer column gives bigint, hence 7L for 2 + 5, while
            // the count is cast to integer and compares as 2. The output value also reaches the
            // qty object passed in, not only the returned collection.
            Assert.Equal(7L, qty.Value);
        }

        [Fact]
        public void GuidByteOrderBetweenDotNetAndOracle()
        {
            // Oracle order is the bytes in the order the GUID text reads. Guid.ToByteArray stores
            // the first three groups little-endian, so each conversion has to reorder them.
            byte[] oracle = { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88, 0x99, 0xaa, 0xbb, 0xcc, 0xdd, 0xee, 0xff };
            Assert.Equal(oracle, OracleGuid.CreateFromMicrosoftGuid(Key).ToOracleByteArray());
            Assert.Equal(oracle, OracleGuid.CreateFromMicrosoftByteArray(Key.ToByteArray()).ToOracleByteArray());
            Assert.Equal(Key, OracleGuid.CreateFromOracleByteArray((byte[])oracle.Clone()).Value);

            var table = new System.Data.DataTable();
            table.Columns.Add("ID", typeof(byte[]));
            table.Rows.Add(oracle);
            // GetOracleGuid reads a byte[] column in Oracle order from any data reader, here one
            // over an in-memory table.
            using (var reader = table.CreateDataReader())
            {
                reader.Read();
                Assert.Equal(Key, reader.GetOracleGuid("ID"));
            }
        }

        [Fact]
        public void LdapStrings()
        {
            // The LDAP form is the Oracle byte order written as uppercase hex with no dashes.
            Assert.Equal("00112233445566778899AABBCCDDEEFF", Key.ToLDAPString());
            Assert.Equal("00112233445566778899aabbccddeeff", OracleGuid.CreateFromLDAPGuidString("00112233445566778899AABBCCDDEEFF").ToString());
            Assert.Equal(Key, Util.GetGuid("00112233445566778899aabbccddeeff"));
            // Wrapped or empty input gives null rather than an exception, while Util.GetGuid on
            // text that is not hex throws NullReferenceException.
            Assert.Null(OracleGuid.CreateFromLDAPGuidString("<GUID=00112233445566778899aabbccddeeff>"));
            Assert.Null(OracleGuid.CreateFromLDAPGuidString(""));
            Assert.Throws<NullReferenceException>(() => Util.GetGuid("not a guid"));
        }
    }
}
