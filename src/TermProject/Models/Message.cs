/*
 * Contact message entity. The Required attributes make ModelState invalid in MessageController
 * when name, note or email is empty, and MId identifies the row.
 */
namespace TermProject.Models
{
    using System.ComponentModel.DataAnnotations;

    public partial class Message
    {
        public int MId { get; set; }

        [Required(ErrorMessage = "Required")]
        public string name { get; set; }
        [Required(ErrorMessage = "Required")]
        public string note { get; set; }

        [Required(ErrorMessage = "Required and should be email")]
        [DataType(DataType.EmailAddress)]
        public string email { get; set; }


    }
}
