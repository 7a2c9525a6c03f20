/*
 * Creates, lists and accepts match requests between teams, using the session's signed-in team id
 * and viewed team id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.Entity;
using termProject.Models;

namespace termProject.Controllers
{
    public class requestController : Controller
    {
        private IrequestDep da;
        public requestController(IrequestDep r)
        {
            da = r;
        }
        public ActionResult sendRequest()
        {
            return View();
        }
        public ActionResult setDate (matchRequest m)
        {
            m.SteamId = (int)Session["id"];
            // With no viewed team the receiver equals the sender, and the check below then skips
            // saving, so a team cannot send a request to itself.
            m.RteamId = (int?)Session["Vid"] ?? (int)Session["id"];
            if (m.SteamId != m.RteamId)
            {
                m.SteamName = Session["name"].ToString();
                m.SteamSrc = Session["img"].ToString();
                // Status 0 marks a request as pending; getMatchRequest in main counts only status
                // 0 requests for the receiving team.
                m.status = 0;
                da.setDate(m);
            }
            return RedirectToAction("searchCover","main");
        }
        public ActionResult matchRequest()
        {
            int id = (int)Session["id"];
            List<matchRequest> ms = da.matchRequest(id);
            if (ms.Any())
            {
                // Clears the count that cover stored in Session request.
                Session["request"] = null;
            }
            return View(ms);
        }
        public ActionResult AcceptRequest (int id)
        {
            ViewBag.id = id;
            // The request is accepted only when its id is among the requests da.matchRequest
            // returns for the signed-in team. In every other case the action just redirects.
            if (Session["id"] != null && da.matchRequest((int)Session["id"]).Any(x => x.Id == id))
            {
                da.AcceptRequest(id);
            }
            return RedirectToAction("Cover","main");
        }
    }
}
