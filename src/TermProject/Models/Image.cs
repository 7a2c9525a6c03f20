/*
 * Image row holding only its own id and the id of its hotel.
 */
namespace TermProject.Models
{
    public partial class Image
    {
        public int Id { get; set; }
        public int HotelId { get; set; }
    }
}
