/*
 * Input to UpdateByFilterAsync: string values to write plus the FilterDto choosing rows.
 */
using System.Collections.Generic;

namespace IxvoLio.Abp.LowCode
{
    public class UpdateManyDto
    {
        public Dictionary<string,string> Data { get; set; } = new Dictionary<string, string>();

        public FilterDto Filter { get; set; }
    }
}
