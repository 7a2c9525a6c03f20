/*
 * Declares booking and cancelling a seat for a reservation record.
 */
using System.Web;

namespace TermProject.Models
{
    public interface IBooking
    {
        bool BookingSeat(Reserved r);
        bool CancelSeat(Reserved r);
    }
}
