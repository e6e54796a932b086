/*
 * Maps the entities onto SQLite through EF Core and stamps audit times on save. OnModelCreating
 * turns each rule list into one text column by a JSON value converter. SaveChangesAsync sets
 * CreationTime on added entities and LastModificationTime on modified ones before passing the save
 * on.
 */
using System;
using System.Linq.Expressions;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using IxvoLio.Abp.LowCode.Entities;
using Microsoft.EntityFrameworkCore;

namespace IxvoLio.Abp.LowCode
{
    /// <summary>
    /// The definitions and configurations on SQLite; lists of rules are stored as JSON text. Queries do not
    /// track unless they ask to.
    /// </summary>
    public class LowCodeDbContext : DbContext
    {
        public DbSet<Package> Packages => Set<Package>();
        public DbSet<Group> Groups => Set<Group>();
        public DbSet<Table> Tables => Set<Table>();
        public DbSet<Field> Fields => Set<Field>();
        public DbSet<TableGroup> TableGroups => Set<TableGroup>();
        public DbSet<Design> Designs => Set<Design>();
        public DbSet<Apply> Applies => Set<Apply>();
        public DbSet<ApplyTableGroup> ApplyTableGroups => Set<ApplyTableGroup>();
        public DbSet<ApplyTable> ApplyTables => Set<ApplyTable>();
        public DbSet<ApplyFieldGroup> ApplyFieldGroups => Set<ApplyFieldGroup>();
        public DbSet<ApplyField> ApplyFields => Set<ApplyField>();

        public LowCodeDbContext(DbContextOptions<LowCodeDbContext> options) : base(options)
        {
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            Json(modelBuilder, (Group g) => g.DataRules);
            Json(modelBuilder, (Table t) => t.DataRules);
            Json(modelBuilder, (Field f) => f.DataRules);
            Json(modelBuilder, (TableGroup g) => g.Verifies);
            Json(modelBuilder, (ApplyTableGroup g) => g.Rules);
            Json(modelBuilder, (ApplyTable t) => t.Rules);
            Json(modelBuilder, (ApplyFieldGroup g) => g.Rules);
            Json(modelBuilder, (ApplyField f) => f.Rules);
        }

        public override Task<int> SaveChangesAsync(CancellationToken cancellationToken = default)
        {
            // Only entries the change tracker holds are stamped. Queries do not track by default,
            // so an entity that is read and changed must be attached or updated before the save to
            // get LastModificationTime.
            foreach (var entry in ChangeTracker.Entries<LowCodeEntity>())
            {
                if (entry.State == EntityState.Added)
                {
                    // Server local time, not UTC.
                    entry.Entity.CreationTime = DateTime.Now;
                }
                else if (entry.State == EntityState.Modified)
                {
                    entry.Entity.LastModificationTime = DateTime.Now;
                }
            }
            return base.SaveChangesAsync(cancellationToken);
        }

        private static void Json<TEntity, TValue>(ModelBuilder modelBuilder, Expression<Func<TEntity, TValue>> property)
            where TEntity : class
        {
            // The null options are cast explicitly because the converters are expression trees,
            // and an expression tree cannot call a method that leaves an optional argument out;
            // null means the serializer's default options.
            modelBuilder.Entity<TEntity>().Property(property).HasConversion(
                value => JsonSerializer.Serialize(value, (JsonSerializerOptions)null),
                json => JsonSerializer.Deserialize<TValue>(json, (JsonSerializerOptions)null));
        }
    }
}
