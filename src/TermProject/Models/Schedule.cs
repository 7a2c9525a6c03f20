/*
 * Flight schedule row with route, seat figures and charges; AvailableSeats and Date are strings,
 * while TotalSeats and ReservedSeats are integers.
 */
namespace TermProject.Models
{
    public class Schedule
    {
        public int FlightNo { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public int TotalSeats { get; set; }
        public int ReservedSeats { get; set; }
        public string AvailableSeats { get; set; }
        public double Charges { get; set; }
        public string Date { get; set; }
    }
}
