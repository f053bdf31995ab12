/*
 * Implements the data-access contract over System.Data.OracleClient, with each call opening its
 * own connection from the stored connection string and disposing it when the work ends (for
 * queries, when the enumeration ends). Queries stream rows into new objects by matching each
 * column name to a public property of the same name through reflection, and Guid properties are
 * filled from raw column bytes that are reordered first. Plain statements and stored procedures
 * run without keeping any result set. The two StoredProcedure overloads return the command's
 * parameter collection to the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Linq;
using System.Reflection;
using System.Data.Common;
namespace DB
{
    public class Oracle : IDBProvider
    {
        private string connectionString { get; set; }
        public Oracle(string connectionString)
        {
            this.connectionString = connectionString;
        }
        
        public IEnumerable<T> GetTable<T>(string TableName) where T : class, new()
        {
            // The name is placed after SELECT * FROM exactly as given, e.g. "EMP" gives SELECT *
            // FROM EMP, and every row is mapped by Excecute<T>.
            return Excecute<T>(string.Format("SELECT * FROM {0}", TableName));
        }
        /// <summary>
        /// This is an iterator method, so nothing runs, not even Connection.Open, until the caller
        /// starts enumerating. The connection and reader stay open until enumeration finishes or
        /// the enumerator is disposed, and enumerating the result twice runs the query twice.
        /// </summary>
        public IEnumerable<T> Excecute<T>(string sql) where T : class, new()
        {
            using (OracleConnection Connection = new OracleConnection(connectionString))
            {
                Connection.Open();
                using (OracleCommand Command = new OracleCommand(sql, Connection))
                {
                    using (OracleDataReader Reader = Command.ExecuteReader())
                    {
                        while (Reader.Read())
                        {
                            // One new T is created per row, so a property with no matching column
                            // keeps whatever value the parameterless constructor gave it.
                            T nClass = new T();
                            for (int i = 0; i < Reader.FieldCount; i++)
                            {
                                var FieldName = Reader.GetName(i);
                                // A NULL column assigns null to the matching property. GetProperty
                                // matches names case-sensitively, so a column reported as EMPNO
                                // fills only a property named EMPNO, and a column with no matching
                                // property is skipped.
                                if (Reader[i].GetType().ToString() == "System.DBNull")
                                {
                                    var pInfo = typeof(T).GetProperty(FieldName);
                                    if (pInfo != null)
                                    {
                                        pInfo.SetValue(nClass, null, null);
                                    }
                                }
                                else
                                {
                                    var pInfo = typeof(T).GetProperty(FieldName);
                                    if (pInfo != null)
                                    {
                                        // The name comparison matches only a plain Guid property.
                                        // Its column bytes go through GetOracleGuid, which swaps
                                        // bytes 0↔3, 1↔2, 4↔5 and 6↔7 before the Guid is built.
                                        if (pInfo.PropertyType.Name == "Guid")
                                        {
                                            pInfo.SetValue(nClass, Reader.GetOracleGuid(i), null);
                                        }
                                        else
                                        {
                                            // For a Nullable<X> property the value is converted to
                                            // X, e.g. an Oracle NUMBER read as decimal 5 becomes
                                            // int 5 for an int? property. A value that
                                            // Convert.ChangeType cannot convert throws, which ends
                                            // the enumeration and disposes the reader and
                                            // connection.
                                            pInfo.SetValue(nClass, Convert.ChangeType(Reader.GetValue(i), pInfo.PropertyType.IsGenericType && pInfo.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>) ? pInfo.PropertyType.GetGenericArguments()[0] : pInfo.PropertyType), null);
                                        }
                                    }
                                }
                            }
                            // Control returns to the caller here with the connection still open,
                            // and the next row is read only when the caller asks for it.
                            yield return nClass;
                        }
                    }
                }
            }

        }

        public void Excecute(string sql)
        {
            using (OracleConnection Connection = new OracleConnection(connectionString))
            {
                Connection.Open();
                using (OracleCommand Command = new OracleCommand(sql, Connection))
                {
                    // The affected-row count returned by ExecuteNonQuery is discarded.
                    Command.ExecuteNonQuery();
                }
            }
        }

        public void Excecute(string StoredProcedureName, DbParameter[] parameters)
        {
            using (OracleConnection Connection = new OracleConnection(connectionString))
            {
                Connection.Open();
                using (OracleCommand Command = new OracleCommand())
                {
                    Command.Connection = Connection;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    Command.CommandText = StoredProcedureName;
                    // An empty array adds no parameters, while a null array throws
                    // NullReferenceException here, after the connection is already open.
                    if (parameters.Length > 0)
                    {
                        Command.Parameters.AddRange(parameters);
                    }
                    Command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// This uses the same setup as the void stored-procedure overload, but it executes through
        /// ExecuteReader. It returns the command's parameter collection, which holds the same
        /// parameter objects the caller passed in.
        /// </summary>
        public DbParameterCollection StoredProcedure(string StoredProcedureName, DbParameter[] parameters)
        {

            using (OracleConnection Connection = new OracleConnection(connectionString))
            {
                Connection.Open();
                using (OracleCommand Command = new OracleCommand())
                {
                    Command.Connection = Connection;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    Command.CommandText = StoredProcedureName;
                    if (parameters.Length > 0)
                    {
                        Command.Parameters.AddRange(parameters);
                    }
                    Command.ExecuteReader();
                    return Command.Parameters;
                }
            }
        }
        public DbParameterCollection StoredProcedure(string StoredProcedureName, Dictionary<string, object> parameters)
        {
            // Each dictionary entry becomes an OracleParameter named by its key and carrying its
            // value, with the constructor's default Input direction. Parameters follow the
            // dictionary's enumeration order, and an empty dictionary yields no parameters.
            var pParam = parameters.Select(r => {

                return new OracleParameter(r.Key, r.Value);

            }).ToArray();
            using (OracleConnection Connection = new OracleConnection(connectionString))
            {
                Connection.Open();
                using (OracleCommand Command = new OracleCommand())
                {
                    Command.Connection = Connection;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    Command.CommandText = StoredProcedureName;
                    if (pParam.Length > 0)
                    {
                        Command.Parameters.AddRange(pParam);
                    }
                    Command.ExecuteReader();
                    return Command.Parameters;
                }
            }
        }
        
    }
}
