namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// Pairs the stored raw value with its converted form, so callers receive both side by side.
    /// </summary>
    public class StandardDataModelDto
    {
        /// <summary>
        /// 原始数据
        /// </summary>
        public object Original { get; set; }

        /// <summary>
        /// 标准值
        /// </summary>
        public object Standard { get; set; }
    }
}
