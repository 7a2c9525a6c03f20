/*
 * Holds one seat reservation: who booked it, the seats, and the flight.
 */
using System.Web;

namespace TermProject.Models
{
    public class Reserved
    {
        public string CNIC { get; set; }
        public string UserName { get; set; }
        public string Name { get; set; }
        public string Seats { get; set; }
        public string FligthNo { get; set; }

    }
}
