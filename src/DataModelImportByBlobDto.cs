using System;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// Import from a file already stored as a blob; the same settings as the stream upload, plus an
    /// optional preparer ID.
    /// </summary>
    public class DataModelImportByBlobDto
    {
        /// <summary>
        /// 指标ID
        /// </summary>
        public Guid TableId { get; set; }

        /// <summary>
        /// 文件BlobId
        /// </summary>
        public Guid BlobId { get; set; }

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
        
        /// <summary>
        /// 制表人Id
        /// </summary>
        public Guid? UserId { get; set; }
    }
}
