// Stand-in for SuperMap.RealEstate.ServiceModel (SuperMap's ORM runtime, not available here):
// the transaction over an open connection to the platform database (PostgreSQL instead of Oracle).
using System;
using Npgsql;

namespace SuperMap.RealEstate.ServiceModel
{
    /// <summary>
    /// 业务逻辑组件（实体）的标记接口
    /// </summary>
    public interface IBusinessModel
    {
    }

    /// <summary>
    /// 当前数据库架构
    /// </summary>
    public static class ServiceRemoting
    {
        public static string CurrentSchema
        {
            get { return "PLATFORM_FRAMEWORK"; }
        }
    }

    /// <summary>
    /// 数据库事务：打开的连接与事务，连接串取自设置 PLATFORM_DB
    /// </summary>
    public class Transaction : IDisposable
    {
        public const string DefaultConnectionString = "Host=127.0.0.1;Username=platform;Password=platform;Database=platform";

        private bool _completed;

        public Transaction()
            : this(Environment.GetEnvironmentVariable("PLATFORM_DB") ?? DefaultConnectionString)
        {
        }

        public Transaction(string connectionString)
        {
            Connection = new NpgsqlConnection(connectionString);
            Connection.Open();
            using (var command = new NpgsqlCommand("SET search_path TO " + ServiceRemoting.CurrentSchema + ", public", Connection))
            {
                command.ExecuteNonQuery();
            }
            DbTransaction = Connection.BeginTransaction();
        }

        public NpgsqlConnection Connection { get; private set; }

        public NpgsqlTransaction DbTransaction { get; private set; }

        public void Commit()
        {
            DbTransaction.Commit();
            _completed = true;
        }

        public void Rollback()
        {
            DbTransaction.Rollback();
            _completed = true;
        }

        public void Dispose()
        {
            if (!_completed)
            {
                Rollback();
            }
            Connection.Dispose();
        }
    }
}
