namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// A validation rule of a configured table group, table, field group or field.
    /// </summary>
    public class VerifyRule
    {
        public string Type { get; set; }

        public string Value { get; set; }

        public string Message { get; set; }
    }

    /// <summary>
    /// A data permission rule: which rows of a field's values a group, table or field exposes.
    /// </summary>
    public class DataRule
    {
        public string Field { get; set; }

        public string Operation { get; set; }

        public string Value { get; set; }
    }

    /// <summary>
    /// A check that a table group runs across its tables.
    /// </summary>
    public class TableGroupVerify
    {
        public string Expression { get; set; }

        public string Message { get; set; }
    }
}
