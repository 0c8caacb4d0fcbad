/*
 * Extends the CATALOGUE reference entity with two read helpers built on the inherited
 * FillDataTable. FillCollection turns each matching row into a CATALOGUE object.
 * BindingDropDownList turns rows into flat ListItemEx entries for a drop-down list.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using SuperMap.RealEstate.ServiceModel;
using SuperMap.RealEstate.Web.UI.WebControls;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    public class CATALOGUE : SuperMap.RealEstate.FrameWork.Platform.References.CATALOGUE
    {
        /// <summary>
        /// 默认构造方法
        /// </summary>
        public CATALOGUE() : base() { }

        /// <summary>
        /// 低级别的外部事务协调构造方法
        /// </summary>
        public CATALOGUE(IBusinessModel outer)
            : base(outer) { }

        /// <summary>
        /// 独立事务构造方法
        /// </summary>
        public CATALOGUE(Transaction transaction)
            : base(transaction) { }

        /// <summary>
        /// 内存构造方法
        /// </summary>
        public CATALOGUE(DataRow dataRow)
            : base(dataRow) { }

        /// <summary>
        /// 内存构造方法-低级别的外部事务协调
        /// </summary>
        public CATALOGUE(DataRow dataRow, IBusinessModel outer)
            : base(dataRow, outer) { }

        /// <summary>
        /// 内存构造方法-独立事务
        /// </summary>
        public CATALOGUE(DataRow dataRow, Transaction transaction)
            : base(dataRow, transaction) { }

        /// <summary>
        /// 填充对象集合
        /// </summary>
        /// <param name="whereSQLString">Where条件的Sql语句，不需要写Where</param>
        /// <param name="Parameters"></param>
        /// <returns></returns>
        public List<CATALOGUE> FillCollection(string whereSQLString, Dictionary<string, object> Parameters = null)
        {
            List<CATALOGUE> rets = new List<CATALOGUE>();
            DataTable dataTable = this.FillDataTable(whereSQLString, Parameters);
            foreach (DataRow dr in dataTable.Rows)
            {
                // Each item is built with the outer-model constructor, so it works with this
                // instance rather than opening its own transaction.
                rets.Add(new CATALOGUE(dr, this));
            }
            return rets;
        }

        /// <summary>
        /// 绑定目录
        /// </summary>
        /// <param name="listItems"></param>
        /// <param name="ItemLevel"></param>
        /// <param name="ShowCode"></param>
        /// <param name="dtCatalogue"></param>
        public void BindingDropDownList(List<ListItemEx> listItems, int ItemLevel = 0, bool ShowCode = false, DataTable dtCatalogue = null)
        {
            // An empty where string loads every catalogue row. A caller filling several lists can
            // pass one preloaded table so the query runs only once.
            if (dtCatalogue == null) dtCatalogue = this.FillDataTable("");

            // There is no filter, and rows are sorted by type and then by id. The result is a flat
            // list, so every item gets the same Level that the caller passed in.
            DataRow[] drs = dtCatalogue.Select("", "CATALOGUE_TYPE,CATALOGUE_ID");
            foreach (DataRow dr in drs)
            {
                ListItemEx li = new ListItemEx();

                // The text is always the name. ShowCode only switches the value between the type
                // code and the numeric id.
                li.Text = dr["CATALOGUE_NAME"].ToString();
                ///显示目录类型
                if (ShowCode)
                    li.Value = dr["CATALOGUE_TYPE"].ToString();
                else
                    li.Value = dr["CATALOGUE_ID"].ToString();
                li.Level = ItemLevel;
                listItems.Add(li);
            }
        }
    }
}
