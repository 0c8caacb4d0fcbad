/*
 * Entity class for system menus that derives from BusinessObject and declares no properties, only
 * constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// SYSTEMMENU: 系统菜单实体基类（表 T_SYSTEMMENU，主键 SYSTEMMENU_ID）
    /// </summary>
    public class SYSTEMMENU : BusinessObject
    {
        /// <summary>
        /// Each constructor only passes its arguments on to the matching BusinessObject
        /// constructor.
        /// </summary>
        public SYSTEMMENU() { }
        public SYSTEMMENU(IBusinessModel outer) : base(outer) { }
        public SYSTEMMENU(Transaction transaction) : base(transaction) { }
        public SYSTEMMENU(DataRow dataRow) : base(dataRow) { }
        public SYSTEMMENU(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public SYSTEMMENU(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
