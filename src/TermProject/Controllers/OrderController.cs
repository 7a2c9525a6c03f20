/*
 * Lets a logged-in user place an order, stamped with the session's user id and the current server
 * time, and lets an admin list all orders. Both actions redirect to Home/Login when their session
 * flag is missing.
 */
using System;
using System.Web;
using System.Web.Mvc;
using TermProject.Models;



namespace TermProject.Controllers
{
    public class OrderController : Controller
    {
        private IOrderRepository repo;

        public OrderController(OrderRepository o)
        {

            repo = o;
        }

        public ActionResult orderPlacement(Order o)
        {
            if (Session["isUser"] != null)
            {
                // Session["UId"] must hold a boxed int, or the cast throws. The time is stored as
                // zero-padded 24-hour year-month-day text, so string order matches time order.
                o.UId = (int)Session["UId"];
                o.dateTime = String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now);

                if (repo.orderPlacement(o))
                {

                    ViewBag.OrderStatus = "Order placed";
                }
                else
                {
                    ViewBag.OrderStatus = "error in Order placement";
                }

                return View("../Home/HomePage");
            }
            return RedirectToAction("Login", "Home", new { msg = "" });
        }

        public ActionResult getAllOrders()
        {
            if (Session["isAdmin"] != null)
            {
                repo.getAll(); return View(repo.getAll());
            }
            return RedirectToAction("Login", "Home", new { msg = "" });
        }



    }
}
