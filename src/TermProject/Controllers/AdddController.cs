/*
 * Serves MVC pages that list, add, edit and delete factory rows and that save uploaded files under
 * ~/Files. Reads and deletion use the controller's own Database1Entities2 context. Add and edit
 * writes go to the injected IFactoryRepository, which opens a separate context for each call. The
 * add and edit POSTs redirect to view_data whether or not the model was valid.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TermProject.Models;

namespace TermProject.Controllers
{
    public class AdddController : Controller
    {
        /// <summary>
        /// Set only through the constructor, so MVC needs a resolver that can supply an
        /// implementation.
        /// </summary>
        IFactoryRepository frepo;
        /// <summary>
        /// Owned by this controller and released in Dispose.
        /// </summary>
        Database1Entities2 db = new Database1Entities2();

        public AdddController(IFactoryRepository u)
        {
            frepo = u;
        }


        public ActionResult view_data()
        {

            // Uses item_category as both value and text, giving one entry per row, so repeated
            // categories are not merged.
            ViewBag.x = new SelectList(db.factory, "item_category", "item_category");
            return View(db.factory.ToList());
           
        }

        public ActionResult add_data()
        {
            return View();
        }
        [HttpPost]
        public ActionResult add_data(factory f)
        {
            // An invalid model is dropped without saving, and the user is still redirected.
            if (ModelState.IsValid)
            {
               frepo.add_data(f);
            }
            return RedirectToAction("view_data");

        }

        [HttpPost]
        public ActionResult Save()
        {
            for (int i = 0; i < Request.Files.Count; i++)
            {

                var file = Request.Files[i];
                string name = termProject.Models.pictureName.For(file);
                // A null name from pictureName.For means that file is skipped.
                if (name != null)
                {
                    // MapPath turns the virtual folder into a physical path on the server.
                    file.SaveAs(Server.MapPath("~/Files/" + name));
                }
            }
            return View("add_data");
        }

        public ActionResult edit(int id = 0)
        {
            // A request without an id binds as 0.
            factory factory = db.factory.Find(id);
            if (factory == null)
            {
                return HttpNotFound();
            }
            return View(factory);
        }

      
        [HttpPost]
        public ActionResult edit(factory f)
        {
           if (ModelState.IsValid)
            {
                frepo.edit(f);
            }
            return RedirectToAction("view_data");
        }

        public ActionResult delete(int id = 0)
        {
            factory factory = db.factory.Find(id);
            if (factory == null)
            {
                return HttpNotFound();
            }
            return View(factory);
        }

        /// <summary>
        /// ActionName lets this POST share the delete URL, because a second delete(int) would have
        /// the same signature as the GET.
        /// </summary>
        [HttpPost, ActionName("delete")]
        public ActionResult deleteConfirmed(int id)
        {
            factory f= db.factory.Find(id);
            if (f == null)
            {
                return HttpNotFound();
            }
            db.factory.Remove(f);
            db.SaveChanges();
            return RedirectToAction("view_data");
        }

        public ActionResult AdminPage()
        {
            return View();
        }

        /// <summary>
        /// Only the controller's context is disposed here, because repository contexts close
        /// themselves.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
