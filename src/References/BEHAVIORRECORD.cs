/*
 * Defines an entity type with no members of its own; each constructor simply forwards its
 * arguments to the matching BusinessObject constructor.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// BEHAVIORRECORD: 行为记录实体基类（表 T_BEHAVIORRECORD，主键 BEHAVIORRECORD_ID）
    /// </summary>
    public class BEHAVIORRECORD : BusinessObject
    {
        /// <summary>
        /// The parameterless form leaves all setup to the base default constructor.
        /// </summary>
        public BEHAVIORRECORD() { }
        public BEHAVIORRECORD(IBusinessModel outer) : base(outer) { }
        public BEHAVIORRECORD(Transaction transaction) : base(transaction) { }
        /// <summary>
        /// The DataRow forms pass a row to the base, either alone or together with an outer model
        /// or a transaction.
        /// </summary>
        public BEHAVIORRECORD(DataRow dataRow) : base(dataRow) { }
        public BEHAVIORRECORD(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public BEHAVIORRECORD(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
