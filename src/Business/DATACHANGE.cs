/*
 * Audit records that describe how rows of another table changed between two snapshots. Insert
 * stamps OPERATE_DATE with the current time when it is unset. RecordDataChange collects the
 * distinct key values found in the original and current tables and writes one record per key. A
 * key found only in the current table is logged as an addition, and one found only in the original
 * as a deletion. A key in both gets a description of each differing column, labelled and typed
 * from the dtTableColumn metadata. All inserts run in the caller's transaction, and keys with no
 * difference produce no record.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using HZQR.Common;
using System.Linq;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
	///<summary>
	///类型名：DATACHANGE<br />
	///类型描述：数据记录<br />
	///编码器名(GUID):39fe4181de064323bd75f3ecc2355fff<br />
	///版本信息：ver 0.0.0.0<br />
	///编码器业务处理层类。<br />
	///</summary>
	///<remarks></remarks>
    public class DATACHANGE : FrameWork.Platform.References.DATACHANGE
    {
        #region DATACHANGE 构造函数
	    ///<summary>
	    ///类 DATACHANGE 的默认构造函数。
	    ///</summary>
	    ///<remarks></remarks>
	    public DATACHANGE() : base() { }

	    /// <summary>
		///类 DATACHANGE 的重载构造函数。
	    ///</summary>
        public DATACHANGE(ServiceModel.IBusinessModel outer)
            : base(outer)
        {

        }

	    /// <summary>
        ///类 DATACHANGE 的重载构造函数
	    ///</summary>
        public DATACHANGE(ServiceModel.Transaction transaction)
            : base(transaction)
        {

        }

	    /// <summary>
	    ///类 DATACHANGE 的重载构造函数
	    ///</summary>
        public DATACHANGE(DataRow dataRow)
            : base(dataRow)
        {

        }

	    /// <summary>
	    ///类 DATACHANGE 的重载构造函数
	    ///</summary>
        public DATACHANGE(DataRow dataRow, ServiceModel.IBusinessModel outer)            
            : base(dataRow, outer)
        {
        }

	    /// <summary>
	    ///类 DATACHANGE 的重载构造函数
	    ///</summary>
        public DATACHANGE(DataRow dataRow, ServiceModel.Transaction transaction)
            : base(dataRow, transaction)
        {
        }
        #endregion


        #region DATACHANGE 公共方法(其他方法)
        /// <summary>
        /// 填充列表
        /// </summary>
        /// <param name="whereSQLString"></param>
        /// <param name="Parameters"></param>
        /// <returns></returns>
        public List<DATACHANGE> FillCollection(string whereSQLString, Dictionary<string, object> Parameters = null)
        {
            List<DATACHANGE> list = new List<DATACHANGE>();
            // Each row returned by FillDataTable becomes one instance linked to this one; no rows
            // gives an empty list.
            foreach (DataRow dataRow in FillDataTable(whereSQLString, Parameters).Rows)
            {
                list.Add(new DATACHANGE(dataRow, this));
            }
            return list;
        }
        #endregion

        #region 插入方法重写
        /// <summary>
        /// The date is set only when null, so a caller-supplied OPERATE_DATE is kept.
        /// </summary>
        public override void Insert()
        {
            if (this.OPERATE_DATE == null)
            {
                this.OPERATE_DATE = DateTime.Now;
            }
            base.Insert();
        }
        #endregion

        #region 记录数据变化（编辑时保存后记录变化记录到数据变化表中）
        /// <summary>
        /// 记录数据变化（对单表说明）
        /// </summary>
        /// <param name="transaction"></param>
        /// <param name="TableName">表名</param>
        /// <param name="OwnerName">表主人</param>
        /// <param name="PassportInfoId">操作人ID</param>
        /// <param name="PassportInfoName">操作人姓名</param>
        /// <param name="dtOri">原始记录</param>
        /// <param name="dtCur">当前记录</param>
        /// <param name="dtTableColumn">字段描述</param>
        /// <param name="TableKeyNames">数据表关键字</param>
        public static void RecordDataChange(ServiceModel.Transaction transaction,
                                            string TableName, string OwnerName, 
                                            int? PassportInfoId, string PassportInfoName,
                                            DataTable dtOri, DataTable dtCur, DataTable dtTableColumn, 
                                            string[] TableKeyNames)
        {
            // dtAll starts empty so that keys from either snapshot can be added; when dtOri has no
            // rows, the later Merge supplies the schema.
            DataTable dtAll =new DataTable();
            if (DataTableHelper.IsExistRows(dtOri))
            {
                // Only the key columns of the original rows are taken, through
                // DataTableHelper.SelectDistinct.
                dtAll = DataTableHelper.SelectDistinct(dtOri, TableKeyNames);
            }
            if (DataTableHelper.IsExistRows(dtCur))
            {
                // Merge adds the current snapshot's keys, so a key present in both tables appears
                // twice until the next step.
                dtAll.Merge(DataTableHelper.SelectDistinct(dtCur, TableKeyNames));
            }

            // The second distinct pass leaves one row per key, which is the set of rows to log.
            var tmpTable = DataTableHelper.SelectDistinct(dtAll, TableKeyNames);
            foreach (DataRow dr in tmpTable.Rows)
            {
                DATACHANGE model = new DATACHANGE(transaction);
                // TABLE_ID is filled only for a single-column key, taken from the first column of
                // the key row; composite keys leave it unset.
                if (TableKeyNames.Length == 1)
                {
                    model.TABLE_ID =dr[0].TryParseToInt();
                }
                model.TABLE_NAME = TableName;
                model.OWNER_NAME = OwnerName;
                model.STAFF_ID = PassportInfoId;
                model.STAFF_NAME = PassportInfoName;
                // Each record is stamped here, so the null check in the Insert override does not
                // apply to it.
                model.OPERATE_DATE = DateTime.Now;

                string strFilter = "";
                foreach (var stritem in TableKeyNames)
                {
                    // Every key value is quoted as text; keys ID and TYPE with values 5 and A give
                    // the filter ID = '5' and TYPE = 'A'.
                    strFilter += (strFilter == "" ? "" : " and ") + stritem + " = '" + dr[stritem] + "'";
                }
                // A key absent from the original snapshot, including when that snapshot is null or
                // empty, is logged as an addition.
                if (dtOri == null || dtOri.Rows.Count == 0 || dtOri.Select(strFilter).Length == 0)
                {
                    model.OPERATE_DESC = "新增数据";
                    model.Insert();
                }
                else if (dtCur == null || dtCur.Rows.Count == 0 || dtCur.Select(strFilter).Length == 0)
                {
                    model.OPERATE_DESC = "删除数据";
                    model.Insert();
                }
                else
                {
                    // The key is in both snapshots, so the first matching row of each is compared
                    // column by column.
                    string strDesc = "";
                    // Only the original's columns are checked, so a column that exists only in the
                    // current table is never reported.
                    foreach (DataColumn column in dtOri.Columns)
                    {
                        string ColumnType = "";
                        string ColumnComment = column.ColumnName;
                        // Without a metadata row, the column name serves as the label and the type
                        // stays empty, which sends the comparison to the default branch.
                        if (dtTableColumn.Rows.Count > 0 && dtTableColumn.Select("COLUMN_NAME = '" + column.ColumnName + "'").Length > 0)
                        {
                            var tmprow = dtTableColumn.Select("COLUMN_NAME = '" + column.ColumnName + "'")[0];
                            ColumnComment = tmprow["COMMENTS"].ToString();
                            ColumnType = tmprow["DATA_TYPE"].ToString().ToUpper();
                        }
                        string CompareValue = dtOri.Select(strFilter)[0][column.ColumnName].ToString();
                        // A column missing from the current table is reported as changed from its
                        // old value to empty.
                        if (!dtCur.Columns.Contains(column.ColumnName))
                        {
                            strDesc += (strDesc == "" ? "" : "，") + ColumnComment + "从" + dtOri.Select(strFilter)[0][column.ColumnName]+ "变为空";
                            continue;
                        }
                        string CompareValue2 = dtCur.Select(strFilter)[0][column.ColumnName].ToString();
                        // Values with identical text are skipped for every column type.
                        if (CompareValue == CompareValue2)
                        {
                            continue;
                        }
                        switch (ColumnType)
                        {
                            // For NUMBER columns, a change between empty and non-empty is always
                            // reported; otherwise values are compared with TryParseToDecimal(0),
                            // so text that parses to the same number, such as 1.0 and 1, is not
                            // reported.
                            case "NUMBER":
                                if ((CompareValue == "" && CompareValue2 != "") || (CompareValue != "" && CompareValue2 == ""))
                                {
                                    strDesc += (strDesc == "" ? "" : "，") + ColumnComment + "从" + CompareValue + "变为" + CompareValue2;
                                    continue;
                                }
                                if (CompareValue.TryParseToDecimal(0) != CompareValue2.TryParseToDecimal(0))
                                {
                                    strDesc += (strDesc == "" ? "" : "，") + ColumnComment + "从" + CompareValue + "变为" + CompareValue2;
                                    continue;
                                }
                                break;
                            // DATE columns follow the same emptiness rule, then compare parsed
                            // dates, so two texts for the same moment are not reported.
                            case "DATE":
                                if ((CompareValue == "" && CompareValue2 != "") || (CompareValue != "" && CompareValue2 == ""))
                                {
                                    strDesc += (strDesc == "" ? "" : "，") + ColumnComment + "从" + CompareValue + "变为" + CompareValue2;
                                    continue;
                                }
                                if (CompareValue2.TryParseToDateTime() != CompareValue.TryParseToDateTime())
                                {
                                    strDesc += (strDesc == "" ? "" : "，") + ColumnComment + "从" + CompareValue + "变为" + CompareValue2;
                                    continue;
                                }
                                break;
                            // For any other type, any difference in text is reported, joined to
                            // earlier entries with a full-width comma.
                            default:
                                strDesc += (strDesc == "" ? "" : "，") + ColumnComment + "从" + CompareValue + "变为" + CompareValue2;
                                break;
                        }
                    }
                    // A record is written only when at least one column differed, so unchanged
                    // keys leave no trace.
                    if (strDesc != "")
                    {
                        model.OPERATE_DESC = "变更数据：" + strDesc;
                        model.Insert();
                    }
                }
            }
        }
        #endregion

       
    }
}
