using System.Collections.Generic;

namespace SuperMap.RealEstate.FrameWork.Platform.Business.Models
{
    /// <summary>
    /// 图表联动配置模型
    /// </summary>
    public class ChartSettingModel
    {
        /// <summary>
        /// 图表配置集合
        /// </summary>
        public List<CHARTCONFIGModel> ChartConfigList { get; set; }
        /// <summary>
        /// 参数数据集合
        /// </summary>
        public List<ParamsDataModel> ParamsDataList { get; set; }

        /// <summary>
        /// 接口标识
        /// </summary>
        public string InterfaceId { get; set; }
    }
}
