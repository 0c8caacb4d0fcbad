/*
 * Entity class for catalogues that derives from BusinessObject and declares no properties, only
 * constructors.
 */
using System.Data;
using SuperMap.RealEstate.ServiceModel;

namespace SuperMap.RealEstate.FrameWork.Platform.References
{
    /// <summary>
    /// CATALOGUE: 目录实体基类（表 T_CATALOGUE，主键 CATALOGUE_ID）
    /// </summary>
    public class CATALOGUE : BusinessObject
    {
        /// <summary>
        /// Each constructor has an empty body and hands its arguments straight to the matching
        /// BusinessObject constructor.
        /// </summary>
        public CATALOGUE() { }
        public CATALOGUE(IBusinessModel outer) : base(outer) { }
        public CATALOGUE(Transaction transaction) : base(transaction) { }
        public CATALOGUE(DataRow dataRow) : base(dataRow) { }
        public CATALOGUE(DataRow dataRow, IBusinessModel outer) : base(dataRow, outer) { }
        public CATALOGUE(DataRow dataRow, Transaction transaction) : base(dataRow, transaction) { }
    }
}
