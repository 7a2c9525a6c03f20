using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TermProject.Models
{
    public partial class UserRepository:IUserRepsitory
    {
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
            // IndexOf, not Contains: the MySQL provider turns Contains(variable) into LIKE '%p__linq__0%'.
            var p = ed.IceCreams.Where(y => y.brand.IndexOf(name) >= 0 || y.name.IndexOf(name) >= 0);
            var res = p.Select(u => u).ToList();
            // When nothing matches, the full list is returned, so the result is empty only when
            // the table is empty.
            if (res.Count != 0)
            {
                return res;
            }
            else return ed.IceCreams.ToList();
        }
    }
}
