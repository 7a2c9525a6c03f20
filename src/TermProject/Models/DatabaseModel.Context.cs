/*
 * Entity Framework context over the five tables, built from the connection string named
 * Database1Entities5 in configuration. OnModelCreating throws, so the model can never be built by
 * Code First conventions and must be described outside the code.
 */
namespace TermProject.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class Database1Entities5 : DbContext
    {
        public Database1Entities5()
            : base("name=Database1Entities5")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<IceCream> IceCreams { get; set; }
        public DbSet<Message> Messages { get; set; }
        public DbSet<Order> Orders { get; set; }
        public DbSet<Receipe> Receipes { get; set; }
        public DbSet<User> Users { get; set; }
    }
}
