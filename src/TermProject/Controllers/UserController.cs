/*
 * Customer pages, each gated by Session["isUser"] and otherwise redirecting to Home/Login:
 * filtering ice creams by brand, browsing flavours and desserts, viewing and editing the profile,
 * and logging out. The signed-in user's id is read from Session["UId"] as an int. Profile edits
 * combine form fields, an optional uploaded picture and the session's stored image name before the
 * repository writes them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using TermProject.Models;


namespace TermProject.Controllers
{
    public class UserController : Controller
    {
        private IUserRepsitory repo;
        public UserController(UserRepository obj)
        {

            repo = obj;
        }

        [HttpPost]
        public ActionResult getByBrand()
        {
            if (Session["isUser"] != null)
            {
                // The brand is read from the request collection by key rather than bound as a
                // parameter, and is passed on unchanged, possibly null.
                var brand = Request["brand"];
                return View(repo.getByBrand(brand));
            }
            return RedirectToAction("Login", "Home", new { msg = "" });
        }
        public ActionResult Index()
        {
            if (Session["isUser"] != null)
            {
                return View();

            }
            return RedirectToAction("Login", "Home", new { msg = "" });

        }
        public ActionResult Flavours()
        {
            if (Session["isUser"] != null)
            {
                List<IceCream> iceCreams = repo.getAllIceCreams();
                ViewBag.iceCreams = iceCreams;
                // The view gets an empty User as its model, also shared through ViewBag.User,
                // alongside the full ice-cream list in ViewBag.iceCreams.
                User o = new User();
                o.firstname = "";
                o.lastname = "";
                ViewBag.User = o;
                return View(o);
            }
            return RedirectToAction("Login", "Home", new { msg = "" });
        }
        public ActionResult Deserts()
        {

            if (Session["isUser"] != null)
            {

                return View(repo.getAllReceipes());
            }
            return RedirectToAction("Login", "Home", new { msg = "" });
        }
        public ActionResult Logout()
        {
            if (Session["isUser"] != null)
            {
                Session["isUser"] = null;
                // Clear removes every session key, including UId and isAdmin, so any later gated
                // action falls back to the login redirect.
                Session.Clear();
                return RedirectToAction("Login", "Home", new { msg = "" });
            }
            return RedirectToAction("Login", "Home", new { msg = "" });
        }

        public ActionResult updateProfile()
        {
            if (Session["isUser"] != null)
            {
                int UId = (int)Session["UId"];
                return View(repo.getUser(UId));

            }
            return RedirectToAction("Login", "Home", new { msg = "" });

        }

        public ActionResult updateInfo(User u)
        {
            if (Session["isUser"] != null)
            {
                u.UId = (int)Session["UId"];
                // A non-null image from the form means a new picture was chosen, so every uploaded
                // file is saved under /images/ and the last one's path is kept. Otherwise the path
                // is rebuilt from the file name held in Session["image"].
                if (u.image != null)
                {
                    for (int i = 0; i < Request.Files.Count; i++)
                    {
                        var x = Request.Files[i];
                        x.SaveAs(Server.MapPath("/images/" + Path.GetFileName(x.FileName)));
                        u.image = "/images/" + Path.GetFileName(x.FileName);
                    }
                }
                else
                {
                    u.image = "/images/"+Session["image"];
                }

                // Success renders viewProfile with no model, and failure re-renders updateProfile.
                if (repo.edit(u))
                {
                    return View("viewProfile");
                }
                return View("updateProfile");
            }
            return RedirectToAction("Login", "Home", new { msg = "" });

        }
        public ActionResult viewProfile()
        {
            if (Session["isUser"] != null)
            {
                // Without a firstname in session, the home index view is shown instead of the
                // profile.
                if (Session["firstname"] != null)
                {
                    int UId = (int)(Session["UId"]);
                    return View(repo.getUser(UId));
                }
                return View("../Home/Index");
            }
            return RedirectToAction("Login", "Home", new { msg = "" });
        }
 
    }
}
