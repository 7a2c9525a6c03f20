/*
 * Puts validation attributes on the schedule fields, marking route, total seats, charges and date
 * as required but not the reserved and available seat counts.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TermProject.Models
{
    public class SchedualeMetaData
    {
        [Required]
        public int FlightNo { get; set; }
        [Required]
        public string From { get; set; }
        [Required]
        public string To { get; set; }
        [Required]
        public int TotalSeats { get; set; }
        public int  ReservedSeats { get; set; }
        /// <summary>
        /// Kept as text; the schedule update code writes the computed number as a string.
        /// </summary>
        public string AvailableSeats { get; set; }
        [Required]
        public double Charges { get; set; }
        /// <summary>
        /// This attribute applies to Date; the blank line does not detach it.
        /// </summary>
        [Required]

        public string Date { get; set; }
    }
}
