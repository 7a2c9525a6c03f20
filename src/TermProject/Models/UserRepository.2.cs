using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TermProject.Models
{
    public class UserRepository:IUserRepsitory
    {

        private Database1Entities5 ed = new Database1Entities5();
        /// <summary>
        /// Any exception during add or save is swallowed, so false is the only failure signal.
        /// </summary>
        public bool Save(User u)
        {
            bool i = false;
            try
            {
                ed.Users.Add(u);
                ed.SaveChanges();
                i = true;
            }
            catch (Exception e)
            {
                
            }
            return i;
        }

        public List<IceCream> getByBrand(string name)
        {
            // Matches a substring of either brand or name, e.g. "van" matches brand "Vanhouse".
            var p = ed.IceCreams.Where(y => y.brand.Contains(name) || y.name.Contains(name));
            var res = p.Select(u => u).ToList();
            // When nothing matches, the full list is returned, so the result is empty only when
            // the table is empty.
            if (res.Count != 0)
            {
                return res;
            }
            else return ed.IceCreams.ToList();
        }

        public User getUser(int id)
        {
            // Returns null when no user has this id.
            return ed.Users.FirstOrDefault(x => x.UId == id);
        }

        public List<IceCream> getAllIceCreams()
        {
            return ed.IceCreams.ToList();
        }

        public List<Receipe> getAllReceipes()
        {
            return ed.Receipes.ToList();
        }

        /// <summary>
        /// Only image and firstname are copied from u onto the stored user; other fields keep their
        /// stored values.
        /// </summary>
        public bool edit(User u)
        {
            bool i = false;
            User m = new User();
            try
            {
                m = ed.Users.FirstOrDefault(x => x.UId.Equals(u.UId));                
                String str = m.firstname;
                m.image = u.image;
                m.firstname = u.firstname;
                if (m == null)
                {
                    ed.Entry(u).State = System.Data.EntityState.Modified;
                    ed.SaveChanges();
                    i=true;
                    return i;
                    
                }
                if (u.UId == m.UId)
                { 
                    ed.Entry(m).State = System.Data.EntityState.Modified;
                    ed.SaveChanges();
                    i = true;
                    return i;
                }
                else return i;
            }
            catch (Exception e)
            {
                
            }
            return i;
          
        }
    }
}
