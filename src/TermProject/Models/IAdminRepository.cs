/*
 * Contract for admin listings that return every user and every ice cream.
 */
using System.Collections.Generic;
using System.Web;

namespace TermProject.Models
{
    public interface IAdminRepository
    {
        List<User> getAllUsers();
        List<IceCream> getAllIceCreams();
    }
}
