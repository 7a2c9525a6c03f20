/*
 * Entity Framework context exposing the admin, chocolate and feedback tables, configured by the
 * connection string named Database1Entities3.
 */
namespace TermProject.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class Database1Entities3 : DbContext
    {
        public Database1Entities3()
            : base("name=Database1Entities3")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Code First from building a model from these classes, so the
            // mapping must come from the model that the connection string names.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Admin> Admins { get; set; }
        public DbSet<Chocolate> Chocolates { get; set; }
        public DbSet<Feedback> Feedbacks { get; set; }
    }
}
