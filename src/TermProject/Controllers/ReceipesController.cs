/*
 * Admin pages for listing, adding and deleting recipes, gated by Session["isAdmin"] with a
 * redirect to Home/Login otherwise. Adding saves every uploaded file under the images folder,
 * points the recipe at one of them and hands it to the repository. Add and delete then render
 * Index with a fresh list.
 */
using System;
using System.Web;
using System.Web.Mvc;
using TermProject.Models;


namespace TermProject.Controllers
{
    public class ReceipesController : Controller
    {
        private IReceipeRepository repo;

        public ReceipesController(ReceipeRepository obj)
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

        public ActionResult addReceipes()
        {
            if (Session["isAdmin"] != null)
            {
                return View();
            }
            return RedirectToAction("Login", "Home", new { msg = "" });
        }

        public ActionResult add(Receipe r)
        {
            if (Session["isAdmin"] != null)
            {
                // Each file is saved, but r.image is overwritten on every pass, so the last file
                // wins: uploading a.jpg then b.jpg leaves image as
                // ~/Content/themes/base/images/b.jpg. The file name is used as the client sent it,
                // and the stored path keeps the ~/ prefix.
                for (int i = 0; i < Request.Files.Count; i++)
                {

                    var x = Request.Files[i];
                    x.SaveAs(Server.MapPath("~/Content/themes/base/images/" + x.FileName));
                    r.image = "~/Content/themes/base/images/" + x.FileName;

                }

                // A false result means the repository caught an exception while saving.
                if (repo.addReceipe(r))
                {
                    ViewBag.Message = "Recepie added.";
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

        public ActionResult deleteReceipes()
        {
            if (Session["isAdmin"] != null)
            {
                return View();

            }
            return RedirectToAction("Login", "Home", new { msg = "" });
        }


        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult delete(int id)
        {
            if (Session["isAdmin"] != null)
            {
                repo.deleteReceipe(id);
                return View("Index", repo.getAll());
            }
            return RedirectToAction("Login", "Home", new { msg = "" });
        }


    }
}
