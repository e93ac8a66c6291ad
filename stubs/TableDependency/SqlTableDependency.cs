// Stand-in for SqlTableDependency: polls the table named after T, compares rows by their Id column, raises OnChanged per inserted, updated or deleted row.
using System.Reflection;
using Microsoft.Data.SqlClient;
using TableDependency.SqlClient.Base.Enums;
using TableDependency.SqlClient.Base.EventArgs;
using ErrorEventArgs = TableDependency.SqlClient.Base.EventArgs.ErrorEventArgs;

namespace TableDependency.SqlClient.Base.Enums
{
    public enum ChangeType { None, Delete, Insert, Update }
}

namespace TableDependency.SqlClient.Base.EventArgs
{
    public class RecordChangedEventArgs<T> : System.EventArgs where T : class
    {
        public RecordChangedEventArgs(ChangeType changeType, T entity) { ChangeType = changeType; Entity = entity; }
        public ChangeType ChangeType { get; }
        public T Entity { get; }
    }

    public class ErrorEventArgs : System.EventArgs
    {
        public ErrorEventArgs(Exception error) { Error = error; }
        public Exception Error { get; }
    }
}

namespace TableDependency.SqlClient
{
    /// <summary>
    /// Watches table [typeof(T).Name]: Start reads it once as the baseline, then every PollInterval reads it again
    /// and raises OnChanged for each row whose Id is new (Insert), gone (Delete) or whose values differ (Update).
    /// </summary>
    public class SqlTableDependency<T> where T : class, new()
    {
        /// <summary>
        /// Changes are found by reading the whole table every 250 ms and comparing rows by Id,
        /// whereas the library has them pushed through triggers and Service Broker; so here a
        /// change undone within one interval raises nothing, and a table without an Id column
        /// fails.
        /// </summary>
        static readonly TimeSpan PollInterval = TimeSpan.FromMilliseconds(250);
        readonly string _connectionString;
        readonly string _table = typeof(T).Name;
        Dictionary<object, Row> _rows;
        Timer _timer;
        int _polling;

        public SqlTableDependency(string connectionString) { _connectionString = connectionString; }

        public event EventHandler<RecordChangedEventArgs<T>> OnChanged;
        public event EventHandler<ErrorEventArgs> OnError;

        public void Start()
        {
            _rows = Read();
            _timer = new Timer(_ => Poll(), null, PollInterval, PollInterval);
        }

        void Poll()
        {
            if (Interlocked.Exchange(ref _polling, 1) == 1) return;
            try
            {
                var now = Read();
                foreach (var (key, row) in _rows)
                    if (!now.ContainsKey(key)) Raise(ChangeType.Delete, row);
                foreach (var (key, row) in now)
                {
                    if (!_rows.TryGetValue(key, out var before)) Raise(ChangeType.Insert, row);
                    else if (!before.Values.SequenceEqual(row.Values)) Raise(ChangeType.Update, row);
                }
                _rows = now;
            }
            catch (Exception ex)
            {
                OnError?.Invoke(this, new ErrorEventArgs(ex));
            }
            finally { Volatile.Write(ref _polling, 0); }
        }

        void Raise(ChangeType type, Row row) => OnChanged?.Invoke(this, new RecordChangedEventArgs<T>(type, row.ToEntity()));

        Dictionary<object, Row> Read()
        {
            var rows = new Dictionary<object, Row>();
            using var con = new SqlConnection(_connectionString);
            con.Open();
            using var cmd = new SqlCommand($"SELECT * FROM [{_table.Replace("]", "]]")}]", con);
            using var reader = cmd.ExecuteReader();
            var names = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
            int key = Array.FindIndex(names, n => n.Equals("Id", StringComparison.OrdinalIgnoreCase));
            if (key < 0) throw new InvalidOperationException($"Table {_table} has no Id column to compare rows by.");
            while (reader.Read())
            {
                var values = new object[names.Length];
                reader.GetValues(values);
                rows[values[key]] = new Row(names, values);
            }
            return rows;
        }

        sealed record Row(string[] Names, object[] Values)
        {
            public T ToEntity()
            {
                var entity = new T();
                for (int i = 0; i < Names.Length; i++)
                {
                    var prop = typeof(T).GetProperty(Names[i], BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                    if (prop is null || !prop.CanWrite || Values[i] is DBNull) continue;
                    var type = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                    prop.SetValue(entity, type.IsEnum ? Enum.ToObject(type, Values[i]) : Convert.ChangeType(Values[i], type));
                }
                return entity;
            }
        }
    }
}
