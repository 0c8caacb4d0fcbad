// Stand-in for HZQR.Common (the vendor's helper library, not available here): type parsing,
// DataTable helpers and file logs, only the members that are called.
using System;
using System.Data;
using System.IO;

namespace HZQR.Common
{
    /// <summary>
    /// 类型转换扩展
    /// </summary>
    public static class TypeParseExtenions
    {
        public static int? TryParseToInt(this object value)
        {
            int result;
            return int.TryParse(Convert.ToString(value), out result) ? result : (int?)null;
        }

        public static int TryParseToInt(this object value, int defaultValue)
        {
            return value.TryParseToInt() ?? defaultValue;
        }

        public static short? TryParseToShort(this object value)
        {
            short result;
            return short.TryParse(Convert.ToString(value), out result) ? result : (short?)null;
        }

        public static decimal TryParseToDecimal(this object value, decimal defaultValue)
        {
            decimal result;
            return decimal.TryParse(Convert.ToString(value), out result) ? result : defaultValue;
        }

        public static DateTime? TryParseToDateTime(this object value)
        {
            DateTime result;
            return DateTime.TryParse(Convert.ToString(value), out result) ? result : (DateTime?)null;
        }
    }

    /// <summary>
    /// DataTable 帮助类
    /// </summary>
    public static class DataTableHelper
    {
        public static bool IsExistRows(DataTable dataTable)
        {
            return dataTable != null && dataTable.Rows.Count > 0;
        }

        public static DataTable SelectDistinct(DataTable dataTable, string[] fieldNames)
        {
            return dataTable.DefaultView.ToTable(true, fieldNames);
        }
    }

    /// <summary>
    /// 日志：追加到程序目录下 Log 文件夹中的指定日志文件
    /// </summary>
    public static class LogUtil
    {
        public static string LogDirectory
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"); }
        }

        public static void WriteLog(object sender, string message, string logName)
        {
            Directory.CreateDirectory(LogDirectory);
            File.AppendAllText(Path.Combine(LogDirectory, logName + ".log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }

    /// <summary>
    /// 错误日志
    /// </summary>
    public static class ErrorLogHelper
    {
        public static void Write(Exception ex, string title, string message)
        {
            LogUtil.WriteLog(null, title + "：" + message + Environment.NewLine + ex, DateTime.Now.ToString("yyyyMMdd") + "_Error");
        }
    }
}
