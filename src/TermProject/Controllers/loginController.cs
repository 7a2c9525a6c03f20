/*
 * Signs in a team or one of its players, or registers a new team with a picture, and on success
 * fills the session keys the other controllers read. The keys are id, name and img for the
 * signed-in team; Vid, Vname and Vimg for the viewed team, which is set to that same team here;
 * and playername and playerimg, which only a player login sets. Success always ends at main/cover,
 * and failure goes to home.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Data.Entity;
using termProject.Models;

namespace termProject.Controllers
{
    public class loginController : Controller
    {
        private IloginInter da;
        public loginController(IloginInter i)
        {
            da = i;
        }
        public ActionResult Index()
        {
            return View();
        }

        [HttpPost]
        public ActionResult login(team t)
        {
          
          // A team match wins: players are checked only when no team has this email and password.
          List<team> teams = da.loginTeam(t);
          if (teams.Any())
          {
            Session["email"] = teams.First().email;
            Session["id"] = teams.First().Id;
            Session["name"] = teams.First().name;
            Session["img"] = "/content/files/"+teams.First().imgsrc;
            // Cleared so that, after an earlier player login in the same session, messages are
            // posted under the team's name and image, not the player's.
            Session["playername"] = null;
            Session["playerimg"] = null;
            Session["Vname"] = teams.First().name;
            Session["Vimg"] = "/content/files/" + teams.First().imgsrc;
            Session["Vid"] = teams.First().Id;
            return RedirectToAction("cover","main");
          }
          List<player> players = da.loginPlayer(t.email,t.password);
          if (players.Any())
          {
            // A matching player without a TeamId makes .Value throw. Otherwise the session is
            // built from the player's team, so the player acts as that team.
            int id = players.First().TeamId.Value;
            List<team> teamdata = da.getTeam(id);
                if (teamdata.Any())
                {
                Session["email"] = teamdata.First().email;
                Session["id"] = teamdata.First().Id;
                Session["Vid"] = teamdata.First().Id;
                  Session["name"] = teamdata.First().name;
                  Session["img"] = "/content/files/" + teamdata.First().imgsrc;
                  Session["Vname"] = teamdata.First().name;
                  Session["Vimg"] = "/content/files/" + teamdata.First().imgsrc;
                  Session["playername"] = players.First().name;
                  Session["playerimg"] = "/content/images/" + players.First().img;
                    return RedirectToAction("cover","main");
                }
          }
          return RedirectToAction("home");
        }
           [HttpPost]
        public ActionResult saveLoginData (team team, HttpPostedFileBase file)
        {
          
          // A null name from pictureName.For stops registration before any file or row is saved.
          string fileName = pictureName.For(file);
          if (fileName == null)
          {
            return RedirectToAction("home");
          }
          team.imgsrc = fileName;
          file.SaveAs(Server.MapPath("~/content/files/"+fileName));
          team t = da.saveLoginData(team);
          Session["email"] = team.email;
          Session["name"] = team.name;
          Session["img"] = fileName;
          // Overwrites the bare file name stored on the line above, so img holds the web path, the
          // same form that login stores.
          Session["img"] = "/content/files/" + fileName;
          Session["Vname"] = team.name;
          Session["Vimg"] = "/content/files/" + fileName;
          Session["id"] = t.Id;
            Session["Vid"] = t.Id;
          return RedirectToAction("cover","main");
        }
        public ActionResult home()
        {
            return View();
        }
    }
}
