/*
 * Definitions of data tables: a Package holds Tables and a Table holds Fields. Package, Table and
 * Field may point to a Group by GroupId, and a Design points to a Table by TableId. The data
 * service builds its SQL from Table and Field. A table must be Published before its rows can be
 * used, and only its published fields become columns, looked up by Code ignoring case. The
 * database context stores the DataRules and Verifies lists as JSON text.
 */
using System;
using System.Collections.Generic;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.Entities
{
    public class Group : LowCodeEntity
    {
        public string Code { get; set; }
        public int Category { get; set; }
        public GroupType GroupType { get; set; }
        public string Name { get; set; }
        public int Flag { get; set; }
        public int SortIndex { get; set; }
        public string Tips { get; set; }
        public string Remark { get; set; }
        public Guid? ParentId { get; set; }
        /// <summary>
        /// Starts as an empty list, so a newly built entity never has a null DataRules.
        /// </summary>
        public List<DataRule> DataRules { get; set; } = new();
    }

    public class Package : LowCodeEntity
    {
        public string Name { get; set; }
        public int Category { get; set; }
        public int Flag { get; set; }
        public int SortIndex { get; set; }
        public string Remark { get; set; }
        public string NameSpace { get; set; }
        public bool Published { get; set; }
        public Guid? GroupId { get; set; }
        public Group Group { get; set; }
        public List<Table> Tables { get; set; }
    }

    public class Table : LowCodeEntity, ISystemEntity
    {
        public string Code { get; set; }
        /// <summary>
        /// Names the table in the data service's error messages and in an export's file name, as
        /// Code.xlsx.
        /// </summary>
        public string Name { get; set; }
        public int Category { get; set; }
        public int Flag { get; set; }
        public int SortIndex { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// The data service throws a UserFriendlyException for any table whose Published is false.
        /// </summary>
        public bool Published { get; set; }
        public bool Single { get; set; }
        public bool IsSystem { get; set; }
        public string ProviderKey { get; set; }
        public string ProviderName { get; set; }
        public Guid? GroupId { get; set; }
        public Group Group { get; set; }
        public Guid PackageId { get; set; }
        public List<Field> Fields { get; set; }
        public List<DataRule> DataRules { get; set; } = new();
    }

    public class Field : LowCodeEntity, ISystemEntity
    {
        public bool Virtually { get; set; }
        /// <summary>
        /// The column name; the data service finds fields by Code ignoring case, and import rows
        /// are keyed by it.
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// Header of the column in a plain spreadsheet export.
        /// </summary>
        public string Name { get; set; }
        public int Flag { get; set; }
        public int SortIndex { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Fields with Published false are left out of the columns a data request may name.
        /// </summary>
        public bool Published { get; set; }
        public int? Size { get; set; }
        /// <summary>
        /// Decimal places a Decimal value is rounded to when values are standardized; null leaves
        /// the number as read.
        /// </summary>
        public byte? Scale { get; set; }
        public string DefaultValue { get; set; }
        public bool IsUnique { get; set; }
        public bool IsIndex { get; set; }
        /// <summary>
        /// Read as the FieldType enum to choose how a value is parsed for storage and for display.
        /// </summary>
        public int FieldType { get; set; }
        /// <summary>
        /// Format string for displayed DateTime values; when empty, the DateTime itself is
        /// returned.
        /// </summary>
        public string Format { get; set; }
        public bool IsSystem { get; set; }
        public bool IsPrimary { get; set; }
        /// <summary>
        /// A key the database numbers: inserts do not generate it and read it back with
        /// last_insert_rowid(), and imports skip its column.
        /// </summary>
        public bool IsIdentity { get; set; }
        public string ProviderKey { get; set; }
        public string ProviderName { get; set; }
        public Guid? GroupId { get; set; }
        public Group Group { get; set; }
        public Guid TableId { get; set; }
        /// <summary>
        /// For an Enum field, a JSON array of objects with value and text; a stored value is
        /// displayed as the text of the option whose value matches it.
        /// </summary>
        public string Options { get; set; }
        public List<DataRule> DataRules { get; set; } = new();
    }

    public class TableGroup : LowCodeEntity
    {
        public string Name { get; set; }
        public int Flag { get; set; }
        public int SortIndex { get; set; }
        public Guid? ParentId { get; set; }
        public string Remark { get; set; }
        public List<TableGroupVerify> Verifies { get; set; }
    }

    public class Design : LowCodeEntity
    {
        public DesignType DesignType { get; set; }
        public string Code { get; set; }
        public Guid TableId { get; set; }
        public int Version { get; set; }
        public bool IsLatest { get; set; }
        public int Category { get; set; }
        public int Flag { get; set; }
        public string Name { get; set; }
        public string JsonData { get; set; }
        public string HtmlData { get; set; }
        public int SortIndex { get; set; }
        public string Remark { get; set; }
        public bool Published { get; set; }
    }
}
