using System;

namespace IxvoLio.Abp.LowCode.Entities
{
    /// <summary>
    /// Key and audit times of every stored entity; the times are set when the context saves.
    /// </summary>
    public abstract class LowCodeEntity
    {
        public Guid Id { get; set; } = Guid.NewGuid();

        public DateTime CreationTime { get; set; }

        public DateTime? LastModificationTime { get; set; }
    }

    /// <summary>
    /// An entity that the system presets: it cannot be updated or deleted.
    /// </summary>
    public interface ISystemEntity
    {
        bool IsSystem { get; }
    }
}
