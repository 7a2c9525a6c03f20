/*
 * Entity for a player, with profile fields, an optional team id and login credentials.
 */
namespace termProject.Models
{
    using System;
    
    public partial class player
    {
        public int Id { get; set; }
        public string name { get; set; }
        public string age { get; set; }
        public string position { get; set; }
        public string img { get; set; }
        public Nullable<int> TeamId { get; set; }
        public string email { get; set; }
        /// <summary>
        /// Holds a hash rather than the entered text when the player is added through
        /// playerDep.addPlayersaver.
        /// </summary>
        public string password { get; set; }
    }
}
