/*
 * Team wall and search: cover shows the messages of the viewed team, seacrhQuery switches the
 * viewed team by id, and searchCover switches back to the signed-in team. postMessage and wallPost
 * add messages under the signed-in player's or team's name. Session id is the signed-in team and
 * Vid the viewed one, and when Vid is null the signed-in team is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.Entity;
using termProject.Models;

namespace termProject.Controllers
{
    public class mainController : Controller
    {
        private ImainInjection da;
        public mainController(ImainInjection i)
        {
            da = i;
        }
        public ActionResult Search()
        {
            string key = Request["search"];
            IQueryable<team> teams = da.Search(key);
            return View(teams);
        }
        public ActionResult cover()
        {
            int id;
            if (Session["id"] == null)
            {
                return RedirectToAction("Index", "login");
            }
            if (Session["Vid"] == null)
            {
                id = (int)Session["id"];
            }
            else
            {
                id = (int)Session["Vid"];
            }
            // Both queries use the viewed team's id. Session request is set only when at least one
            // pending request exists, so a count stored earlier stays when none remain.
            List<message> m = da.getMessage(id);
            List<matchRequest> rt = da.getMatchRequest(id);
            if (rt.Any())
            {
                Session["request"] = rt.Count();
            }
            return View(m);
        }
        public ActionResult searchCover ()
        {
            Session["Vname"] = Session["name"];
            Session["Vimg"] = Session["img"];
            // Clearing Vid makes cover fall back to Session id.
            Session["Vid"] = null;
            return RedirectToAction("cover");
        }
        public ActionResult seacrhQuery (int id)
        {
            // Vid is set even when no team has this id; Vname and Vimg then keep their previous
            // values.
            Session["Vid"] = id;
            List<team> teams = da.seacrhQuery(id);
            if (teams.Any())
            {
                Session["Vname"] = teams.First().name;
                Session["Vimg"] = "/content/files/" + teams.First().imgsrc;
                Session["searchTeam"] = true;
            }
            return RedirectToAction("cover");
        }
        [HttpGet]
        public JsonResult checkEmail ()
        {
            string email = Request["email"];
            // Search also matches any team whose name contains the text, so 1 can come back for
            // text that is no team's email.
            IQueryable<team> teams = da.Search(email);
            if (teams.Any())
            {
                return Json(1,JsonRequestBehavior.AllowGet);
            }
            return Json(0, JsonRequestBehavior.AllowGet);
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult postMessage ()
        {
            message m = new message();
            m.message1 = Request["message"];
            m.teamId = int.Parse(Request["teamId"]);
            // A signed-in player posts under the player's name and picture, otherwise the team's
            // are used. In that case Session name and img must be set, or ToString throws.
            if (Session["playername"] != null)
            {
                m.name = Session["playername"].ToString();
            }
            else
            {
                m.name = Session["name"].ToString();
            }
            if (Session["playerimg"] != null)
            {
                m.img = Session["playerimg"].ToString();
            }
            else
            {
                m.img = Session["img"].ToString();
            }
            da.savePost(m);
            return Json(m, JsonRequestBehavior.AllowGet);
        }
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult wallPost(message m)
        {
            if (Session["playername"] != null)
            {
                m.name = Session["playername"].ToString();
            }
            else
            {
                m.name = Session["name"].ToString();
            }
            if (Session["playerimg"] != null)
            {
                m.img = Session["playerimg"].ToString();
            }
            else
            {
                m.img = Session["img"].ToString();
            }
            da.savePost(m);
            return RedirectToAction("cover");
        }
        public ActionResult Requests()
        {
            return View();
        }
    }
}
