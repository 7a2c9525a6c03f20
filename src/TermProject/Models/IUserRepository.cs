/*
 * Declares user operations: saving a user, checking a name with a password, and checking a name.
 */
using System;
using System.Web;

namespace TermProject.Models
{
    public interface IUserRepository
    {
        void save(User u);
        Boolean Validate(String user, String pass);

        Boolean CheckUser(String user);
    }
}
