/*
 * Customer record with contact details; Orders is virtual, so Entity Framework can load a
 * customer's orders lazily through a proxy.
 */
namespace TermProject.Models
{
    using System.Collections.Generic;

    public class Customer
    {
        public int CId { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public string Contact { get; set; }
        public string Address { get; set; }

        public virtual ICollection<Order> Orders { get; set; }
    }
}
