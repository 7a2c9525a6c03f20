/*
 * Entity Framework context bound to the Database1Entities2 connection string, exposing the Admin,
 * Store and factory sets.
 */
namespace TermProject.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class Database1Entities2 : DbContext
    {
        public Database1Entities2()
            : base("name=Database1Entities2")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Stops Code First model building, so the model must come from existing mapping.
            throw new UnintentionalCodeFirstException();
        }

        public DbSet<Admin> Admins { get; set; }
        public DbSet<Store> Stores { get; set; }
        public DbSet<factory> factory { get; set; }
    }
}
