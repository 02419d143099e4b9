// Stand-in for System.Data.OleDb with the Jet 4.0 provider, which Mono and this host lack: only
// the members hvdb calls, keeping the catalogue in the SQLite file that the connection string's
// Data Source names, through Mono.Data.Sqlite. Compiled into the program on non-Windows builds,
// where it takes the place of Mono's own OleDb types.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            // The Data Source is read with '\' as a directory separator, as on Windows.
            string file = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value;
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = file.Trim().Replace('\\', Path.DirectorySeparatorChar);
            // Jet does not create a missing database either.
            builder.FailIfMissing = true;
            sqlite = new SqliteConnection(builder.ToString());
        }

        public void Open()
        {
            sqlite.Open();
        }

        public void Close()
        {
            sqlite.Close();
        }
    }

    public class OleDbParameterCollection
    {
        internal List<object> values = new List<object>();

        /// <summary>
        /// OleDb binds its parameters to the '?' marks by position; the name is not used.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            values.Add(value);
        }
    }

    public class OleDbCommand
    {
        string commandText;
        OleDbConnection connection;
        public OleDbParameterCollection Parameters = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            commandText = cmdText;
            this.connection = connection;
        }

        internal SqliteCommand ToSqlite()
        {
            SqliteCommand cmd = connection.sqlite.CreateCommand();
            cmd.CommandText = JetSql(commandText);
            foreach (object value in Parameters.values)
            {
                cmd.Parameters.Add(new SqliteParameter { Value = value });
            }
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Outside quoted strings and names, Jet's '&amp;' becomes '||' and a #date# literal,
        /// read in US month/day order or as ISO, becomes a quoted 'yyyy-MM-dd HH:mm:ss'.
        /// </summary>
        internal static string JetSql(string sql)
        {
            StringBuilder result = new StringBuilder();
            char quote = '\0';
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                    result.Append(c);
                }
                else if (c == '\'' || c == '"' || c == '`')
                {
                    quote = c;
                    result.Append(c);
                }
                else if (c == '&')
                {
                    result.Append("||");
                }
                else if (c == '#')
                {
                    int end = sql.IndexOf('#', i + 1);
                    if (end < 0) throw new FormatException("Unclosed date literal: " + sql.Substring(i));
                    DateTime date = DateTime.Parse(sql.Substring(i + 1, end - i - 1), CultureInfo.GetCultureInfo("en-US"));
                    result.Append('\'').Append(date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)).Append('\'');
                    i = end;
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand;
        public OleDbCommand InsertCommand;
        public OleDbCommand UpdateCommand;
        public OleDbCommand DeleteCommand;

        public int Fill(DataTable dataTable)
        {
            using (SqliteCommand cmd = SelectCommand.ToSqlite())
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                dataTable.Load(reader);
            }
            return dataTable.Rows.Count;
        }
    }
}
