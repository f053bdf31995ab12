using System;
using System.Data.Common;
using System.Data.OracleClient;
using System.Linq;
using DB;

// Creates a table with a RAW(16) key, writes rows through a procedure and reads them back through
// Oracle.GetTable<T> and Excecute<T>, showing how a GUID is laid out in .NET and in Oracle.
class Program
{
    public class Item
    {
        public Guid ID { get; set; }
        public string NAME { get; set; }
        public int? QTY { get; set; }
    }

    public class RawRow
    {
        public string RAW_HEX { get; set; }
        public Guid ID { get; set; }
    }

    static string Hex(byte[] bytes) => BitConverter.ToString(bytes).Replace("-", "");

    static void Main(string[] args)
    {
        var db = new Oracle(args.Length > 0 ? args[0] : "Data Source=127.0.0.1:5432/oracle;User Id=quararex;Password=quararex");
        db.Excecute("DROP TABLE IF EXISTS EXAMPLE_ITEMS CASCADE");
        db.Excecute("CREATE TABLE EXAMPLE_ITEMS (ID RAW(16) PRIMARY KEY, NAME VARCHAR(50), QTY INTEGER)");
        db.Excecute("CREATE OR REPLACE PROCEDURE EXAMPLE_ADD_ITEM(P_ID bytea, P_NAME varchar, P_QTY integer) LANGUAGE sql AS 'INSERT INTO EXAMPLE_ITEMS VALUES (P_ID, P_NAME, P_QTY)'");

        foreach (var row in new[] { Tuple.Create("bolts", (int?)40), Tuple.Create("nuts", (int?)null) })
        {
            var id = Guid.NewGuid();
            // Oracle keeps a GUID in RAW(16) in the order its text reads (HEXTORAW of the 32 digits);
            // .NET's Guid.ToByteArray() reverses the first three groups.
            var raw = Enumerable.Range(0, 16).Select(i => Convert.ToByte(id.ToString("N").Substring(2 * i, 2), 16)).ToArray();
            Console.WriteLine("write {0}: Guid {1}\n  .NET bytes  {2}\n  Oracle RAW  {3}", row.Item1, id, Hex(id.ToByteArray()), Hex(raw));
            db.Excecute("EXAMPLE_ADD_ITEM", new DbParameter[] { new OracleParameter("P_ID", raw), new OracleParameter("P_NAME", row.Item1), new OracleParameter("P_QTY", (object)row.Item2 ?? DBNull.Value) });
        }

        foreach (var item in db.GetTable<Item>("EXAMPLE_ITEMS"))
            Console.WriteLine("GetTable<Item>: ID {0}  NAME {1}  QTY {2}", item.ID, item.NAME, item.QTY?.ToString() ?? "null");
        foreach (var row in db.Excecute<RawRow>("SELECT ID, encode(ID, 'hex') AS RAW_HEX FROM EXAMPLE_ITEMS"))
            Console.WriteLine("Excecute<RawRow>: RAW {0} -> Guid {1}", row.RAW_HEX.ToUpper(), row.ID);
    }
}
