/*
 * Entity Framework context tied to the DatabaseEntities3 connection string, with one DbSet per
 * table: match requests, messages, players and teams.
 */
namespace termProject.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class DatabaseEntities3 : DbContext
    {
        public DatabaseEntities3()
            : base("name=DatabaseEntities3")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Database-first guard: the model must come from the connection string's mapping
            // metadata, so reaching code-first model building throws instead of inventing a
            // schema.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<matchRequest> matchRequests { get; set; }
        public virtual DbSet<message> messages { get; set; }
        public virtual DbSet<player> players { get; set; }
        public virtual DbSet<team> teams { get; set; }
    }
}
