/*
 * Persists a new customer. CustomerSignUp builds a Customer, stores the password through
 * PasswordHash.Hash rather than as given, and saves it through a fresh context.
 */
using System.Web;

namespace TermProject.Models
{
    public interface ICustomerRepository
    {
        bool CustomerSignUp(string name, string pass, string email, string contact, string address);
    }
    public class CustomerRepository : ICustomerRepository
    {
        public bool CustomerSignUp(string name, string pass, string email, string contact, string address)
        {
            BookStoreEntities5 ento = new BookStoreEntities5();

            Customer c = new Customer();

            c.Name = name;
            c.Password = PasswordHash.Hash(pass);
            c.Email = email;
            c.Contact = contact;
            c.Address = address;

            ento.Customers.Add(c);
            ento.SaveChanges();
            ento.Dispose();

            // Returns true whenever SaveChanges does not throw, so the controller's failure branch
            // is reached only by an exception.
            return true;
        }
    }
}
