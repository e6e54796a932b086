/*
 * Enumerations shared by the module. FieldType decides the SQL column type in DataTables: Int,
 * Long and Bool become INTEGER, Decimal becomes NUMERIC, and the rest become TEXT.
 */
namespace IxvoLio.Abp.LowCode.Enums
{
    /// <summary>
    /// Fields store this as a number that DataTables casts back, so reordering members changes the
    /// meaning of saved fields.
    /// </summary>
    public enum FieldType
    {
        String,
        Int,
        Long,
        Decimal,
        Bool,
        DateTime,
        Guid,
        Enum
    }

    public enum Operation
    {
        Equal,
        NotEqual,
        Greater,
        GreaterOrEqual,
        Less,
        LessOrEqual,
        Contains,
        StartsWith,
        EndsWith,
        In,
        IsNull,
        IsNotNull
    }

    public enum Conjunction
    {
        And,
        Or
    }

    public enum OrderType
    {
        Asc,
        Desc
    }

    public enum ImportRepeat
    {
        Update,
        Ignore
    }

    public enum GroupType
    {
        Package,
        Table,
        Field
    }

    public enum DesignType
    {
        Form,
        List,
        Report
    }
}
