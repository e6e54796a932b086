/*
 * One leaf condition: a field named by FieldId or Name, an Operation, and an untyped Value that
 * can hold any type.
 */
using System;

namespace IxvoLio.Abp.LowCode.DataModels
{
    public class FilterFieldDto
    {
        public Guid? FieldId { get; set; }
        public string Name { get; set; }
        public Operation Operation { get; set; }
        public bool IsConst { get; set; }
        public object Value { get; set; }
    }
}
