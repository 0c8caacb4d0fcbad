// Stand-in for QRWL.Common.JsonHelper (the vendor's JSON helper, not available here); hands on to Newtonsoft.Json.
using System.Data;
using Newtonsoft.Json;

namespace QRWL.Common
{
    /// <summary>
    /// JSON 帮助类
    /// </summary>
    public class JsonHelper
    {
        public static DataTable JsonToDataTable(string json)
        {
            return JsonConvert.DeserializeObject<DataTable>(json);
        }
    }
}
