using System;
using SuperMap.RealEstate.FrameWork.Platform.Business;
using SuperMap.RealEstate.ServiceModel;

namespace FrameWork.Platform.Business.Tests
{
    /// <summary>
    /// 测试数据：在测试事务中插入一行并返回其主键
    /// </summary>
    internal static class Db
    {
        public static int Insert(Transaction transaction, string table, string columns, string values)
        {
            string sql = "INSERT INTO T_" + table + " (" + columns + ") VALUES (" + values + ") RETURNING " + table + "_ID";
            return Convert.ToInt32(new USER(transaction).ExecuteDataTable(sql).Rows[0][0]);
        }
    }
}
