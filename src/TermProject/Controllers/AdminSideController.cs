/*
 * Admin pages over teams and match requests, each action passing work to the injected IAdminDep
 * and then either rendering the returned list or redirecting to home. Delete and update read the
 * team id from the raw request with int.Parse, so they throw when the id is missing or not a
 * number.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Data.Entity;
using termProject.Models;

namespace termProject.Controllers
{
    public class AdminSideController : Controller
    {
        private IAdminDep ad;
        public AdminSideController(IAdminDep i)
        {
            ad = i;
        }
        public ActionResult Index()
        {
            // The team list from ad.home() is discarded here, so the Index view gets no model.
            ad.home();
            return View();
        }
        public ActionResult home()
        {
            List<team> j = ad.home();
            return View(j);
        }
        public ActionResult seeMatches()
        {
            List<matchRequest> j = ad.seeMatches();
            return View(j);
        }
        public ActionResult Delete()
        {
            int i = int.Parse(Request["id"]);
            ad.Delete(i);
            return RedirectToAction("home");
        }
        public ActionResult update()
        {
            int i = int.Parse(Request["id"]);
            List<team> j = ad.update(i);
            return View(j);
        }
        [HttpGet]
        public ActionResult ViewTeam (int id)
        {
            // update returns the list of teams with this id, which holds zero or one team, and
            // ViewTeam renders that same list.
            List<team> x = ad.update(id);
            return View(x);
        }
        [HttpGet]
        public ActionResult players (int id)
        {
            List<player> j = ad.players(id);
            return View(j);
        }
        public ActionResult updateSave(team t)
        {
            ad.updateSave(t);
            return RedirectToAction("home");
        }

    }
}
