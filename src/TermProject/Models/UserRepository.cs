/*
 * Data access for the customer pages: full lists of ice creams and recipes, a user looked up by id
 * (null if absent), and a profile update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TermProject.Models
{
    public partial class UserRepository : IUserRepsitory
    {
        private Database1Entities5 ed = new Database1Entities5();

        public List<IceCream> getAllIceCreams()
        {
            return ed.IceCreams.ToList();
        }

        public List<Receipe> getAllReceipes()
        {
            return ed.Receipes.ToList();
        }

        public User getUser(int UId)
        {
            return ed.Users.FirstOrDefault(x=>x.UId==UId);
        }

        public bool edit(User u)
        {
            try
            {
                // The update loads the row on a fresh context that is disposed afterwards, copies
                // six profile fields and saves. An unknown UId makes user null, so the first
                // assignment throws and false is returned.
                using(Database1Entities5 ed = new Database1Entities5())
                {
                    User user = ed.Users.FirstOrDefault(x => x.UId == u.UId);
                    user.firstname = u.firstname;
                    user.lastname = u.lastname;
                    user.image = u.image;
                    user.contactnumber1 = u.contactnumber1;
                    user.contactnumber2 = u.contactnumber2;
                    user.address = u.address;
                    ed.SaveChanges();
                    return true;
                }
            }
            catch (Exception)
            {


                return false;
            }
        }
    }
}
