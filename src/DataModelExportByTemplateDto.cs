/*
 * Extends the export request with the blob ID of a template file.
 */
using System;

namespace IxvoLio.Abp.LowCode
{
    public class DataModelExportByTemplateDto:DataModelExportExportDto
    {
        /// <summary>
        /// 上传的模板文件ID
        /// </summary>
        public Guid TemplateBlobId { get; set; }
    }
}
