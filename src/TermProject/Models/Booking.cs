/*
 * Booking that links a user, hotel and room, with a room count, price and block flag; check-in and
 * check-out are strings.
 */
namespace TermProject.Models
{
    public partial class Booking
    {
        public int Id { get; set; }
        public int UserId { get; set; }
        public int HotelId { get; set; }
        public int RoomId { get; set; }
        public int NoOfRoom { get; set; }
        public string CheckIn { get; set; }
        public string CheckOut { get; set; }
        public int Price { get; set; }
        public string Block { get; set; }
    }
}
