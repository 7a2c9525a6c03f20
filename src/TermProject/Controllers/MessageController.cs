/*
 * Stores visitor messages posted from a contact form and lets an admin, identified by
 * Session["isAdmin"], see them all. Anyone else asking for the list is redirected to Home/Login.
 */
using System;
using System.Web;
using System.Web.Mvc;
using TermProject.Models;

namespace TermProject.Controllers
{
    public class MessageController : Controller
    {
        private IMessageRepository repo;

        public MessageController(MessageRepository obj)
        {

            repo = obj;
        }
        [HttpPost]

        [ValidateAntiForgeryToken]
        public ActionResult quickMessage(Message m)
        {

            // Validity comes from the Required attributes on Message. On success the visitor goes
            // to Home/Index, otherwise back to Home/Contact, and no validation text is carried
            // along either way.
            if (ModelState.IsValid)
            {
                repo.quickMessage(m);
                return RedirectToAction("Index", "Home", new { msg = "" });
            }
            else
            {
                return RedirectToAction("Contact", "Home", new { msg = "" });
            }
        }

        public ActionResult getAll()
        {
            if (Session["isAdmin"] != null)
            {
                return View(repo.getAll());
            }
            return RedirectToAction("Login", "Home", new { msg = "" });
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
