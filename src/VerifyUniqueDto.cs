/*
 * Input to VerifyUniqueAsync: table, field code and candidate value, plus a value to exclude.
 */
using System;

namespace IxvoLio.Abp.LowCode
{
    public class VerifyUniqueDto
    {
        public Guid TableId { get; set; }
        
        public string FieldCode { get; set; }

        public string Data { get; set; }
        
        public string ExcludeData { get; set; }
    }
}
