/*
 * Entity class for messages that derives from BusinessObject and declares no properties, only
 * constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// MESSAGE: 消息实体基类（表 T_MESSAGE，主键 MESSAGE_ID）
    /// </summary>
    public class MESSAGE : BusinessObject
    {
        /// <summary>
        /// Each constructor has an empty body and hands its arguments to the matching
        /// BusinessObject constructor.
        /// </summary>
        public MESSAGE() { }
        public MESSAGE(IBusinessModel outer) : base(outer) { }
        public MESSAGE(Transaction transaction) : base(transaction) { }
        public MESSAGE(DataRow dataRow) : base(dataRow) { }
        public MESSAGE(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public MESSAGE(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
