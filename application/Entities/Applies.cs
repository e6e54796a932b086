/*
 * Entities of a configuration tree in which each level below Apply points to its parent by id:
 * ApplyTableGroup by ApplyId, ApplyTable by ApplyTableGroupId, ApplyFieldGroup by ApplyTableId and
 * ApplyField by ApplyFieldGroupId. ApplyTable and ApplyField also hold the id of a table and a
 * field definition. The database context stores each level's Rules list as JSON text.
 */
using System;
using System.Collections.Generic;

namespace IxvoLio.Abp.LowCode.Entities
{
    /// <summary>
    /// A configuration keyed by ProviderKey: table groups, their tables, their field groups, their fields.
    /// </summary>
    public class Apply : LowCodeEntity
    {
        public string ProviderKey { get; set; }
        public string ProviderName { get; set; }
        /// <summary>
        /// ApplyListAsync reads applies alone and leaves this null; ApplyAsync fills it with the
        /// ordered tree.
        /// </summary>
        public List<ApplyTableGroup> ApplyTableGroups { get; set; }
    }

    public class ApplyTableGroup : LowCodeEntity
    {
        public string Name { get; set; }
        public int Flag { get; set; }
        public int SortIndex { get; set; }
        public string Tips { get; set; }
        public string Remark { get; set; }
        public Guid? ParentId { get; set; }
        public List<VerifyRule> Rules { get; set; }
        public Guid ApplyId { get; set; }
        public List<ApplyTable> ApplyTables { get; set; }
    }

    public class ApplyTable : LowCodeEntity
    {
        public Guid TableId { get; set; }
        public List<VerifyRule> Rules { get; set; }
        public Guid ApplyTableGroupId { get; set; }
        public List<ApplyFieldGroup> ApplyFieldGroups { get; set; }
    }

    public class ApplyFieldGroup : LowCodeEntity
    {
        public string Name { get; set; }
        public int Flag { get; set; }
        public int SortIndex { get; set; }
        public string Tips { get; set; }
        public string Remark { get; set; }
        public Guid? ParentId { get; set; }
        public List<VerifyRule> Rules { get; set; }
        public Guid ApplyTableId { get; set; }
        public List<ApplyField> ApplyFields { get; set; }
    }

    public class ApplyField : LowCodeEntity
    {
        /// <summary>
        /// FieldListAsync joins this to Field.Id, so a row whose FieldId matches no field
        /// definition drops out of that list.
        /// </summary>
        public Guid FieldId { get; set; }
        public List<VerifyRule> Rules { get; set; }
        public Guid ApplyFieldGroupId { get; set; }
    }
}
