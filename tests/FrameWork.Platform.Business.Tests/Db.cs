/*
 * Test helper that adds one row inside the caller's transaction and returns its generated key, so
 * tests can chain inserted ids into later rows as foreign keys.
 */
using System;
using SuperMap.RealEstate.FrameWork.Platform.Business;
using SuperMap.RealEstate.ServiceModel;
using Xunit;

// 测试类依次运行：ToolsTests 清空其他测试也在写的日志目录，并设置进程级的 AppDomain 数据；并行时偶有失败，Mono 测试宿主也曾崩溃
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FrameWork.Platform.Business.Tests
{
    /// <summary>
    /// 测试数据：在测试事务中插入一行并返回其主键
    /// </summary>
    internal static class Db
    {
        public static int Insert(Transaction transaction, string table, string columns, string values)
        {
            // The table argument is used twice. For example, "CHART" inserts into T_CHART and
            // returns CHART_ID.
            string sql = "INSERT INTO T_" + table + " (" + columns + ") VALUES (" + values + ") RETURNING " + table + "_ID";
            return Convert.ToInt32(new USER(transaction).ExecuteDataTable(sql).Rows[0][0]);
        }
    }
}
