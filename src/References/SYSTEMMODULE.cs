/*
 * Entity class for system modules that derives from BusinessObject and declares no properties of
 * its own, only constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// SYSTEMMODULE: 系统模块实体基类（表 T_SYSTEMMODULE，主键 SYSTEMMODULE_ID）
    /// </summary>
    public class SYSTEMMODULE : BusinessObject
    {
        /// <summary>
        /// Every constructor has an empty body and forwards its arguments to the matching
        /// BusinessObject constructor.
        /// </summary>
        public SYSTEMMODULE() { }
        public SYSTEMMODULE(IBusinessModel outer) : base(outer) { }
        public SYSTEMMODULE(Transaction transaction) : base(transaction) { }
        public SYSTEMMODULE(DataRow dataRow) : base(dataRow) { }
        public SYSTEMMODULE(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public SYSTEMMODULE(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
