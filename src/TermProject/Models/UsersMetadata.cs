/*
 * Describes a user record with data-annotation rules: model validation rejects a missing name,
 * address, phone, email, CNIC or password, all with the same message.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TermProject.Models
{
    public class UsersMetadata
    {
        public int Id { get; set; }
        /// <summary>
        /// DisplayName makes labels and messages for Name read User Name.
        /// </summary>
        [Required(ErrorMessage = "this field is required"), DisplayName("User Name")]
        public string Name { get; set; }
        [Required(ErrorMessage = "this field is required")]
        public string Address { get; set; }
        [Required(ErrorMessage = "this field is required")]
        public string Phone { get; set; }
        [Required(ErrorMessage = "this field is required")]
        public string Email { get; set; }
        [Required(ErrorMessage = "this field is required")]
        public string Cnic { get; set; }
        [Required(ErrorMessage = "this field is required")]
        public string Password { get; set; }
        /// <summary>
        /// Carries no validation attribute, so it may stay null.
        /// </summary>
        public string Bolck { get; set; }
        /// <summary>
        /// Related bookings, comments and ratings belonging to this user.
        /// </summary>
        public virtual ICollection<Booking> Bookings { get; set; }
        public virtual ICollection<Comment> Comments { get; set; }
        public virtual ICollection<Rating> Ratings { get; set; }
    }
}
