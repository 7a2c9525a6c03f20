/*
 * A user's numeric rating Value for a hotel, linked by their ids.
 */
namespace TermProject.Models
{
    public partial class Rating
    {
        public int Id { get; set; }
        public int HotelId { get; set; }
        public int UserId { get; set; }
        public int Value { get; set; }
    }
}
