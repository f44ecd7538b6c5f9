// Replacement for System.Data.OleDb over SQLite (Mono.Data.Sqlite): the Jet / Access engine does not
// exist here. It opens the file named by "Data Source=" (hospital.mdb is an SQLite file), fails as Jet
// does when that file is missing, and takes the Access SQL the program writes: #yyyy-MM-dd# dates,
// Mid(s,start,len), iif(...), isnull(x) and ? parameters in order. A reader holds every row from
// ExecuteReader on, so no SQLite statement stays open behind a reader that is never closed.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal SqliteConnection Inner;
        private readonly string file;

        public OleDbConnection(string connectionString)
        {
            file = Regex.Match(connectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value;
        }

        public void Open()
        {
            if (!File.Exists(file))
                throw new FileNotFoundException("Could not find file '" + file + "'.", file);
            Inner = new SqliteConnection("Data Source=" + file + ";Version=3");
            Inner.Open();
        }

        public void Close()
        {
            if (Inner != null)
                Inner.Close();
        }
    }

    public class OleDbParameterCollection : List<object>
    {
        public void AddWithValue(string parameterName, object value)
        {
            Add(value);
        }
    }

    public class OleDbCommand
    {
        private readonly string text;
        private readonly OleDbConnection connection;
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            text = Regex.Replace(cmdText, @"#(\d{4}-\d{1,2}-\d{1,2})#", "'$1'");
            text = Regex.Replace(text, @"\bmid\s*\(", "substr(", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"\bisnull\s*(\((?>[^()]+|\((?<d>)|\)(?<-d>))*(?(d)(?!))\))", "($1 IS NULL)", RegexOptions.IgnoreCase);
            this.connection = connection;
        }

        private SqliteCommand Make()
        {
            SqliteCommand command = new SqliteCommand(text, connection.Inner);
            foreach (object value in Parameters)
                command.Parameters.Add(new SqliteParameter { Value = value });
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Make())
                return command.ExecuteNonQuery();
        }

        public OleDbDataReader ExecuteReader()
        {
            List<object[]> rows = new List<object[]>();
            int fieldCount;
            using (SqliteCommand command = Make())
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                fieldCount = reader.FieldCount;
                while (reader.Read())
                {
                    object[] row = new object[fieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
            }
            return new OleDbDataReader(rows, fieldCount);
        }
    }

    public class OleDbDataReader
    {
        private readonly List<object[]> rows;
        private int current = -1;
        public int FieldCount { get; }

        internal OleDbDataReader(List<object[]> rows, int fieldCount)
        {
            this.rows = rows;
            FieldCount = fieldCount;
        }

        public bool Read()
        {
            return ++current < rows.Count;
        }

        public object GetValue(int i) { return rows[current][i]; }
        public bool IsDBNull(int i) { return GetValue(i) is DBNull; }
        /// <summary>
        /// Unlike OleDb, whose typed getters throw InvalidCastException when the stored type
        /// differs, this stub converts, so an SQLite long or string holding digits still gives an
        /// int.
        /// </summary>
        public int GetInt32(int i) { return Convert.ToInt32(GetValue(i)); }
        public double GetDouble(int i) { return Convert.ToDouble(GetValue(i)); }
        public float GetFloat(int i) { return Convert.ToSingle(GetValue(i)); }
        public string GetString(int i) { return (string)GetValue(i); }
        /// <summary>
        /// Empty here, unlike OleDb, which closes the reader so that later Read calls throw; this
        /// stub keeps reading its buffered rows.
        /// </summary>
        public void Close() { }
    }
}
