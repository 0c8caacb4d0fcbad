/*
 * Turns rows of a field-description DataTable into JSX for a ProForm edit form, appending it line
 * by line to a StringBuilder the caller owns. It also merges the hidden-column rows of a host
 * model and a related model. BuildEditModel either writes one visible Col per shown field or
 * writes hidden Cols for rows whose MULTI_SEARCH is 0. For a visible field, the control is picked
 * from ControlType, the name suffix, FieldExplainField and INTERFACEMODEL_FORMAT.
 * CombineHideColumns returns a table with the INTERFACEMODEL_ID, INTERFACEMODEL_NAME,
 * INTERFACEMODEL_COMMENT, MULTI_SEARCH and ColumnIndex columns that the hidden branch filters,
 * sorts and prints. Neither method keeps state between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace SuperMap.RealEstate.FrameWork.Platform.Business
{
    public partial class WebPageCodeHelper
    {
        /// <summary>
        /// Writes only the form body and leaves the enclosing markup to the caller. Each Col opens
        /// at depth 6 + StartIndex in CommonHelper.GetTabChar, so raising StartIndex by one shifts
        /// every emitted line one level deeper while keeping their relative nesting. The table
        /// needs every column the chosen branch selects or indexes, or that access throws. ListType
        /// only matters for ControlType 1 fields whose name ends in PID.
        /// </summary>
        public static void BuildEditModel(StringBuilder stringBuilder, DataTable _DataTable, int EveryLineCount, string _ClassName, bool ShowColumn = true
            ,int ListType= 0
            , int StartIndex = 0)
        {
            // With ShowColumn true the visible, laid-out fields are written. With false, only
            // hidden inputs for rows with MULTI_SEARCH = 0 are written, and the ShowColumn column
            // is not consulted at all.
            if (ShowColumn)
            {
                // Select sorts by ColumnIndex and then INTERFACEMODEL_ID, so fields sharing a
                // ColumnIndex still come out in a fixed order. An empty result writes nothing.
                foreach (DataRow dr in _DataTable.Select("ShowColumn = 1", "ColumnIndex,INTERFACEMODEL_ID"))
                {
                    // The label is the comment cut at the first ASCII or full-width opening
                    // parenthesis, so "状态（0否 1是）" gives "状态". A comment with neither parenthesis
                    // is used whole. Placeholders and required messages below use the untrimmed
                    // comment instead.
                    string ColumnName = dr["INTERFACEMODEL_COMMENT"].ToString().Split('(')[0].Split('（')[0];
                    // Names ending in "desc", in any letter case, always become a full-width text
                    // area with a fixed 3/20 label and wrapper split, whatever their ControlType
                    // or EveryLineCount. This branch writes its own "/>" and "</Col>".
                    if (dr["INTERFACEMODEL_NAME"].ToString().ToLower().EndsWith("desc"))
                    {
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(6+ StartIndex) + "<Col span={24}>");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + "<ProFormTextArea");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "name=\"" + dr["INTERFACEMODEL_NAME"]?.ToString() + "\"");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "label=\"" + ColumnName + "\"");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "labelCol={{ span: 3 }}");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "wrapperCol={{ span: 20 }}");
                        // Required is compared as text, so only a value whose string form is
                        // exactly "1" adds the placeholder and the rule. Anything else, including
                        // DBNull (which gives an empty string), yields an optional field with no
                        // placeholder.
                        if (dr["Required"].ToString() == "1")
                        {
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "placeholder=\"请输入" + dr["INTERFACEMODEL_COMMENT"]?.ToString() + "\"");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "rules={[");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "{");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(10+ StartIndex) + "required: true,");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(10+ StartIndex) + "message: '请输入" + dr["INTERFACEMODEL_COMMENT"]?.ToString() + "',");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "},");
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "]}");
                        }
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + "/>");
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(6+ StartIndex) + "</Col>");
                    }
                    else
                    {
                        // The span is 24 integer-divided by EveryLineCount. Two per line gives 12
                        // and three gives 8, but five gives 4 and leaves 4 of the 24 grid units
                        // unused in each row. An EveryLineCount of 0 throws DivideByZeroException,
                        // and any value above 24 gives span 0.
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(6+ StartIndex) + "<Col span={" + (24 / EveryLineCount).ToString() + "}>");
                        // Each case writes the opening part of a control, and some also close it.
                        // Whether the shared "/>" follows is decided after the switch, so a case
                        // that changes how its tag ends must be kept in step with ClosedInBranch.
                        switch (dr["ControlType"].ToString())
                        {
                            case "0":
                                // For ControlType 0, a name ending in "date" (any case) wins over
                                // FieldExplainField and the format. The date picker is left open
                                // for the shared closing "/>".
                                if (dr["INTERFACEMODEL_NAME"].ToString().ToLower().EndsWith("date"))
                                {
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + "<ProFormDatePicker");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "name=\"" + dr["INTERFACEMODEL_NAME"]?.ToString() + "\"");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "label=\"" + ColumnName + "\"");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "width=\"lg\"");
                                    if (dr["Required"].ToString() == "1")
                                    {
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "placeholder=\"请选择" + dr["INTERFACEMODEL_COMMENT"]?.ToString() + "\"");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "rules={[");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "{");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(10+ StartIndex) + "required: true,");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(10+ StartIndex) + "message: '请选择" + dr["INTERFACEMODEL_COMMENT"]?.ToString() + "',");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "},");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "]}");
                                    }
                                }
                                else
                                {
                                    // A non-empty FieldExplainField turns the field into a
                                    // Form.Item wrapping a TreeSelect, fully closed in this
                                    // branch. Its placeholder uses the trimmed label, and it gets
                                    // no required rule even when Required is 1.
                                    if (dr["FieldExplainField"].ToString() != "")
                                    {
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + "<Form.Item");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "name=\"" + dr["INTERFACEMODEL_NAME"]?.ToString() + "\"");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "label=\"" + ColumnName + "\"");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + ">");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "<TreeSelect");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "placeholder=\"请选择" + ColumnName + "\"");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "dropdownStyle={{ maxHeight: 300, overflow: 'auto' }}");
                                        // The tree data expression is FieldExplainField
                                        // lower-cased with "Tree" appended, so "Dept_Type" becomes
                                        // dept_typeTree. The generated page has to provide a
                                        // variable with exactly that name.
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "treeData={" + dr["FieldExplainField"].ToString().ToLower() + "Tree}");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "allowClear");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "/>");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + "</Form.Item>");
                                    }
                                    else
                                    {
                                        // An INTERFACEMODEL_FORMAT of "1" picks a numeric input
                                        // with lg width. Any other value, including null, falls
                                        // back to a plain text input. Both are left open for the
                                        // shared closing.
                                        if (dr["INTERFACEMODEL_FORMAT"].ToString() == "1")
                                        {
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + "<ProFormDigit");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "width=\"lg\"");
                                        }
                                        else
                                        {
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + "<ProFormText");
                                        }
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "name=\"" + dr["INTERFACEMODEL_NAME"]?.ToString() + "\"");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "label=\"" + ColumnName + "\"");
                                        if (dr["Required"].ToString() == "1")
                                        {
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "placeholder=\"请输入" + dr["INTERFACEMODEL_COMMENT"]?.ToString() + "\"");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "rules={[");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "{");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(10+ StartIndex) + "required: true,");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(10+ StartIndex) + "message: '请输入" + dr["INTERFACEMODEL_COMMENT"]?.ToString() + "',");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "},");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "]}");
                                        }
                                    }
                                    
                                }
                                break;
                            case "1":
                                // This is the same TreeSelect as in ControlType 0, again with no
                                // required rule.
                                if (dr["FieldExplainField"].ToString() != "")
                                {
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + "<Form.Item");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "name=\"" + dr["INTERFACEMODEL_NAME"]?.ToString() + "\"");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "label=\"" + ColumnName + "\"");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + ">");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "<TreeSelect");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "placeholder=\"请选择" + ColumnName + "\"");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "dropdownStyle={{ maxHeight: 300, overflow: 'auto' }}");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "treeData={" + dr["FieldExplainField"].ToString().ToLower() + "Tree}");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "allowClear");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "/>");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + "</Form.Item>");
                                }
                                else
                                {
                                    // The PID suffix test is case-sensitive, unlike the "desc" and
                                    // "date" tests. A name ending in "Pid" therefore takes the
                                    // plain select branch below.
                                    if (dr["INTERFACEMODEL_NAME"].ToString().EndsWith("PID"))
                                    {
                                        // ListType 2 renders the parent field as a tree of the
                                        // same class, with label and value keys built from
                                        // _ClassName exactly as given. For example, _ClassName
                                        // "Menu" gives treeData menuTree, label "Menu_NAME" and
                                        // value "Menu_ID".
                                        if(ListType == 2)
                                        {
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "<Form.Item");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "name=\"" + dr["INTERFACEMODEL_NAME"]?.ToString() + "\"");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "label=\"" + ColumnName + "\"");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + ">");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "<TreeSelect");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "placeholder=\"请选择" + ColumnName + "\"");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "dropdownStyle={{ maxHeight: 300, overflow: 'auto' }}");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "treeData={" + _ClassName.ToLower() + "Tree}");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "fieldNames={{");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "label: '" + _ClassName + "_NAME',");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "value: '" + _ClassName + "_ID',");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(10 + StartIndex) + "children: 'children'");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "}}");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(9 + StartIndex) + "allowClear");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "/>");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "</Form.Item>");
                                        }
                                        else
                                        {
                                            // Any other ListType writes a select that closes
                                            // itself and has no options or rules. ClosedInBranch
                                            // counts every PID name as closed, so the shared "/>"
                                            // does not follow it.
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "<ProFormSelect");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "name=\"" + dr["INTERFACEMODEL_NAME"]?.ToString() + "\"");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(8 + StartIndex) + "label=\"" + ColumnName + "\"");
                                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "/>");
                                        }
                                    }
                                    else
                                    {
                                        // A plain select for a non-PID name is left open and gets
                                        // only name and label. Required is never checked on this
                                        // path.
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + "<ProFormSelect");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "name=\"" + dr["INTERFACEMODEL_NAME"]?.ToString() + "\"");
                                        stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "label=\"" + ColumnName + "\"");
                                    }
                                    
                                }
                                break;
                            case "2":
                                // ControlType 2 always gives a date picker, whatever the name,
                                // with the same optional required rule as the date-named
                                // ControlType 0 case.
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + "<ProFormDatePicker");
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "name=\"" + dr["INTERFACEMODEL_NAME"]?.ToString() + "\"");
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "label=\"" + ColumnName + "\"");
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "width=\"lg\"");
                                if (dr["Required"].ToString() == "1")
                                {
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "placeholder=\"请选择" + dr["INTERFACEMODEL_COMMENT"]?.ToString() + "\"");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "rules={[");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "{");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(10+ StartIndex) + "required: true,");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(10+ StartIndex) + "message: '请选择" + dr["INTERFACEMODEL_COMMENT"]?.ToString() + "',");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "},");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "]}");
                                }
                                break;
                            case "3":
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + "{/* 当前依赖包动画过渡有问题 临时采用 Form.Item 方式进行Switch交互 */}");
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + "<Form.Item");
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "name=\"" + dr["INTERFACEMODEL_NAME"]?.ToString() + "\"");
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "label=\"" + ColumnName + "\"");
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + ">");
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "<Switch");
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "checkedChildren=\"有\"");
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "unCheckedChildren=\"无\"");
                                // The switch starts checked when currentRow is falsy. Otherwise it
                                // shows the truthiness of that row's field, so 0, null or an empty
                                // string show unchecked. The generated page needs a currentRow
                                // variable in scope.
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "defaultChecked={currentRow ? !!currentRow." + dr["INTERFACEMODEL_NAME"]?.ToString() + " : true}");
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "/>");
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + "</Form.Item>");
                                break;
                            default:
                                // Any ControlType not listed, including empty or DBNull, falls
                                // back to a text input matching ControlType 0's plain text case.
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + "<ProFormText");
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "name=\"" + dr["INTERFACEMODEL_NAME"]?.ToString() + "\"");
                                stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "label=\"" + ColumnName + "\"");
                                if (dr["Required"].ToString() == "1")
                                {
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "placeholder=\"请输入" + dr["INTERFACEMODEL_COMMENT"]?.ToString() + "\"");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "rules={[");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "{");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(10+ StartIndex) + "required: true,");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(10+ StartIndex) + "message: '请输入" + dr["INTERFACEMODEL_COMMENT"]?.ToString() + "',");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(9+ StartIndex) + "},");
                                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "]}");
                                }
                                break;
                        }

                        //开关、下拉树及上级下拉框已在各自分支中闭合
                        bool ClosedInBranch = dr["ControlType"].ToString() == "3"
                            || dr["ControlType"].ToString() == "1" && (dr["FieldExplainField"].ToString() != "" || dr["INTERFACEMODEL_NAME"].ToString().EndsWith("PID"))
                            || dr["ControlType"].ToString() == "0" && dr["FieldExplainField"].ToString() != "" && !dr["INTERFACEMODEL_NAME"].ToString().ToLower().EndsWith("date");
                        // Since && binds tighter than ||, the condition reads: ControlType 3, or
                        // ControlType 1 with a tree or a PID name, or ControlType 0 with a tree
                        // and no date suffix. These are exactly the cases that already wrote their
                        // end. The date pickers, digit and text inputs, plain select and default
                        // input are closed here instead. If the condition drifts from the
                        // branches, a doubled or missing "/>" is emitted.
                        if (!ClosedInBranch)
                        {
                            stringBuilder.AppendLine(CommonHelper.GetTabChar(7 + StartIndex) + "/>");
                        }

                        // Every non-desc field ends its Col here, whichever branch ran.
                        stringBuilder.AppendLine(CommonHelper.GetTabChar(6 + StartIndex) + "</Col>");
                    }
                }
            }
            else
            {
                // Hidden mode uses the same ordering as the visible branch. It ignores Required,
                // ControlType, FieldExplainField and EveryLineCount.
                foreach (DataRow dr in _DataTable.Select("MULTI_SEARCH = 0", "ColumnIndex,INTERFACEMODEL_ID"))
                {
                    string ColumnName = dr["INTERFACEMODEL_COMMENT"].ToString().Split('(')[0].Split('（')[0];
                    // Each hidden field is a plain text input inside a Col styled display: none,
                    // so its name stays in the form markup without taking grid space. Its label is
                    // written but never seen.
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(6+ StartIndex) + "<Col style={{ display: 'none' }}>");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + "<ProFormText");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "name=\"" + dr["INTERFACEMODEL_NAME"]?.ToString() + "\"");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(8+ StartIndex) + "label=\"" + ColumnName + "\"");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(7+ StartIndex) + "/>");
                    stringBuilder.AppendLine(CommonHelper.GetTabChar(6+ StartIndex) + "</Col>");
                }
            }
        }

        /// <summary>
        /// 不同模型迁取的列合并到一起去
        /// </summary>
        /// <param name="dtHostEdit"> 主模型</param>
        /// <param name="dtRelateEdit">关联模型</param>
        public static DataTable CombineHideColumns(DataTable dtHostEdit, DataTable dtRelateEdit)
        {
            // The result holds the host's hidden rows, minus any the related model shows, plus the
            // related model's hidden rows whose name the host lacks entirely. Example: host hides
            // A and shows B, and related shows A and hides B and C. A is removed, B is skipped
            // because the host has it, and C is added, so the result holds only C.
            DataTable dtHideColumns = null;
            // Rows with a null ShowColumn count as hidden, just like rows with any value other
            // than 1.
            DataRow[] hideRows = dtHostEdit.Select("ShowColumn is null or ShowColumn <> 1");
            // CopyToDataTable throws InvalidOperationException on an empty sequence, so when the
            // host hides nothing, an empty Clone with the same schema is used instead. Either way
            // the result is a new table, and later removals and additions leave dtHostEdit
            // untouched.
            dtHideColumns = hideRows.Length > 0 ? hideRows.CopyToDataTable() : dtHostEdit.Clone();
            // A null or empty related table leaves the result as just the host's hidden rows.
            if (dtRelateEdit != null && dtRelateEdit.Rows.Count > 0)
            {
                foreach (DataRow drRelate in dtRelateEdit.Rows)
                {
                    // Related rows are handled in table order, which matters when a name appears
                    // twice. A hidden entry added first is removed by a later shown entry. A shown
                    // entry seen first removes nothing, and the later hidden entry is still added.
                    if (drRelate["ShowColumn"].ToString() == "1")
                    {
                        // Names are matched by exact text inside a quoted filter expression. Only
                        // the first matching hidden row is removed, so if the host hid a name
                        // twice, one copy remains.
                        if (dtHideColumns.Select("INTERFACEMODEL_NAME = '" + drRelate["INTERFACEMODEL_NAME"]?.ToString() + "'").Length > 0)
                        {
                            DataRow drHide = dtHideColumns.Select("INTERFACEMODEL_NAME = '" + drRelate["INTERFACEMODEL_NAME"]?.ToString() + "'")[0];
                            dtHideColumns.Rows.Remove(drHide);
                        }
                    }
                    else
                    {
                        // The existence check is against dtHostEdit, not the result. A name the
                        // host shows therefore stays shown even when the related model hides it,
                        // and a name the host already hides is not added again. Two related hidden
                        // rows with the same new name are both added, because the host still lacks
                        // that name.
                        if (dtHostEdit.Select("INTERFACEMODEL_NAME = '" + drRelate["INTERFACEMODEL_NAME"]?.ToString() + "'").Length == 0)
                        {
                            // Only five columns are copied, and they are the ones the hidden
                            // branch of BuildEditModel filters, sorts and prints. Every other
                            // column of the new row, ShowColumn included, keeps its DefaultValue,
                            // which is DBNull unless the schema sets another.
                            DataRow drNew = dtHideColumns.NewRow();
                            drNew["INTERFACEMODEL_ID"] = drRelate["INTERFACEMODEL_ID"];
                            drNew["INTERFACEMODEL_NAME"] = drRelate["INTERFACEMODEL_NAME"];
                            drNew["INTERFACEMODEL_COMMENT"] = drRelate["INTERFACEMODEL_COMMENT"];
                            drNew["MULTI_SEARCH"] = drRelate["MULTI_SEARCH"];
                            drNew["ColumnIndex"] = drRelate["ColumnIndex"];
                            dtHideColumns.Rows.Add(drNew);
                        }
                    }
                }
            }
            // The returned table is separate from both inputs, so a caller can change it without
            // affecting dtHostEdit or dtRelateEdit.
            return dtHideColumns;
        }
    }
}
