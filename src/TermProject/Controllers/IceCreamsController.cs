/*
 * Admin pages for listing, adding and deleting ice creams, each action first checking
 * Session["isAdmin"] and otherwise redirecting to Home/Login with an empty msg. Adding saves up to
 * three uploaded images under the site's images folder and records their site-relative paths on
 * the entity before handing it to the repository. Add and delete both render the Index view with a
 * fresh list from the same repository.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using TermProject.Models;


namespace TermProject.Controllers
{
    public class IceCreamsController : Controller
    {
        private IIceCreamRepository repo;


        /// <summary>
        /// The repository is injected as the concrete IceCreamRepository and kept behind its
        /// interface, so every action on this controller shares that repository's context.
        /// </summary>
        public IceCreamsController(IceCreamRepository obj)
        { 
            repo = obj;
        }

        public ActionResult Index()
        {
            if (Session["isAdmin"] != null)
            {
                return View(repo.getAll());
            }
            return RedirectToAction("Login", "Home", new { msg = "" });
        }

        public ActionResult addIceCreams()
        {
            if (Session["isAdmin"] != null)
            {
                return View();
            }
            return RedirectToAction("Login", "Home", new { msg = "" });
        }

        public ActionResult add(IceCream ice)
        {
            if (Session["isAdmin"] != null)
            {
                // Files are matched by position: the first upload fills image, the second image1
                // and the third image2, and any further files are ignored. Path.GetFileName drops
                // any client-side folder, so an upload named C:\pics\mint.png is saved and stored
                // as /Content/themes/base/images/mint.png.
                if (Request.Files.Count > 0)
                {
                    var x = Request.Files[0];
                    x.SaveAs(Server.MapPath("~/Content/themes/base/images/" + Path.GetFileName(x.FileName)));
                    ice.image = "/Content/themes/base/images/" + Path.GetFileName(x.FileName);
                }


                if (Request.Files.Count > 1)
                {
                    var x = Request.Files[1];
                    x.SaveAs(Server.MapPath("~/Content/themes/base/images/" + Path.GetFileName(x.FileName)));
                    ice.image1 = "/Content/themes/base/images/" + Path.GetFileName(x.FileName);
                }

                if (Request.Files.Count > 2)
                {
                    var x = Request.Files[2];
                    x.SaveAs(Server.MapPath("~/Content/themes/base/images/" + Path.GetFileName(x.FileName)));
                    ice.image2 = "/Content/themes/base/images/" + Path.GetFileName(x.FileName);
                }

                // addIceCream returns false for any exception during the save, so the Already
                // present message appears for every failed insert.
                if (repo.addIceCream(ice))
                {
                    ViewBag.Message = "ice cream added.";
                    return View("Index", repo.getAll());
                }
                else
                {
                    ViewBag.Message = "Already present";
                    return View("Index", repo.getAll());
                }
            }
            return RedirectToAction("Login", "Home", new { msg = "" });
        }

        public ActionResult deleteIceCreams()
        {
            if (Session["isAdmin"] != null)
            {
                return View();
            }
            return RedirectToAction("Login", "Home", new { msg = "" });
        }


        /// <summary>
        /// The post must carry an anti-forgery token. The Index view is rendered directly with the
        /// refreshed list instead of redirecting to it.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult delete(int id)
        {
            if (Session["isAdmin"] != null)
            {
                repo.deleteIceCreams(id);
                return View("Index", repo.getAll());
            }
            return RedirectToAction("Login", "Home", new { msg = "" });
        }

    }
}
