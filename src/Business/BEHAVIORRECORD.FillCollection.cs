/*
 * Turns a query result into BEHAVIORRECORD objects: FillDataTable runs the where clause with its
 * parameters, and each row becomes a new object that has this instance as its outer model.
 */
using System.Collections.Generic;
using System.Data;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    public partial class BEHAVIORRECORD
    {
        /// <summary>
        /// 循环记录集，创建业务类对象，并将创建的对象添加到集合中。
        /// </summary>
        /// <param name="whereSQLString">sql条件</param>
        /// <param name="Parameters">参数</param>
        public List<BEHAVIORRECORD> FillCollection(string whereSQLString, Dictionary<string, object> Parameters = null)
        {
            List<BEHAVIORRECORD> list = new List<BEHAVIORRECORD>();
            DataTable recordTable = this.FillDataTable(whereSQLString, Parameters);
            foreach (DataRow row in recordTable.Rows)
            {
                list.Add(new BEHAVIORRECORD(row, this));
            }
            // An empty table yields an empty list rather than null.
            return list;
        }
    }
}
