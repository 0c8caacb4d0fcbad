/*
 * Turns a query result into ANTDROUTE objects: FillDataTable runs the where clause with its
 * parameters, and each row becomes a new object that has this instance as its outer model.
 */
using System.Collections.Generic;
using System.Data;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    public partial class ANTDROUTE
    {
        /// <summary>
        /// 循环记录集，创建业务类对象，并将创建的对象添加到集合中。
        /// </summary>
        /// <param name="whereSQLString">sql条件</param>
        /// <param name="Parameters">参数</param>
        public List<ANTDROUTE> FillCollection(string whereSQLString, Dictionary<string, object> Parameters = null)
        {
            List<ANTDROUTE> list = new List<ANTDROUTE>();
            DataTable recordTable = this.FillDataTable(whereSQLString, Parameters);
            foreach (DataRow row in recordTable.Rows)
            {
                list.Add(new ANTDROUTE(row, this));
            }
            // The list is created before the query, so an empty result returns an empty list
            // rather than null.
            return list;
        }
    }
}
