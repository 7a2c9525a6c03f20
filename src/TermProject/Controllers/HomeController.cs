/*
 * Handles the home pages, sign-in and sign-up against two user lookups: the users table of the
 * hotel context, queried directly or through repo, and the one behind hrepo. A sign-in succeeds if
 * either lookup finds the account. Only a match from hrepo fills the session keys, while a match
 * from the hotel table is stored whole under "user".
 */
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TermProject.Models;

namespace TermProject.Controllers
{
    public class HomeController : Controller
    {
        IUserRepositry repo;
        IHomeRepository hrepo;

        public HomeController(IUserRepositry u, IHomeRepository h)
        {
            repo = u;
            hrepo = h;
        }

        public ActionResult Index(string msg)
        {
            ViewBag.msg = msg;
            return View();
        }

        public ActionResult Login(string msg)
        {
            ViewBag.msg = msg;
            return View();
        }

        [HttpPost, ActionName("Login")]
        public ActionResult LoginPost(User u)
        {
            easyLivingDatabaseEntities e = new easyLivingDatabaseEntities();
            // Matches email and password exactly and skips rows whose Bolck is "BLOCK"; SignUpPost
            // sets "NOT" on new accounts.
            User user = e.Users.FirstOrDefault(x => x.Email == u.Email && x.Password == u.Password && x.Bolck != "BLOCK");
            User shopUser = hrepo.LoginFunction(u);
            if (shopUser != null)
            {
                Session["isUser"] = true;
                Session["UId"] = shopUser.UId;
                Session["firstname"] = shopUser.firstname;
                // Only the file name of the stored image path is kept in the session.
                Session["image"] = System.IO.Path.GetFileName(shopUser.image);
                if (shopUser.email.Equals("manager@hotels.example"))
                {
                    Session["isAdmin"] = true;
                }
            }
            // Order matters: a hotel match with the fixed manager email is sent to the admin area
            // before the common redirect home. With no match in either lookup, the form is shown
            // again with an error.
            if (user != null)
            {
                Session["user"] = user;
                if (user.Email.Equals("manager@hotels.example"))
                {
                    return RedirectToAction("Index", "Admin");
                }
            }
            if (user != null || shopUser != null)
            {
                return RedirectToAction("Index", "Home");
            }
            ViewBag.msg = "Wrong email or password, or the account is blocked.";
            return View();
        }

        public ActionResult SignUp()
        {
            return View();
        }

        [HttpPost, ActionName("SignUp")]
        public ActionResult SignUpPost(User u)
        {
            if (repo.isUserEmailExist(u.Email) || !hrepo.isAvailableEmail(u))
            {
                ViewBag.msg = "This email is already taken.";
                return View();
            }
            u.Bolck = "NOT";
            repo.AddUser(u);
            hrepo.SignUpFunction(u);
            return RedirectToAction("Login", "Home", new { msg = "Signed up, please sign in." });
        }

        public ActionResult Contact()
        {
            return View();
        }
    }
}
