/*
 * Entity Framework context over the BookStoreEntities5 connection string that exposes Customers;
 * code-first model building throws, so the model must come from that connection string's mapping.
 */
namespace TermProject.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public class BookStoreEntities5 : DbContext
    {
        public BookStoreEntities5()
            : base("name=BookStoreEntities5")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Customer> Customers { get; set; }
    }
}
