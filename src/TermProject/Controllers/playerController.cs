/*
 * Adds players to the signed-in team and lists the players of the viewed team, or of the signed-in
 * team when no team is viewed. The picture is saved under /content/images with the name from
 * pictureName.For before the player row is added, and a null name sends the user back to the add
 * form.
 */
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Data.Entity;
using termProject.Models;

namespace termProject.Controllers
{
    public class playerController : Controller
    {
        private IplayerDep da;
        public playerController(IplayerDep i)
        {
            da = i;
        }
        public ActionResult addPlayersaver(player pl, HttpPostedFileBase file)
        {
            string fileName = pictureName.For(file);
            if (fileName == null)
            {
                return RedirectToAction("addPlayer");
            }
            pl.img = fileName;
            file.SaveAs(Server.MapPath("~/content/images/"+fileName));
           // The new player always joins the signed-in team from Session id, never the viewed
           // team.
           pl.TeamId = (int)Session["id"];
            da.addPlayersaver(pl);
            return RedirectToAction("Players");
        }
        public ActionResult Players()
        {
            List<player> p = new List<player>();
            int id;
          if(Session["Vid"] != null)
          {
              id = (int)Session["Vid"];
              p = da.Players(id);
          }else
          {
              id = (int)Session["id"];
              p = da.Players(id);
          }
            return View(p);
        }
        public ActionResult addPlayer()
        {
            return View();
        }
    }
}
