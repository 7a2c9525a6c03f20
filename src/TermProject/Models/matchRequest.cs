/*
 * Entity for a match request between two teams, with date, time and venue kept as strings, a
 * nullable status, and navigation properties to both teams.
 */
namespace termProject.Models
{
    using System;
    
    public partial class matchRequest
    {
        public int Id { get; set; }
        public Nullable<int> SteamId { get; set; }
        public Nullable<int> RteamId { get; set; }
        public string date { get; set; }
        public string time { get; set; }
        public string venu { get; set; }
        /// <summary>
        /// requestDep treats 0 as pending and sets 1 when the request is accepted.
        /// </summary>
        public Nullable<int> status { get; set; }
        public string message { get; set; }
        /// <summary>
        /// The sending team's name and image are stored on the request row itself.
        /// </summary>
        public string SteamName { get; set; }
        public string SteamSrc { get; set; }
    
        public virtual team team { get; set; }
        public virtual team team1 { get; set; }
    }
}
