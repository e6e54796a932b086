/*
 * Input to ConvertDataModelAsync: a raw value and its field's Guid.
 */
using System;

namespace IxvoLio.Abp.LowCode
{
    public class ConvertDataModelByFieldIdDto
    {
        public Guid FieldId { get; set; }

        public object Data { get; set; }
    }
}
