/*
 * Contract for sign-up, login and checking whether a user's email is available.
 */
using System.Web;

namespace TermProject.Models
{
    public interface IHomeRepository
    {
        bool SignUpFunction(User u);
        User LoginFunction(User u);

        bool isAvailableEmail(User u);
    }
}
