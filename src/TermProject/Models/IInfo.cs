/*
 * Declares login, user name lookup and sign up for account records.
 */
using System.Web;

namespace TermProject.Models
{
    public interface IInfo
    {
        bool Login(LoginInfo lg);
        bool CheckUserName(LoginInfo lg);
        bool SignUp(LoginInfo lg);
    }
}
