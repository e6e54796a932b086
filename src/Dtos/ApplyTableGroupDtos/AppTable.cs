/*
 * Plain data holders with no behavior: a table nests its field groups, each group nests its fields
 * and its rules, and the table also carries row data. No member checks values.
 */
using System;
using System.Collections.Generic;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode.Dtos.ApplyTableGroupDtos
{
    public class AppTable
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int Category { get; set; }
        public int Flag { get; set; }
        public int SortIndex { get; set; }
        public string Remark { get; set; }
        public bool Published { get; set; }
        public bool Single { get; set; }
        public bool IsSystem { get; set; }
        public string ProviderKey { get; set; }  
        public string ProviderName { get; set; }
        public Guid PackageId { get; set; }
        /// <summary>
        /// This list has no initializer, so it stays null until assigned. Callers iterating it
        /// should check first.
        /// </summary>
        public List<AppFieldGroup> AppFieldGroups { get; set; }
        /// <summary>
        /// Each row is a dictionary with string keys and object values. Because this is an
        /// IEnumerable, it may be lazy, and enumerating it twice can rerun its source.
        /// </summary>
        public IEnumerable<Dictionary<string,object>> Data { get; set; }

    }
    public class AppFieldGroup
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public int Flag { get; set; }
        public int SortIndex { get; set; }
        public string Tips { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// A null value means no parent.
        /// </summary>
        public Guid? ParentId { get; set; }
        public List<VerifyRule> Rules { get; set; }
        /// <summary>
        /// This is stored apart from the nesting under AppFieldGroups, and nothing here keeps the
        /// two in agreement.
        /// </summary>
        public Guid ApplyTableId { get; set; }
        public List<AppField> AppFields { get; set; }
    }
    public class AppField
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int Flag { get; set; }
        public int SortIndex { get; set; }
        public string Remark { get; set; }
        public bool Published { get; set; }
        public int? Size { get; set; }
        /// <summary>
        /// As a nullable byte, Scale is either unset or in the range 0 to 255.
        /// </summary>
        public byte? Scale { get; set; }
        public string DefaultValue { get; set; }
        public FieldType FieldType { get; set; }
        public string Format { get; set; }
        public bool IsPrimary { get; set; }
        public bool IsIdentity { get; set; }
        public string ProviderKey { get; set; }
        public string ProviderName { get; set; }
    }
}
