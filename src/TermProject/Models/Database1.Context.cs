/*
 * Entity Framework database-first context that exposes the tables of the database as sets for the
 * model classes to query and save.
 */
namespace TermProject.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class Database1Entities : DbContext
    {
        /// <summary>
        /// The "name=" form makes Entity Framework read the connection string with this name from
        /// the application's configuration file.
        /// </summary>
        public Database1Entities()
            : base("name=Database1Entities")
        {
        }
    
        /// <summary>
        /// Entity Framework only calls this in Code First mode, so throwing here keeps the model
        /// tied to the mapping the connection string points to.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
    
        public DbSet<Admin> Admins { get; set; }
        public DbSet<Bank> Banks { get; set; }
        public DbSet<LoginInfo> LoginInfoes { get; set; }
        public DbSet<Products> Products { get; set; }
        public DbSet<Reserved> Reserveds { get; set; }
        public DbSet<Schedule> Schedules { get; set; }
    }
}
