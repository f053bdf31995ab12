/*
 * Declares the data-access contract: mapping query rows onto objects of any class with a
 * parameterless constructor, running SQL that returns no rows, and calling stored procedures that
 * may hand back their parameter collection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data.OracleClient;

using System.Data.Common;
namespace DB
{
    public interface IDBProvider
    {
        IEnumerable<T> GetTable<T>(string TableName) where T : class, new();
        IEnumerable<T> Excecute<T>(string sql) where T : class, new();
        void Excecute(string sql);
        void Excecute(string StoredProcedureName, DbParameter[] parameters);
        DbParameterCollection StoredProcedure(string StoredProcedureName, DbParameter[] parameters);
        DbParameterCollection StoredProcedure(string StoredProcedureName, Dictionary<string, object> parameters);
    }
}
