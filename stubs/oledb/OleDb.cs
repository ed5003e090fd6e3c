/*
 * Stand-in for the Access database engine that OnlineEnrollForm reaches through System.Data.OleDb
 * (which does not run under Mono): a connection to the file named by "Data Source=" in its
 * connection string, and a command that runs "insert into Table(Column, ...) values(?, ...)"
 * with its parameters taken in order, as OLE DB does. The file holds the rows as text, one a
 * line: the table name, then "Column=Value" for each column, separated by tabs; a byte array is
 * written in Base64. The program ships the files empty (stubs/oledb/*.mdb). These types take the
 * place of the framework's ones of the same names (compiler warning CS0436).
 */
namespace System.Data.OleDb
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;

    public sealed class OleDbConnection
    {
        private readonly string dataSource;
        private bool open;

        public OleDbConnection(string connectionString)
        {
            dataSource = connectionString.Split(';').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2 && p[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase)).Select(p => p[1].Trim()).FirstOrDefault() ?? "";
        }

        public void Open()
        {
            if (!File.Exists(dataSource))
                throw new InvalidOperationException("Could not find file '" + Path.GetFullPath(dataSource) + "'.");
            open = true;
        }

        internal void Append(string row)
        {
            if (!open)
                throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection.");
            File.AppendAllText(dataSource, row + Environment.NewLine);
        }
    }

    public sealed class OleDbCommand
    {
        private readonly string commandText;
        private readonly OleDbConnection connection;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            commandText = cmdText;
            this.connection = connection;
        }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        // Returns the number of rows written.
        public int ExecuteNonQuery()
        {
            Match insert = Regex.Match(commandText, @"^\s*insert\s+into\s+(\w+)\s*\(([^)]*)\)\s*values\s*\(([^)]*)\)\s*$", RegexOptions.IgnoreCase);
            if (!insert.Success)
                throw new NotSupportedException(commandText);
            string[] columns = insert.Groups[2].Value.Split(',').Select(c => c.Trim()).ToArray();
            connection.Append(insert.Groups[1].Value + "\t" + string.Join("\t", columns.Select((c, i) => c + "=" + Text(Parameters.Values[i]))));
            return 1;
        }

        private static string Text(object value)
        {
            return value is byte[] bytes ? Convert.ToBase64String(bytes) : Convert.ToString(value);
        }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        // The name is not used: OLE DB matches "?" by position.
        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }
    }
}
