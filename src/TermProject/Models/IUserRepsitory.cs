/*
 * Saves, looks up by id and edits users, and lists ice creams and Receipe records.
 */
using System.Collections.Generic;
using System.Web;

namespace TermProject.Models
{
    public interface IUserRepsitory
    {
        bool Save(User u);

        User getUser(int id);

        

        List<IceCream> getAllIceCreams();

        /// <summary>
        /// UserRepository returns every ice cream when no brand or name matches.
        /// </summary>
        List<IceCream> getByBrand(string name);

        List<Receipe> getAllReceipes();

        bool edit(User u);
    }
}
