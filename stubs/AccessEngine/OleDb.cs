// Stand-in for the Access engine (ACE OLEDB) that AcsData reaches through System.Data.OleDb, which Mono
// does not implement. Compiled into Common.dll, where these types take the place of System.Data's.
// The data file named by the connection string's Data Source is a DataSet written as XML (with its
// schema); a query is the plain form AcsData is sent: select columns from [Table] [where Column='value']
// [order by Column]. What no job calls throws NotSupportedException.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    public class OleDbException : Exception
    {
        public OleDbException(string message, Exception inner = null) : base(message, inner) { }
    }

    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbConnection : IDisposable
    {
        private readonly string dataSource;
        internal DataSet Data { get; private set; }

        public OleDbConnection(string connectionString)
        {
            Match m = Regex.Match(connectionString ?? "", @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            dataSource = m.Groups[1].Value.Trim().Replace('\\', Path.DirectorySeparatorChar);
        }

        public void Open()
        {
            try
            {
                DataSet data = new DataSet();
                data.ReadXml(dataSource, XmlReadMode.ReadSchema);
                Data = data;
            }
            catch (Exception ex)
            {
                throw new OleDbException("Could not open the data file '" + dataSource + "'.", ex);
            }
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand { Connection = this };
        }

        /// <summary>
        /// Schema and restrictions are ignored here and every table is listed, while the real call
        /// filters by them.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable tables = new DataTable();
            tables.Columns.Add("TABLE_NAME", typeof(string));
            tables.Columns.Add("TABLE_TYPE", typeof(string));
            foreach (DataTable table in Data.Tables)
            {
                tables.Rows.Add(table.TableName, "TABLE");
            }
            return tables;
        }

        /// <summary>
        /// Always throws in this stub, whereas the real connection begins a transaction.
        /// </summary>
        public OleDbTransaction BeginTransaction()
        {
            throw new NotSupportedException("The data file is read only.");
        }

        public void Dispose()
        {
            Data = null;
        }
    }

    public class OleDbTransaction : IDisposable
    {
        /// <summary>
        /// Commit and Rollback do nothing here; the real ones commit or roll back the transaction.
        /// </summary>
        public void Commit() { }
        public void Rollback() { }
        public void Dispose() { }
    }

    public class OleDbCommand : IDisposable
    {
        private static readonly Regex Select = new Regex(
            @"^\s*select\s+(?<cols>.+?)\s+from\s+\[?(?<table>\w+)\]?(\s+where\s+(?<where>.+?))?(\s+order\s+by\s+(?<order>\w+))?\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        internal OleDbConnection Connection { get; set; }
        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public OleDbTransaction Transaction { get; set; }
        /// <summary>
        /// A plain list that Query never reads, unlike the real OleDbParameterCollection whose
        /// values are bound into the command.
        /// </summary>
        public List<object> Parameters { get; } = new List<object>();

        internal DataTable Query()
        {
            Match m = Select.Match(CommandText ?? "");
            if (!m.Success)
            {
                throw new OleDbException("Syntax error in the query: " + CommandText);
            }
            DataTable table = Connection.Data.Tables[m.Groups["table"].Value];
            if (table == null)
            {
                throw new OleDbException("The table '" + m.Groups["table"].Value + "' does not exist.");
            }
            string sort = m.Groups["order"].Success ? "[" + table.Columns[m.Groups["order"].Value].ColumnName + "]" : "";
            DataTable rows = table.Clone();
            foreach (DataRow row in table.Select(m.Groups["where"].Value, sort))
            {
                rows.ImportRow(row);
            }
            string cols = m.Groups["cols"].Value.Trim();
            if (cols == "*")
            {
                return rows;
            }
            string[] names = cols.Split(',').Select(c => table.Columns[c.Trim()].ColumnName).ToArray();
            return rows.DefaultView.ToTable(table.TableName, false, names);
        }

        /// <summary>
        /// Always throws in this stub; the real one runs the statement and returns the affected row
        /// count.
        /// </summary>
        public int ExecuteNonQuery()
        {
            throw new NotSupportedException("The data file is read only.");
        }

        public object ExecuteScalar()
        {
            DataTable result = Query();
            return result.Rows.Count > 0 ? result.Rows[0][0] : null;
        }

        public void Dispose() { }
    }

    public class OleDbDataAdapter : IDisposable
    {
        private readonly OleDbCommand command;

        public OleDbDataAdapter(OleDbCommand command)
        {
            this.command = command;
        }

        public int Fill(DataTable dataTable)
        {
            DataTable result = command.Query();
            dataTable.Merge(result);
            return result.Rows.Count;
        }

        public int Fill(DataSet dataSet)
        {
            DataTable result = command.Query();
            dataSet.Tables.Add(result);
            return result.Rows.Count;
        }

        public void Dispose() { }
    }
}
