/*
 * Adds and lists Feedback rows through one Database1Entities3 context per instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TermProject.Models
{
    public class RatingClass : IRatings
    {
        Database1Entities3 e = new Database1Entities3();

        public bool AddRating(Feedback f)
        {
            // Any exception while adding or saving becomes false; the tests expect this for a
            // 500-character email.
            try
            {
                e.Feedbacks.Add(f);
                e.SaveChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public List<Feedback> GetAllRatings()
        {
            return e.Feedbacks.ToList();
        }
    }
}
