/*
 * Stores and lists feedback; the controller ignores AddRating's returned bool.
 */
using System.Collections.Generic;
using System.Web;

namespace TermProject.Models
{
    public interface IRatings
    {
        bool AddRating(Feedback f);

        List<Feedback> GetAllRatings();
       
    }
}
