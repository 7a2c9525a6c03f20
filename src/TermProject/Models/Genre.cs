/*
 * Holds a genre's numeric Id and its category text.
 */
using System.Web;

namespace TermProject.Models
{
    public class Genre
    {
        public int Id { get; set; }
        public string category { get; set; }
    }
}
