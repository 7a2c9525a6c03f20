/*
 * Plain pair of a user name and a password for a sign-in.
 */
namespace TermProject.Models
{
    public class LoginInfo
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
