// Stand-in for SuperMap.RealEstate.Web.UI.WebControls (SuperMap's WebForms control library, not
// available here): only the members that the platform's code calls, on Mono's System.Web.
using System.Collections.Generic;
using System.Web.UI.WebControls;

namespace SuperMap.RealEstate.Web.UI.WebControls
{
    /// <summary>
    /// 下拉项（带层级）
    /// </summary>
    public class ListItemEx
    {
        public ListItemEx()
        {
            Enabled = true;
        }

        public string Text { get; set; }

        public string Value { get; set; }

        public int Level { get; set; }

        public bool Enabled { get; set; }

        public string ColorStringEx { get; set; }

        public int GroupIndex { get; set; }
    }

    /// <summary>
    /// 下拉框（可多选，SelectedValue 为逗号分隔的值）
    /// </summary>
    public class DropDownListEx : WebControl
    {
        public DropDownListEx()
        {
            Items = new List<ListItemEx>();
            SelectedValue = "";
        }

        public List<ListItemEx> Items { get; private set; }

        public string SelectedValue { get; set; }
    }

    /// <summary>
    /// 文本框
    /// </summary>
    public class TextBoxEx : TextBox
    {
    }

    /// <summary>
    /// 表格
    /// </summary>
    public class GridViewEx : GridView
    {
    }
}
