/*
 * Runs SQL text against an OLE DB data source, such as an Access or Excel file. The connection
 * string is set once through the static setConnectionString and shared by every instance, so that
 * call must come first. Each query method opens and disposes its own connection, and nothing is
 * held between calls. Most methods log exceptions through MyLog and signal failure with a sentinel
 * value. ExecuteSqls rethrows instead, and GetDataTable and GetDataSet let a failed Open escape.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Linq;

namespace Common
{
    /// <summary>
    /// DataConnHelper 对OBDC数据库公共访问类的实现
    /// Access  /Excel数据连接）
    /// </summary>
    public class AcsData : IDisposable
    {
        protected static string ConnectionString = "";
        protected static string ConnectionString2 = "";
        /// <summary>
        /// Builds the ACE 12.0 provider string that every method here opens, with the filename
        /// inserted as given; a Jet 4.0 variant is built alongside it.
        /// </summary>
        public static void setConnectionString(string filename)
        {
            ConnectionString = string.Format(@" Provider = Microsoft.ACE.OLEDB.12.0; Data Source ={0};", filename);
            ConnectionString2 = string.Format(@" Provider = Microsoft.Jet.OLEDB.4.0; Data Source ={0};", filename);
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public AcsData()
        {

        }

        public virtual void Dispose()
        {

        }

        /// <summary>
        /// Reports only whether Open succeeds; the failure detail goes to the log and the caller
        /// sees false.
        /// </summary>
        public bool TestConnect()
        {
            using (OleDbConnection connection = new OleDbConnection(ConnectionString))
            {
                try
                {
                    connection.Open();
                    return true;
                }
                catch (Exception e)
                {
                    MyLog.WriteToLogList(e.ToString());
                    return false;
                }
            }
        }

        public bool IsTableExists(string tableName)
        {
            using (OleDbConnection connection = new OleDbConnection(ConnectionString))
            {
                try
                {
                    connection.Open();

                    // The schema restrictions are catalog, schema, table name and type, so the
                    // "TABLE" filter returns user tables only, leaving out views and system
                    // tables. The name match ignores case, so "params" finds "Params".
                    return connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" }).AsEnumerable().Any(row => row.Field<String>("TABLE_NAME").Equals(tableName, StringComparison.OrdinalIgnoreCase));
                }
                catch (OleDbException e)
                {
                    // Only OleDbException is caught; any other exception from Open or the schema
                    // query reaches the caller.
                    MyLog.WriteToLogList("IsTableExists:" + e.ToString());
                    return false;
                }
            }
        }

        /// <summary>
        /// 执行Insert update 等SQL语句
        /// </summary>
        /// <param name="sqlStr">SQL Insert update 等语句</param>
        /// <returns>存在异常时候 返回-1 否则 返回 执行后数据库影响的行数</returns>
        public int ExecuteNonQuery(string sqlStr)
        {
            // Each call opens a fresh connection, so a sequence of calls is not atomic;
            // TransExecute and ExecuteSqls wrap their statements in a transaction.
            using (OleDbConnection connection = new OleDbConnection(ConnectionString))
            {
                using (OleDbCommand command = connection.CreateCommand())
                {
                    try
                    {
                        connection.Open();
                        command.CommandText = sqlStr;
                        command.CommandType = CommandType.Text;
                        return command.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        MyLog.WriteToLogList(e.ToString());
                        return -1;
                    }
                }

            }
        }

        /// <summary>
        /// 获取一行一列，第一行第一列的值
        /// </summary>
        /// <param name="sqlStr">要执行的SQL语句</param>
        /// <returns>异常时候返回-99,没有数据返回-1,否则返回对应的值</returns>
        public int GetSingle(string sqlStr)
        {
            // Starts at -1 so that no rows, where ExecuteScalar returns null, yields -1, while the
            // catch returns -99.
            int intcontrol = -1;
            using (OleDbConnection connection = new OleDbConnection(ConnectionString))
            {
                using (OleDbCommand command = connection.CreateCommand())
                {
                    try
                    {
                        connection.Open();
                        command.CommandText = sqlStr;
                        command.CommandType = CommandType.Text;
                        object objscalar = null;

                        objscalar = command.ExecuteScalar();



                        if (null != objscalar)
                        {
                            // A NULL field comes back as DBNull, which Convert.ToInt32 rejects
                            // with InvalidCastException, so it returns -99; non-numeric text does
                            // the same through FormatException, e.g. "12" gives 12 but "abc" gives
                            // -99.
                            intcontrol = Convert.ToInt32(objscalar);
                        }

                        return intcontrol;
                    }
                    catch (Exception e)
                    {
                        MyLog.WriteToLogList(e.ToString());
                        return -99;
                    }

                }

            }

        }

        /// <summary>
        /// 获取一行一列，第一行第一列的值
        /// </summary>
        /// <param name="sqlStr">要执行的SQL语句</param>
        /// <returns>异常时候返回空字符串,否则返回对应的值</returns>
        public string GetSingleString(string sqlStr)
        {
            string str_result = string.Empty;
            using (OleDbConnection connection = new OleDbConnection(ConnectionString))
            {
                using (OleDbCommand command = connection.CreateCommand())
                {
                    try
                    {
                        connection.Open();
                        command.CommandText = sqlStr;
                        command.CommandType = CommandType.Text;
                        object objscalar = null;

                        objscalar = command.ExecuteScalar();

                        // DBNull converts to an empty string here, so a NULL field, no rows and an
                        // exception all return string.Empty.
                        if (null != objscalar)
                        {
                            str_result = objscalar.ToString();
                        }
                        return str_result;
                    }
                    catch (Exception e)
                    {

                        MyLog.WriteToLogList(e.ToString());
                        return str_result;
                    }
                }

            }
        }


        /// <summary>
        /// 根据sql获取一个数据集
        /// </summary>
        /// <param name="sqlStr">要执行的SQL语句</param>
        /// <returns>返回一个DataTable</returns>
        public DataTable GetDataTable(string sqlStr)
        {
            using (OleDbConnection Connection = new OleDbConnection(ConnectionString))
            {
                using (OleDbCommand command = Connection.CreateCommand())
                {
                    // Open sits outside the try, so a connection failure reaches the caller. A
                    // failure in Fill is only logged, and an empty or partly filled table is
                    // returned.
                    Connection.Open();
                    command.CommandText = sqlStr;
                    command.CommandType = CommandType.Text;
                    OleDbDataAdapter DataAdapter = new OleDbDataAdapter(command);
                    DataTable result = new DataTable();

                    try
                    {
                        DataAdapter.Fill(result);
                    }
                    catch (Exception e)
                    {

                        MyLog.WriteToLogList(e.ToString());
                    }
                    finally
                    {
                        DataAdapter.Dispose();
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// 根据sql获取一个数据集
        /// </summary>
        /// <param name="sqlStr">要执行的SQL语句</param>
        /// <returns>返回一个DataSet</returns>
        public DataSet GetDataSet(string sqlStr)
        {
            // Same contract as GetDataTable, but Fill may add one table per result set to the
            // DataSet.
            using (OleDbConnection Connection = new OleDbConnection(ConnectionString))
            {
                using (OleDbCommand command = Connection.CreateCommand())
                {
                    Connection.Open();
                    command.CommandText = sqlStr;
                    command.CommandType = CommandType.Text;
                    OleDbDataAdapter DataAdapter = new OleDbDataAdapter(command);
                    DataSet DataSet = new DataSet();

                    try
                    {
                        DataAdapter.Fill(DataSet);
                    }
                    catch (Exception e)
                    {

                        MyLog.WriteToLogList(e.ToString());
                    }
                    finally
                    {

                        DataAdapter.Dispose();
                    }
                    return DataSet;

                }

            }
        }


        /// <summary>
        /// 事务执行SQl
        /// </summary>
        /// <param name="sqlStr">要执行的SQL语句</param>
        /// <returns></returns>
        public bool TransExecute(string sqlStr)
        {
            using (OleDbConnection Connection = new OleDbConnection(ConnectionString))
            {
                using (OleDbCommand comm = Connection.CreateCommand())
                {
                    OleDbTransaction Transaction = null;
                    try
                    {
                        Connection.Open();
                        comm.Parameters.Clear();
                        comm.CommandText = sqlStr;
                        comm.CommandType = CommandType.Text;
                        // The statement runs inside its own transaction: it commits and returns
                        // true on success, and returns false after logging on failure.
                        Transaction = Connection.BeginTransaction();
                        comm.Transaction = Transaction;
                        comm.ExecuteNonQuery();
                        Transaction.Commit();
                        return true;
                    }
                    catch (Exception e)
                    {
                        MyLog.WriteToLogList(e.ToString());
                        // Transaction is still null when Open or BeginTransaction throws, so the
                        // rollback is skipped in that case.
                        if (Transaction != null)
                            Transaction.Rollback();
                    }
                    return false;
                }
            }
        }

        /// <summary>
        /// 执行多条插入语句
        /// </summary>
        /// <param name="sqlCommands">新增或修改Sql列表</param>
        /// <returns></returns>
        public bool ExecuteSqls(System.Collections.Generic.List<string> sqlCommands)
        {
            using (OleDbConnection connection = new OleDbConnection(ConnectionString)){
                // The connection opens before the argument checks, so an open failure surfaces
                // first; a null or empty list throws rather than returning false.
                connection.Open();
                using (OleDbCommand command = connection.CreateCommand())
                {

                    if (sqlCommands == null)
                    {
                        throw new ArgumentNullException();
                    }

                    if (sqlCommands.Count == 0)
                    {
                        throw new ArgumentOutOfRangeException();
                    }



                    OleDbTransaction trans = null;
                    try
                    {
                        trans = connection.BeginTransaction();
                        command.Transaction = trans;
                        foreach (var sql in sqlCommands)
                        {
                            command.CommandText = sql;
                            // Any statement that affects zero rows rolls back the whole batch and
                            // returns false, e.g. three UPDATEs where the second matches no row
                            // leave the database unchanged.
                            if (command.ExecuteNonQuery() == 0)
                            {
                                trans.Rollback();
                                return false;
                            }
                        }
                    }
                    catch
                    {
                        // On an exception the batch is rolled back and the exception is rethrown
                        // to the caller.
                        if (trans != null)
                            trans.Rollback();
                        throw;
                    }

                    // Reached only when every statement affected at least one row.
                    trans.Commit();
                    return true;
                }
            }
        }
    }
}
