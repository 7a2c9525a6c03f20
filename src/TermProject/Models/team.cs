/*
 * Entity for a team account: name, city, stadium, image, banner and video references, plus email
 * and password fields.
 */
namespace termProject.Models
{
    public partial class team
    {
        public int Id { get; set; }
        public string name { get; set; }
        public string city { get; set; }
        public string stadium { get; set; }
        public string imgsrc { get; set; }
        public string banner { get; set; }
        public string video { get; set; }
        public string email { get; set; }
        public string password { get; set; }
    }
}
