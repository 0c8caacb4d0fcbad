///CHARTCONFIG
using System;
using System.Data;
using SuperMap.RealEstate.FrameWork.Platform.Business.Models;
using SuperMap.RealEstate.ServiceModel;
using System.Collections.Generic;
using System.Web;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    /// <summary>
    /// Loads, validates and arranges chart configuration records that form a tree through
    /// CHARTCONFIG_PID, on top of a base entity that supplies FillDataTable, GetCount and Delete.
    /// GetBindingDataSource loads the rows for a set of chart ids. BindingDropdownlist then walks
    /// that table from a given parent, emitting depth-tagged list items. ModifyChartConfigList adds
    /// parent entries that a settings list lacks, and Delete refuses to remove a record that still
    /// has children.
    /// </summary>
    public class CHARTCONFIG : SuperMap.RealEstate.FrameWork.Platform.References.CHARTCONFIG
    {
        public CHARTCONFIG() : base() { }

        public CHARTCONFIG(IBusinessModel outer) : base(outer) { }

        public CHARTCONFIG(Transaction transaction) : base(transaction) { }

        public CHARTCONFIG(DataRow dataRow) : base(dataRow) { }

        public CHARTCONFIG(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }

        public CHARTCONFIG(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }

        /// <summary>
        /// 获取图表参数配置信息集
        /// </summary>
        /// <param name="whereSQLString">筛选条件</param>
        /// <param name="Parameters">参数</param>
        /// <returns></returns>
        public List<CHARTCONFIG> FillCollection(string whereSQLString, Dictionary<string, object> Parameters = null)
        {
            List<CHARTCONFIG> res = new List<CHARTCONFIG>();
            DataTable Items = FillDataTable(whereSQLString, Parameters, 0, 0);
            foreach (DataRow item in Items.Rows)
            {
                // Each row becomes its own entity, with this instance passed as its outer.
                res.Add(new CHARTCONFIG(item, this));
            }
            return res;
        }

        /// <summary>
        /// 删除数据集(有子级节点则无法删除)
        /// </summary>
        /// <param name="keyValue"></param>
        public override void Delete(ValueType keyValue)
        {
            // Counts records whose parent is this key, so a tree must be deleted from the leaves
            // up; any child aborts before base.Delete runs.
            var count = GetCount("WHERE CHARTCONFIG_PID = " + keyValue, null);
            if (count > 0)
            {
                throw (new Exception("存在子级图表参数配置，无法删除！"));
            }

            base.Delete(keyValue);
        }

        /// <summary>
        /// 修改图表参数配置集
        /// </summary>
        /// <param name="OriChartConfigList"></param>
        /// <param name="ChartConfigSettingList"></param>
        public static void ModifyChartConfigList(List<CHARTCONFIG> OriChartConfigList, List<CHARTCONFIGModel> ChartConfigSettingList)
        {
            // FindAll returns a separate list, so adding parents to ChartConfigSettingList inside
            // this loop does not disturb the enumeration. Entries whose PID is -1 are not checked.
            foreach (var item in ChartConfigSettingList.FindAll(o => o.CHARTCONFIG_PID != -1))
            {
                // Exists reads the growing list, so a parent added for one child is not added
                // again for its siblings. For example, settings holding id 5 with PID 2 but no id
                // 2 get a copy of original record 2.
                if (!ChartConfigSettingList.Exists(o => o.CHARTCONFIG_ID == item.CHARTCONFIG_PID))
                {
                    var parentConfig = OriChartConfigList.Find(o => o.CHARTCONFIG_ID == item.CHARTCONFIG_PID);
                    ChartConfigSettingList.Add(new CHARTCONFIGModel
                    {
                        CHARTCONFIG_ID = parentConfig.CHARTCONFIG_ID,
                        CHARTCONFIG_PID = parentConfig.CHARTCONFIG_PID,
                        CHARTCONFIG_NAME = parentConfig.CHARTCONFIG_NAME,
                        CHARTCONFIG_VALUE = parentConfig.CHARTCONFIG_VALUE,
                        CHARTCONFIG_ARRAY = parentConfig.CHARTCONFIG_ARRAY,
                        CHARTCONFIG_INDEX = parentConfig.CHARTCONFIG_INDEX,
                    });
                }
            }
        }

        /// <summary>
        /// 绑定控件数据集
        /// </summary>
        /// <param name="listItems">绑定集,绑定数据，列表</param>
        /// <param name="pid">父级ID</param>
        /// <param name="disableValue">该节点无法选中</param>
        /// <param name="Level">层级</param>
        /// <param name="dtChartConfig">数据集</param>
        public void BindingDropdownlist(List<SuperMap.RealEstate.Web.UI.WebControls.ListItemEx> listItems, string pid, string disableValue = "", int Level = 0,String ChartID="", DataTable dtChartConfig = null)
        {
            // Only the outermost call loads the table; recursive calls reuse it.
            if (dtChartConfig == null)
            {
                dtChartConfig = GetBindingDataSource(ChartID);
            }

            // Children of pid are ordered by CHARTCONFIG_INDEX, then by id to break ties.
            foreach (DataRow dr in dtChartConfig.Select("CHARTCONFIG_PID = " + pid, "CHARTCONFIG_INDEX,CHARTCONFIG_ID"))
            {
                // Because the recursion sits inside this check, skipping the disabled node also
                // drops its whole subtree.
                if (dr["CHARTCONFIG_ID"].ToString() != disableValue)
                {
                    var listItemEx = new Web.UI.WebControls.ListItemEx();
                    listItemEx.Text = dr["CHARTCONFIG_NAME"].ToString();
                    listItemEx.Value = dr["CHARTCONFIG_ID"].ToString();
                    listItemEx.Level = Level;
                    listItems.Add(listItemEx);
                    // Depth-first, so each node's descendants follow it directly. Level records
                    // depth: the first call's children get 0 and their children get 1.
                    this.BindingDropdownlist(listItems, listItemEx.Value, disableValue, Level + 1,ChartID, dtChartConfig);
                }
            }
        }

        /// <summary>
        /// 获取图表参数配置集
        /// </summary>
        /// <returns></returns>
        public DataTable GetBindingDataSource(string ChartID="")
        {
            string whereSQLString = string.Empty;
            // With no ChartID there is no filter, and every row is returned.
            if (!string.IsNullOrWhiteSpace(ChartID))
            {
                List<string> chartIds = new List<string>();
                foreach (string id in ChartID.Split(','))
                {
                    long value;
                    // Quotes and spaces are stripped and each id must parse as a long. "'3', 7,x"
                    // yields 3 and 7, and x is dropped.
                    if (long.TryParse(id.Trim().Trim('\''), out value))
                    {
                        chartIds.Add(value.ToString());
                    }
                }
                // If no id parses, "1 = 0" makes the query return no rows instead of every row.
                whereSQLString += (whereSQLString == "" ? "WHERE " : " AND ") +
                    (chartIds.Count > 0 ? "CHART_ID IN ("+ string.Join(",", chartIds) + ")" : "1 = 0");
            }
            return FillDataTable(whereSQLString, null, 0, 0);
        }
    }
}
