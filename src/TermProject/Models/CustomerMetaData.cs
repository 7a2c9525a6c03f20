/*
 * Declares validation and display rules for customer fields through data annotations. Name and
 * password are required, with length caps of 45 and 20, and email is required and typed as an
 * email address.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace TermProject.Models
{
    public class CustomerMetaData
    {
        public CustomerMetaData()
        {
            // Starts Orders as an empty set, so callers can add orders without a null check.
            Orders = new HashSet<Order>();
        }
        public int CId { get; set; }
        [Required(ErrorMessage = "Please Enter some name")]
        [StringLength(45)]
        public string Name { get; set; }
        [Required(ErrorMessage = "Please enter a password")]
        [StringLength(20)]
        public string Password { get; set; }
        [Display(Name = "Email: ")]
        [Required(ErrorMessage = "Enter an email type")]
        [DataType(DataType.EmailAddress)]
        public string Email { get; set; }
        public string Contact { get; set; }
        public string Address { get; set; }

        public virtual ICollection<Order> Orders { get; set; }
    }
}
