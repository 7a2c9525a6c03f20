/*
 * Comment text a user left on a hotel, linked by their ids.
 */
namespace TermProject.Models
{
    public partial class Comment
    {
        public int Id { get; set; }
        public int HotelId { get; set; }
        public int UserId { get; set; }
        public string Text { get; set; }
    }
}
