/*
 * Serves the chocolate site's pages through MVC actions. Most actions just render their view. The
 * gallery and search read chocolates straight from an Entity Framework context, while rating
 * submissions go through the injected IRatings repository. Search reads a chocolate name, a
 * category and a numbered price band from the request and returns the matching rows as JSON to GET
 * requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TermProject.Models;

namespace TermProject.Controllers
{
    
    public class ChocolateController : Controller
    {
        /// <summary>
        /// Ratings repository supplied through the constructor; the Ratings action hands each
        /// submitted Feedback to it.
        /// </summary>
        IRatings repo;
        IChocolate crepo;
       /// <summary>
       /// A context created with each controller instance, used by the gallery and search queries
       /// directly rather than through the repositories.
       /// </summary>
       Database1Entities3 e = new Database1Entities3();

        public ChocolateController(IRatings r,IChocolate c)
        {
            repo = r;
            crepo = c;
        }


        public ActionResult Index()
        {

            return View();
        }
        public ActionResult Home()
        {

            return View();
        }
        public ActionResult ChocolateGallery()
        {
            return View(e.Chocolates.ToList());
        }

        public ActionResult Contact()
        {
            return View();
        }

        public ActionResult AboutUs()
        {
            return View();
        }

        public ActionResult Admin()
        {
            return View();
        }
       

       
        /// <summary>
        /// Model binding fills Feedback from the request fields. After saving, the browser is
        /// redirected, so a page refresh repeats the GET rather than the submission.
        /// </summary>
        public ActionResult Ratings(Feedback f )
        {
          
            repo.AddRating(f);
          


            return RedirectToAction("getpage", "Chocolate");
        }

        /// <summary>
        /// Names the Ratings view explicitly, because the action name differs from the view name.
        /// </summary>
        public ActionResult getpage()
        {

            return View("Ratings");
        }

        public ActionResult Categories()
        {
            return View();
        }

        public ActionResult KitKat()
        {

            return View();
        }

        public ActionResult DairyMilk()
        {
            return View();
        }

        public ActionResult Mars()
        {
            return View();
        }

        public ActionResult Hershey()
        {
            return View();
        }

        /// <summary>
        /// AllowGet below is needed because MVC refuses JSON responses to GET requests by default.
        /// </summary>
        [HttpGet]
        public JsonResult Search()
        {

            string sname = Request["Chocolate"];
            string cname = Request["Category"];

            string query = Request["Price"];
            // int.Parse throws when Price is absent or not an integer, so the request fails before
            // any query runs.
            int r = int.Parse(query);
            // r from 1 to 8 picks a price band: r = 1 gives 100 to 500, and from r = 2 on the band
            // is (r-1)*500+100 to r*500, so r = 3 gives 1100 to 1500. Any other r keeps 0 to 0, so
            // only a price of exactly 0 matches on price.
            int from = 0;
            int to = 0;
            if (r == 1)
            {
                 from = 100;
                 to = 500;
            }
            if (r == 2)
            {
                 from = 600;
                 to = 1000;
            }

            if (r == 3)
            {
                 from = 1100;
                 to = 1500;
            }

            if (r == 4)
            {
                 from = 1600;
                 to = 2000;
            }

            if (r == 5)
            {
                 from = 2100;
                 to = 2500;
            }

            if (r == 6)
            {
                 from = 2600;
                 to = 3000;
            }
            if (r == 7)
            {
                 from = 3100;
                 to = 3500;
            }

            if (r == 8)
            {
                 from = 3600;
                 to = 4000;
            }
            // && binds tighter than ||, so a chocolate is returned when its name matches, or its
            // price falls in the band, or its category matches; the three filters widen the result
            // rather than narrow it.
            // IndexOf, not Contains: the MySQL provider turns Contains(variable) into LIKE '%p__linq__0%'.
            List<Chocolate> c = e.Chocolates.Where(x => x.Name.IndexOf(sname) >= 0 || x.Price >= from && x.Price <= to || x.Category.IndexOf(cname) >= 0).ToList();
            return Json(c, JsonRequestBehavior.AllowGet);
        }
    }

}
