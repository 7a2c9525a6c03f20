/*
 * A hotel's room type with an integer price and an Available value, linked by HotelId.
 */
namespace TermProject.Models
{
    public partial class Room
    {
        public int Id { get; set; }
        public int HotelId { get; set; }
        public string Type { get; set; }
        public int Price { get; set; }
        public int Available { get; set; }
    }
}
