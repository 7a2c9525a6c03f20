/*
 * Plain data holder for an admin account: id, name and password.
 */
namespace TermProject.Models
{
    public class Admin
    {
        public int Id { get; set; }
        public string AdminName { get; set; }
        public string Password { get; set; }
    }
}
