/*
 * Entity Framework implementation of IChocolate. It stores admins and adds, edits, deletes and
 * fetches chocolates, saving each change at once through one context it owns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TermProject.Models
{
    public class AdminClass : IChocolate
    {
        Database1Entities3 e = new Database1Entities3();
        public void Save(Admin obj)
        {
            e.Admins.Add(obj);
            e.SaveChanges();
        }

        public void AddPost(Chocolate c)
        {
            e.Chocolates.Add(c);
            e.SaveChanges();
        }

        public void EditPost(Chocolate c)
        {
            // Marking the entity Modified attaches it and writes every column, so c must carry all
            // field values and an existing Id.
            e.Entry(c).State = System.Data.Entity.EntityState.Modified;
            e.SaveChanges();
        }

        public void DeletePost(int index)
        {
            // First throws when no chocolate has this Id; GetPost behaves the same way.
            Chocolate c = e.Chocolates.First(i => i.Id == index);
            e.Chocolates.Remove(c);
            e.SaveChanges();
        }

        public Chocolate GetPost(int index)
        {
            return e.Chocolates.First(a => a.Id == index);
        }
    }

}
