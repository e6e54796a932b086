/*
 * Like the field-ID variant, but carries the whole FieldDto alongside the value.
 */
using IxvoLio.Abp.LowCode.Dtos.FieldDtos;

namespace IxvoLio.Abp.LowCode
{
    public class ConvertDataModelDto
    {
        public Dtos.FieldDtos.FieldDto Field { get; set; }

        public object Data { get; set; }
    }
}
