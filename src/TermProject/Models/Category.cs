/*
 * Plain data holder for a category: a numeric id and a name.
 */
namespace TermProject.Models
{
    public class Category
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
