// Stand-in for the entity base class of SuperMap's ORM (not available here). An entity X maps to
// table T_X of the current schema, its key is X_ID, its properties are the table's columns by name.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Npgsql;
using NpgsqlTypes;

namespace SuperMap.RealEstate.ServiceModel
{
    /// <summary>
    /// 实体基类：按属性名映射表字段
    /// </summary>
    public abstract class BusinessObject : IBusinessModel, IDisposable
    {
        private readonly Transaction _transaction;
        private readonly IBusinessModel _outer;
        private readonly Dictionary<string, object> _searchParameters = new Dictionary<string, object>();

        protected BusinessObject() { }
        protected BusinessObject(IBusinessModel outer) { _outer = outer; }
        protected BusinessObject(Transaction transaction) { _transaction = transaction; }
        protected BusinessObject(DataRow dataRow) { Load(dataRow); }
        protected BusinessObject(DataRow dataRow, IBusinessModel outer) : this(outer) { Load(dataRow); }
        protected BusinessObject(DataRow dataRow, Transaction transaction) : this(transaction) { Load(dataRow); }

        /// <summary>
        /// 所用事务（由外层实体共享）；为空时每次操作自开自提交
        /// </summary>
        public Transaction Transaction
        {
            get { return _transaction ?? (_outer as BusinessObject)?.Transaction; }
        }

        private Type EntityType
        {
            get
            {
                Type type = GetType();
                while (type.BaseType != typeof(BusinessObject))
                {
                    type = type.BaseType;
                }
                return type;
            }
        }

        private string TableName { get { return "T_" + EntityType.Name.ToUpperInvariant(); } }

        private string KeyName { get { return EntityType.Name.ToUpperInvariant() + "_ID"; } }

        private IEnumerable<PropertyInfo> Columns
        {
            get
            {
                return EntityType.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .Where(p => p.CanWrite && !p.Name.EndsWith("_Encrypt"));
            }
        }

        private PropertyInfo KeyProperty
        {
            get { return Columns.FirstOrDefault(p => string.Equals(p.Name, KeyName, StringComparison.OrdinalIgnoreCase)); }
        }

        /// <summary>
        /// 主键值
        /// </summary>
        public string KeyID
        {
            get { return Convert.ToString(KeyProperty?.GetValue(this)); }
        }

        /// <summary>
        /// 查询本表，whereSQLString 为 where 条件与排序语句，参数形如 :name
        /// </summary>
        public DataTable FillDataTable(string whereSQLString, Dictionary<string, object> Parameters = null, int startRecord = 0, int maxRecords = 0)
        {
            return Query("SELECT * FROM " + TableName + " " + whereSQLString, Parameters);
        }

        public DataTable ExecuteDataTable(string sql)
        {
            return Query(sql, null);
        }

        public int ExecuteNonQuery(string sql)
        {
            return Execute(sql, null);
        }

        public int GetCount(string whereSQLString, Dictionary<string, object> Parameters = null)
        {
            return Convert.ToInt32(Query("SELECT COUNT(*) FROM " + TableName + " " + whereSQLString, Parameters).Rows[0][0]);
        }

        public void AddSearchParameter(string fieldName, object value)
        {
            _searchParameters[fieldName] = value;
        }

        /// <summary>
        /// 按查询参数读取第一条记录
        /// </summary>
        public bool Search()
        {
            string where = string.Join(" AND ", _searchParameters.Keys.Select(k => k + " = :" + k));
            return LoadFirst(FillDataTable(where == "" ? "" : "WHERE " + where, _searchParameters));
        }

        /// <summary>
        /// 按主键读取记录
        /// </summary>
        public bool Select()
        {
            return LoadFirst(FillDataTable("WHERE " + KeyName + " = :KEY", new Dictionary<string, object> { { "KEY", KeyProperty.GetValue(this) } }));
        }

        public void ResetProperty()
        {
            foreach (PropertyInfo property in Columns)
            {
                property.SetValue(this, null);
            }
            _searchParameters.Clear();
        }

        /// <summary>
        /// 新增记录，新主键写回主键属性
        /// </summary>
        public virtual void Insert()
        {
            Dictionary<string, object> values = Columns.Where(p => p.GetValue(this) != null).ToDictionary(p => p.Name.ToUpperInvariant(), p => p.GetValue(this));
            string sql = "INSERT INTO " + TableName + (values.Count == 0 ? " DEFAULT VALUES" :
                         " (" + string.Join(", ", values.Keys) + ") VALUES (" + string.Join(", ", values.Keys.Select(k => ":" + k)) + ")") + " RETURNING " + KeyName;
            object key = Query(sql, values).Rows[0][0];
            KeyProperty?.SetValue(this, ToPropertyValue(key, KeyProperty.PropertyType));
        }

        public virtual bool Update()
        {
            Dictionary<string, object> values = Columns.ToDictionary(p => p.Name.ToUpperInvariant(), p => p.GetValue(this));
            string sql = "UPDATE " + TableName + " SET " + string.Join(", ", values.Keys.Where(k => k != KeyName).Select(k => k + " = :" + k)) +
                         " WHERE " + KeyName + " = :" + KeyName;
            return Execute(sql, values) > 0;
        }

        public virtual void Delete()
        {
            Delete((ValueType)KeyProperty.GetValue(this));
        }

        public virtual void Delete(ValueType keyValue)
        {
            Execute("DELETE FROM " + TableName + " WHERE " + KeyName + " = :KEY", new Dictionary<string, object> { { "KEY", keyValue } });
        }

        public virtual void Dispose()
        {
        }

        private void Load(DataRow dataRow)
        {
            foreach (PropertyInfo property in Columns.Where(p => dataRow.Table.Columns.Contains(p.Name)))
            {
                property.SetValue(this, ToPropertyValue(dataRow[property.Name], property.PropertyType));
            }
        }

        private bool LoadFirst(DataTable table)
        {
            if (table.Rows.Count == 0)
            {
                return false;
            }
            Load(table.Rows[0]);
            return true;
        }

        private static object ToPropertyValue(object value, Type type)
        {
            if (value == null || value == DBNull.Value)
            {
                return null;
            }
            return System.Convert.ChangeType(value, Nullable.GetUnderlyingType(type) ?? type);
        }

        private DataTable Query(string sql, IDictionary<string, object> parameters)
        {
            return Run(transaction =>
            {
                DataTable table = new DataTable();
                using (NpgsqlCommand command = Command(transaction, sql, parameters))
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    // 与 Oracle 一致：字段名大写
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        table.Columns.Add(reader.GetName(i).ToUpperInvariant(), reader.GetFieldType(i));
                    }
                    object[] values = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        reader.GetValues(values);
                        table.Rows.Add(values);
                    }
                }
                return table;
            });
        }

        private int Execute(string sql, IDictionary<string, object> parameters)
        {
            return Run(transaction =>
            {
                using (NpgsqlCommand command = Command(transaction, sql, parameters))
                {
                    return command.ExecuteNonQuery();
                }
            });
        }

        private T Run<T>(Func<Transaction, T> work)
        {
            if (Transaction != null)
            {
                return work(Transaction);
            }
            using (Transaction own = new Transaction())
            {
                T result = work(own);
                own.Commit();
                return result;
            }
        }

        private static NpgsqlCommand Command(Transaction transaction, string sql, IDictionary<string, object> parameters)
        {
            NpgsqlCommand command = new NpgsqlCommand(sql, transaction.Connection, transaction.DbTransaction);
            foreach (KeyValuePair<string, object> parameter in parameters ?? new Dictionary<string, object>())
            {
                NpgsqlParameter npgsqlParameter = new NpgsqlParameter(parameter.Key.TrimStart(':'), parameter.Value ?? DBNull.Value);
                if (parameter.Value is string)
                {
                    // 文本参数由数据库按字段类型推断（Oracle 的隐式转换）
                    npgsqlParameter.NpgsqlDbType = NpgsqlDbType.Unknown;
                }
                command.Parameters.Add(npgsqlParameter);
            }
            return command;
        }
    }
}
