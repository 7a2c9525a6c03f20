/*
 * Recipe writes and reads over one context held for the repository's lifetime. Add and delete
 * return true only after SaveChanges succeeds, and false on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TermProject.Models
{
    public class ReceipeRepository : IReceipeRepository
    {
        private Database1Entities5 ed = new Database1Entities5();


        public bool addReceipe(Receipe r)
        {
            bool status = false;
            try
            {
                ed.Receipes.Add(r);
                ed.SaveChanges();
                status = true;
            }
            catch (Exception)
            {

            }
            return status;
        }

        public bool deleteReceipe(int id)
        {
            bool status = false;
            try
            {
                // An unknown id gives a null d, so Remove throws and the catch returns false with
                // nothing deleted.
                Receipe d = ed.Receipes.FirstOrDefault(x => x.RId == id);
                ed.Receipes.Remove(d);
                ed.SaveChanges();
                status = true;

            }
            catch (Exception)
            {

            }
            return status;

        }

        public List<Receipe> getAll()
        {
            return ed.Receipes.ToList();
        }

    }
}
