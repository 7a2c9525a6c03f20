/*
 * Question-and-answer pair that HotelRepositry lists, adds, edits and deletes.
 */
namespace TermProject.Models
{
    public partial class FAQ
    {
        public int Id { get; set; }
        public string Question { get; set; }
        public string Answer { get; set; }
    }
}
