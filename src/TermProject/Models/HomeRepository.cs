/*
 * Account checks against the Users table. Sign-up inserts a user only when no row has the same
 * email, the availability check reports whether an email is free, and login returns the user whose
 * email and password both match, or null.
 */
using System;
using System.Linq;
using System.Web;

namespace TermProject.Models
{
    public class HomeRepository : IHomeRepository
    {
        private Database1Entities5 ed = new Database1Entities5();
        public bool SignUpFunction(User u)
        {

            bool status = false;
            try
            {
                // First throws when nothing matches, and that exception is what leads to the
                // insert. A found row leaves status false.
                var s = ed.Users.First(x => x.email.Equals(u.email));
            }
            catch (Exception)
            {
                ed.Users.Add(u);
                ed.SaveChanges();
                status = true;

            }
            return status;
        }

        public bool isAvailableEmail(User u)
        {
            bool status = false;
            User user = new User();
            try {
                user = ed.Users.FirstOrDefault(x => x.email.Equals(u.email));
                if(user != null)
                {
                    // The query found a row, but this C# comparison is ordinal, so the result is
                    // false only when the stored text exactly equals the input. Any exception also
                    // leaves the result false.
                    if (user.email != u.email)
                    {
                        status = true;
                    }
                    else
                    {
                        status = false;
                    }
                    
                }
                else
                {
                    status = true;
                    return status;
                }
            }
            catch (Exception) { }
            
            return status;
        }

        public User LoginFunction(User u)
        {
            User user = new User();
            try
            {
                user = ed.Users.FirstOrDefault(x => x.email == u.email && x.password == u.password);
                if (user != null)
                {
                    return user;
                }
            }

            catch
            {
                return null;
            }
            if (user == null)
            {
                return null;
            }
            return user;
        }

    }
}
