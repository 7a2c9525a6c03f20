/*
 * Feedback message with the sender's name and email; HotelRepositry lists and deletes these.
 */
namespace TermProject.Models
{
    public partial class FeedBack
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Message { get; set; }
    }
}
