/*
 * One ordering entry naming a field by nullable FieldId or by Name, plus an OrderType.
 */
namespace IxvoLio.Abp.LowCode.DataModels
{
    public class FieldOrderDto
    {
        public System.Guid? FieldId { get; set; }
        public string Name { get; set; }
        public OrderType Order { get; set; }
    }
}
