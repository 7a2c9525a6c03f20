/*
 * Entity for a posted message, with an optional team id and the poster's name and image.
 */
namespace termProject.Models
{
    using System;
    
    public partial class message
    {
        public int Id { get; set; }
        public Nullable<int> teamId { get; set; }
        public string message1 { get; set; }
        public string name { get; set; }
        public string img { get; set; }
    }
}
