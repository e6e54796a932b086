using System;
using Volo.Abp.Content;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// Import from an uploaded stream. StartRow and StartColumn mark where data begins in the
    /// sheet, and Repeat defaults to Update.
    /// </summary>
    public class DataModelImportDto
    {
        /// <summary>
        /// 指标ID
        /// </summary>
        public Guid TableId { get; set; }

        /// <summary>
        /// 文件
        /// </summary>
        public IRemoteStreamContent File { get; set; }

        /// <summary>
        /// 起始行
        /// </summary>
        public int StartRow { get; set; }

        /// <summary>
        /// 起始列
        /// </summary>
        public int StartColumn { get; set; }

        /// <summary>
        /// 姓名列
        /// </summary>
        public string UserNameColumn { get; set; }

        /// <summary>
        /// 重复时是覆盖还是忽略
        /// </summary>
        public ImportRepeat Repeat { get; set; } = ImportRepeat.Update;
    }
}
