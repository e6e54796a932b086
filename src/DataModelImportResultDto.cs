/*
 * Import result with inserted and updated row IDs typed as object; neither list is initialized, so
 * either may be null.
 */
using System.Collections.Generic;

namespace IxvoLio.Abp.LowCode
{
    public class DataModelImportResultDto
    {
        /// <summary>
        /// 插入的Id集合
        /// </summary>
        public List<object> InsertIds { get; set; }

        /// <summary>
        /// 更新的Id集合
        /// </summary>
        public List<object> UpdateIds { get; set; }
    }
}
