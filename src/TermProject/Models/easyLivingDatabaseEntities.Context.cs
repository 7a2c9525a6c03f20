/*
 * Entity Framework context for the hotel site over the connection string named
 * easyLivingDatabaseEntities; the repositories and HomeController each create their own instance.
 * Its model must come from the mapping named there, because code-first model building reaches
 * OnModelCreating, which throws UnintentionalCodeFirstException.
 */
namespace TermProject.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class easyLivingDatabaseEntities : DbContext
    {
        public easyLivingDatabaseEntities()
            : base("name=easyLivingDatabaseEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Booking> Bookings { get; set; }
        public DbSet<Comment> Comments { get; set; }
        public DbSet<FAQ> FAQs { get; set; }
        public DbSet<FeedBack> FeedBacks { get; set; }
        public DbSet<Hotel> Hotels { get; set; }
        public DbSet<Image> Images { get; set; }
        public DbSet<Room> Rooms { get; set; }
        public DbSet<User> Users { get; set; }
    }
}
