namespace SuperMap.RealEstate.FrameWork.Platform.ComponentModel
{
    /// <summary>
    /// 数据库操作类型（接口类型 INTERFACE_TYPE）
    /// </summary>
    public enum DataBaseOption
    {
        /// <summary>
        /// 查询（含“获取列表”子接口的接口）
        /// </summary>
        Select = 0
    }

    /// <summary>
    /// 是否选择（图表配置 CHARTCONFIG_ARRAY：是否数组）
    /// </summary>
    public enum ModelChoose
    {
        /// <summary>
        /// 是
        /// </summary>
        Choose = 1
    }
}
