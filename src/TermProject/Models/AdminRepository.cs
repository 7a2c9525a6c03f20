/*
 * Read-only queries for admin screens, each loading every user or every ice cream into a list from
 * one context held for the repository's lifetime.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TermProject.Models
{
    public class AdminRepository : IAdminRepository
    {
        private Database1Entities5 ed = new Database1Entities5();
        public List<User> getAllUsers()
        {
            return ed.Users.ToList();
        }

        public List<IceCream> getAllIceCreams()
        {
            return ed.IceCreams.ToList();
        }
    }
}
