// Jet/OLE DB 数据访问的替代实现：Mono 没有实现 System.Data.OleDb，Access 数据库及其引擎在这里也没有。
// 这里的同名类把 SQL 交给 SQLite(Mono.Data.Sqlite)执行；参数占位符 ? 依次对应加入的参数。
// 连接串中 Data Source 指向的数据库文件不存在时，由同名的 .sql 脚本建立。
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Sqlite;
        private readonly string m_File;

        public OleDbConnection(string connectionString)
        {
            m_File = "";
            foreach (string part in connectionString.Split(';'))
            {
                string[] kv = part.Split(new char[] { '=' }, 2);
                if (kv.Length == 2 && kv[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    m_File = kv[1].Trim();
            }
            Sqlite = new SqliteConnection("Data Source=" + m_File);
        }

        public ConnectionState State { get { return Sqlite.State; } }

        public void Open()
        {
            string script = Path.ChangeExtension(m_File, ".sql");
            bool create = !File.Exists(m_File) && File.Exists(script);
            Sqlite.Open();
            if (create)
            {
                using (SqliteCommand cmd = Sqlite.CreateCommand())
                {
                    cmd.CommandText = File.ReadAllText(script, Encoding.UTF8);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void Close() { Sqlite.Close(); }
        public void Dispose() { Sqlite.Dispose(); }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();
        public void AddWithValue(string name, object value) { Values.Add(value); }
        public void Clear() { Values.Clear(); }
    }

    public class OleDbCommand : IDisposable
    {
        public OleDbConnection Connection;
        public string CommandText = "";
        public CommandType CommandType = CommandType.Text;
        public readonly OleDbParameterCollection Parameters = new OleDbParameterCollection();

        public OleDbCommand() { }
        public OleDbCommand(string commandText, OleDbConnection connection) { CommandText = commandText; Connection = connection; }

        //把 ? 换成 @p0、@p1 …(引号内的不换)
        internal SqliteCommand ToSqlite()
        {
            SqliteCommand cmd = Connection.Sqlite.CreateCommand();
            StringBuilder sql = new StringBuilder();
            bool quoted = false;
            int n = 0;
            foreach (char c in CommandText)
            {
                if (c == '\'') quoted = !quoted;
                if (c == '?' && !quoted)
                    sql.Append("@p" + n++);
                else
                    sql.Append(c);
            }
            cmd.CommandText = sql.ToString();
            for (int i = 0; i < Parameters.Values.Count; i++)
                cmd.Parameters.AddWithValue("@p" + i, Parameters.Values[i]);
            return cmd;
        }

        public OleDbDataReader ExecuteReader() { return new OleDbDataReader(ToSqlite().ExecuteReader()); }

        public void Dispose() { }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader m_Reader;
        internal OleDbDataReader(SqliteDataReader reader) { m_Reader = reader; }
        public bool Read() { return m_Reader.Read(); }
        public object this[string name] { get { return m_Reader[name]; } }
        public void Close() { m_Reader.Close(); }
        public void Dispose() { m_Reader.Dispose(); }
    }

    public class OleDbDataAdapter : IDisposable
    {
        public OleDbCommand SelectCommand;

        public OleDbDataAdapter() { }
        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection) { SelectCommand = new OleDbCommand(selectCommandText, connection); }

        public int Fill(DataSet dataSet, string srcTable)
        {
            if (!dataSet.Tables.Contains(srcTable))
                dataSet.Tables.Add(srcTable);
            return Fill(dataSet.Tables[srcTable]);
        }

        public int Fill(DataTable table)
        {
            using (SqliteCommand cmd = SelectCommand.ToSqlite())
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                int before = table.Rows.Count;
                table.Load(reader, LoadOption.OverwriteChanges);
                return table.Rows.Count - before;
            }
        }

        public void Dispose() { }
    }
}
