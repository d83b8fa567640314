// Stand-in for System.Data.OleDb with the Microsoft Jet 4.0 provider for dBASE files
// ("Extended Properties=dBASE 5.0"), which Mono does not implement. It is compiled into
// LaserScanning only where the OS is not Windows (see LaserScanning.csproj); types declared in
// the compiling assembly win over System.Data's own System.Data.OleDb types (warning CS0436).
// It has just the members ShapeFile.cs calls and executes the three statements it sends, on the
// dBASE files of the folder named by "Data Source":
//   CREATE TABLE [name] ( column integer, ..., column double ) makes name.dbf
//   INSERT INTO [name] VALUES ( ?, ... ) ;                     appends one record (positional parameters)
//   SELECT * FROM [NAME#DBF] ;                                 fills a DataTable ("~1" short names as Jet)
// The dBASE reading and writing is done by NetTopologySuite.IO.Esri.Shapefile.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using NetTopologySuite.IO.Esri.Dbf;
using NetTopologySuite.IO.Esri.Dbf.Fields;

namespace System.Data.OleDb
{
    /// <summary>
    /// The error of a statement the provider cannot execute.
    /// </summary>
    public class OleDbException : DbException
    {
        public OleDbException(string message) : base(message) { }
    }

    /// <summary>
    /// A connection to the folder of dBASE files named by "Data Source" in the connection string.
    /// Tables written with INSERT stay open until Close or Dispose.
    /// </summary>
    public class OleDbConnection : IDisposable
    {
        private readonly string m_DataSource;
        private bool m_Open;
        private readonly Dictionary<string, DbfWriter> m_Writers = new Dictionary<string, DbfWriter>(StringComparer.OrdinalIgnoreCase);

        public OleDbConnection(string connectionString)
        {
            Match match = Regex.Match(connectionString ?? "", @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            m_DataSource = match.Success ? match.Groups[1].Value.Trim() : "";
        }

        public void Open()
        {
            if (!Directory.Exists(m_DataSource))
                throw new OleDbException("'" + m_DataSource + "' is not a valid path.");
            m_Open = true;
        }

        public void Close()
        {
            foreach (DbfWriter writer in m_Writers.Values)
                writer.Dispose();
            m_Writers.Clear();
            m_Open = false;
        }

        public void Dispose()
        {
            Close();
        }

        #region Statements

        /// <summary>
        /// Executes one statement; a SELECT adds its table to dataSet. Returns the number of rows
        /// added or written.
        /// </summary>
        internal int Execute(string sql, List<OleDbParameter> parameters, DataSet dataSet)
        {
            if (!m_Open)
                throw new InvalidOperationException("The connection is not open.");
            Match match;
            if ((match = Regex.Match(sql, @"^\s*create\s+table\s+(?:\[(?<t>[^\]]+)\]|(?<t>\S+))\s*\((.*)\)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline)).Success)
                return CreateTable(match.Groups["t"].Value, match.Groups[1].Value);
            if ((match = Regex.Match(sql, @"^\s*insert\s+into\s+(?:\[(?<t>[^\]]+)\]|(?<t>\S+))\s+values\s*\((.*)\)\s*;?\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline)).Success)
                return Insert(match.Groups["t"].Value, match.Groups[1].Value, parameters);
            if ((match = Regex.Match(sql, @"^\s*select\s+\*\s+from\s+\[?([^\]\s;]+)\]?\s*;?\s*$", RegexOptions.IgnoreCase)).Success)
                return Select(match.Groups[1].Value, dataSet);
            throw new OleDbException("Syntax error in statement: " + sql);
        }

        private int CreateTable(string table, string columns)
        {
            string path = Path.Combine(m_DataSource, table + ".dbf");
            if (FindTableFile(table) != null)
                throw new OleDbException("Table '" + table + "' already exists.");

            List<DbfField> fields = new List<DbfField>();
            foreach (string column in columns.Split(','))
            {
                string[] parts = column.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length != 2)
                    throw new OleDbException("Syntax error in field definition: " + column);
                switch (parts[1].ToLowerInvariant())
                {
                    case "integer":
                        fields.Add(new DbfNumericInt32Field(parts[0]));
                        break;
                    case "double":
                        fields.Add(new DbfNumericDoubleField(parts[0]));
                        break;
                    default:
                        throw new OleDbException("Syntax error in field definition: " + column);
                }
            }
            new DbfWriter(path, fields).Dispose();
            return 0;
        }

        private int Insert(string table, string values, List<OleDbParameter> parameters)
        {
            DbfWriter writer;
            if (!m_Writers.TryGetValue(table, out writer))
            {
                writer = OpenForAppend(table);
                m_Writers.Add(table, writer);
            }
            string[] items = values.Split(',');
            if (items.Length != writer.Fields.Count || items.Length != parameters.Count)
                throw new OleDbException("Number of query values and destination fields are not the same.");
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i].Trim() != "?")
                    throw new OleDbException("Only parameters (?) are supported as values.");
                DbfField field = writer.Fields[i];
                object value = parameters[i].Value;
                if (value == null || value == DBNull.Value)
                    field.Value = null;
                else if (field is DbfNumericInt32Field)
                    field.Value = Convert.ToInt32(value, CultureInfo.InvariantCulture);
                else
                    field.Value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            writer.Write();
            return 1;
        }

        /// <summary>
        /// The writer of NetTopologySuite only writes whole files, so the records already in the
        /// table are read and written again before new ones are appended.
        /// </summary>
        private DbfWriter OpenForAppend(string table)
        {
            string path = FindTableFile(table);
            if (path == null)
                throw new OleDbException("The Microsoft Jet database engine could not find the object '" + table + "'.");
            List<DbfField> fields = new List<DbfField>();
            List<object[]> records = new List<object[]>();
            using (DbfReader reader = new DbfReader(path))
            {
                foreach (DbfField field in reader.Fields)
                    fields.Add(field is DbfNumericInt32Field ? new DbfNumericInt32Field(field.Name, field.Length)
                        : (DbfField)new DbfNumericDoubleField(field.Name, field.Length, field.NumericScale));
                bool deleted;
                while (reader.Read(out deleted))
                {
                    if (deleted) continue;
                    object[] record = new object[reader.Fields.Count];
                    for (int i = 0; i < record.Length; i++)
                        record[i] = reader.Fields[i].Value;
                    records.Add(record);
                }
            }
            DbfWriter writer = new DbfWriter(path, fields);
            foreach (object[] record in records)
            {
                for (int i = 0; i < record.Length; i++)
                    writer.Fields[i].Value = record[i] == null ? null
                        : writer.Fields[i] is DbfNumericInt32Field ? (object)Convert.ToInt32(record[i], CultureInfo.InvariantCulture) : Convert.ToDouble(record[i], CultureInfo.InvariantCulture);
                writer.Write();
            }
            return writer;
        }

        private int Select(string table, DataSet dataSet)
        {
            // [NAME#DBF] names the file NAME.DBF.
            string name = table.Replace('#', '.');
            if (name.EndsWith(".DBF", StringComparison.OrdinalIgnoreCase))
                name = name.Substring(0, name.Length - 4);
            string path = FindTableFile(name);
            if (path == null)
                throw new OleDbException("The Microsoft Jet database engine could not find the object '" + table + "'.");

            DataTable dataTable = new DataTable("Table");
            dataTable.Locale = dataSet.Locale;
            using (DbfReader reader = new DbfReader(path))
            {
                foreach (DbfField field in reader.Fields)
                    dataTable.Columns.Add(field.Name, ColumnType(field));
                bool deleted;
                while (reader.Read(out deleted))
                {
                    if (deleted) continue;
                    DataRow row = dataTable.NewRow();
                    for (int i = 0; i < reader.Fields.Count; i++)
                        row[i] = reader.Fields[i].Value ?? DBNull.Value;
                    dataTable.Rows.Add(row);
                }
            }
            dataSet.Tables.Add(dataTable);
            return dataTable.Rows.Count;
        }

        private static Type ColumnType(DbfField field)
        {
            if (field is DbfNumericInt32Field) return typeof(int);
            if (field is DbfNumericInt64Field) return typeof(long);
            if (field is DbfNumericDoubleField || field is DbfFloatField) return typeof(double);
            if (field is DbfNumericDecimalField) return typeof(decimal);
            if (field is DbfLogicalField) return typeof(bool);
            if (field is DbfDateField) return typeof(DateTime);
            return typeof(string);
        }

        /// <summary>
        /// The .dbf file of a table, by name without regard to case, or by the 8.3 alias that Jet
        /// uses for longer names ("LASER POINTS ALL" as "LASERP~1"). Null when there is none.
        /// </summary>
        private string FindTableFile(string table)
        {
            if (!Directory.Exists(m_DataSource)) return null;
            List<string> files = new List<string>(Directory.GetFiles(m_DataSource, "*.*"));
            files.RemoveAll(f => !f.EndsWith(".dbf", StringComparison.OrdinalIgnoreCase));
            files.Sort(StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
                if (string.Equals(Path.GetFileNameWithoutExtension(file), table, StringComparison.OrdinalIgnoreCase))
                    return file;
            foreach (string file in files)
            {
                string alias = Path.GetFileNameWithoutExtension(file).ToUpperInvariant();
                if (alias.Length <= 8) continue;
                if (alias.Contains(" ") && alias.Replace(" ", "").Length > 8) alias = alias.Replace(" ", "");
                if (string.Equals(alias.Substring(0, 6) + "~1", table, StringComparison.OrdinalIgnoreCase))
                    return file;
            }
            return null;
        }

        #endregion
    }

    /// <summary>
    /// A positional parameter; its name is only a label.
    /// </summary>
    public class OleDbParameter
    {
        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    /// <summary>
    /// The parameters of a command, bound by position to the "?" marks of its text.
    /// </summary>
    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter { ParameterName = parameterName, Value = value };
            Add(parameter);
            return parameter;
        }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbCommand() { }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public void Dispose() { }
    }

    /// <summary>
    /// Fill executes the select command: a SELECT adds its table to the DataSet, and any other
    /// statement is only executed.
    /// </summary>
    public class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter() { }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet)
        {
            if (SelectCommand == null || SelectCommand.Connection == null)
                throw new InvalidOperationException("Fill: SelectCommand.Connection property has not been initialized.");
            return SelectCommand.Connection.Execute(SelectCommand.CommandText, SelectCommand.Parameters, dataSet);
        }

        public void Dispose() { }
    }
}
