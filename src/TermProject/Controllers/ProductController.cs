/*
 * Runs the admin product pages. Admin checks a name and password against the Admins table and, on
 * a match, stores the name in session. Add, list and edit work goes through the injected
 * repository, while this controller's own context is used only for that admin lookup and is
 * disposed with the controller. UpdateConform, DeleteItem and Save first check the "admin" session
 * entry and show the admin login view when it is missing. Save stores the uploaded image under
 * ~/images and builds the product from raw request fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TermProject.Models;

namespace TermProject.Controllers
{
    public class ProductController : Controller
    {
        IProductRepository repo;
        Database1Entities db = new Database1Entities();
        public  ProductController(IProductRepository i)
        {
            repo = i;
        }
        public ActionResult Admin(Admin a)
        {
            // Both name and password must match a row exactly; with no match ad stays null and the
            // login view is shown again.
            Admin ad = db.Admins.FirstOrDefault(x => x.AdminName.Equals(a.AdminName) && x.Password.Equals(a.Password));
            if(ad!=null)
            {
                // UpdateConform, DeleteItem and Save check this session entry before changing any
                // data.
                Session["admin"] = ad.AdminName;
                return View("~/views/Product/admin.cshtml");
            }
            
            return View("~/views/Home/adminLogin.cshtml");
        }
        public ActionResult Add()
        {
            return View();
        }
        public ActionResult Delete()
        {
            return View(repo.GetAllProducts());
        }
        public ActionResult Update()
        {
            return View(repo.GetAllProducts());
        }
        public ActionResult Display()
        {
            return View();
        }
        public ActionResult UpdateItem(int id)
        {
            return View(repo.GetProduct(id));
        }
        public ActionResult UpdateConform(Products product)
        {
            if (Session["admin"] == null)
            {
                return View("~/views/Home/adminLogin.cshtml");
            }
            repo.UpdateItem(product);
            // Redirecting makes the update list reload the products from the repository.
            return RedirectToAction("update");
        }
        public ActionResult DeleteItem(int id)
        {
            if (Session["admin"] == null)
            {
                return View("~/views/Home/adminLogin.cshtml");
            }
            repo.DeleteItem(id);
            return RedirectToAction("delete");
        }
        [HttpPost]
        public ViewResult Save(HttpPostedFileBase file)
        {
            if (Session["admin"] == null)
            {
                return View("~/views/Home/adminLogin.cshtml");
            }
            // Without an uploaded file nothing is written and the add form is simply shown again.
            if (ModelState.IsValid && file!=null)
            {
                
                    // GetFileName keeps only the name part of the client-supplied path, and that
                    // name is used both on disk and in the product.
                    var fileName = Path.GetFileName(file.FileName);
                    var path = Server.MapPath("~/images/" + fileName);
                    file.SaveAs(path);
                    var Name = Request["Name"];
                    var Code = Request["Code"];
                    // int.Parse throws on a missing or non-numeric Price or Cid, and by then the
                    // image file has already been saved.
                    var Price = int.Parse(Request["Price"]);
                    var Cid = int.Parse(Request["Cid"]);
                    var Des = Request["Description"];

                    Products p = new Products();
                    p.Name = Name;
                    p.Price = Price;
                    p.Code = Code;
                    p.Cid = Cid;
                    p.Description = Des;
                    // Only the file name is stored; pages locate the image relative to ~/images.
                    p.Image = fileName;
                   
                    repo.Save(p);
                
            }
            return View("~/views/Product/add.cshtml");
            
        }

        /// <summary>
        /// Only the controller's own context is disposed here, not the repository's.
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
