/*
 * One entity class carries two account shapes. Id, Name, Email, Password and Bolck are what the
 * hotel login query and UserRepositry use. UId, firstname, email and image are what the sign-in
 * reads from the user that hrepo returns.
 */
namespace TermProject.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class User
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Cnic { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Sign-up sets "NOT"; sign-in skips accounts whose value is "BLOCK".
        /// </summary>
        public string Bolck { get; set; }

        public int UId { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }
        public string email { get; set; }
        public string password { get; set; }
        public string image { get; set; }
        public string contactnumber1 { get; set; }
        public string contactnumber2 { get; set; }
        public string address { get; set; }
    
        public virtual ICollection<Booking> Bookings { get; set; }
        public virtual ICollection<Comment> Comments { get; set; }
        public virtual ICollection<Rating> Ratings { get; set; }
    }
}
