// Stand-in for System.Data.SqlClient (SQL Server can't be had here): hands the work on to SQLite through Mono.Data.Sqlite.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Puts Mono.Data.Sqlite objects behind the SqlClient class names, and each stub type passes
    /// its calls on to the SQLite object it holds.
    /// </summary>
    public sealed class SqlConnection : IDisposable
    {
        internal readonly SqliteConnection Connection;

        /// <summary>
        /// The database named by AttachDbFilename's file name or by Initial Catalog is the file NAME.db in the
        /// folder that SQLCLIENT_DATA_DIR names (the current folder when it is not set).
        /// </summary>
        public SqlConnection(string connectionString)
        {
            var settings = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string name = settings.TryGetValue("AttachDbFilename", out object file)
                ? Path.GetFileNameWithoutExtension(((string)file).Replace('\\', '/'))
                : (string)settings["Initial Catalog"];
            string folder = Environment.GetEnvironmentVariable("SQLCLIENT_DATA_DIR") ?? ".";
            Connection = new SqliteConnection("Data Source=" + Path.Combine(folder, name + ".db"));
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Close()
        {
            Connection.Close();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    public sealed class SqlCommand
    {
        internal readonly SqliteCommand Command = new SqliteCommand();
        private SqlConnection connection;

        public SqlCommand()
        {
            Parameters = new SqlParameterCollection(Command);
        }

        public SqlCommand(string cmdText, SqlConnection connection)
            : this()
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText
        {
            get { return Command.CommandText; }
            set { Command.CommandText = value; }
        }

        public CommandType CommandType
        {
            get { return Command.CommandType; }
            set { Command.CommandType = value; }
        }

        public SqlConnection Connection
        {
            get { return connection; }
            set
            {
                connection = value;
                // Setting null throws a NullReferenceException here, while the real SqlCommand
                // accepts a null connection.
                Command.Connection = value.Connection;
            }
        }

        public SqlParameterCollection Parameters { get; }

        public int ExecuteNonQuery()
        {
            return Command.ExecuteNonQuery();
        }

        public SqlDataReader ExecuteReader()
        {
            return new SqlDataReader(Command.ExecuteReader());
        }
    }

    public sealed class SqlParameter
    {
        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }
    }

    public sealed class SqlParameterCollection
    {
        private readonly SqliteCommand command;

        internal SqlParameterCollection(SqliteCommand command)
        {
            this.command = command;
        }

        public SqlParameter Add(SqlParameter value)
        {
            // The value is copied in at Add time, so later changes to the SqlParameter's Value
            // don't reach the query, unlike the real collection, which keeps the parameter object
            // itself.
            command.Parameters.AddWithValue(value.ParameterName, value.Value);
            return value;
        }
    }

    public sealed class SqlDataReader
    {
        private readonly SqliteDataReader reader;
        private bool onRow;

        internal SqlDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public object this[string name]
        {
            get
            {
                if (!onRow)
                {
                    throw new InvalidOperationException("Invalid attempt to read when no data is present.");
                }
                return reader[name];
            }
        }

        public bool Read()
        {
            onRow = reader.Read();
            return onRow;
        }

        public void Close()
        {
            reader.Close();
        }
    }

    public sealed class SqlDataAdapter
    {
        private readonly SqlCommand selectCommand;

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        public int Fill(DataSet dataSet)
        {
            return new SqliteDataAdapter(selectCommand.Command).Fill(dataSet);
        }
    }
}
