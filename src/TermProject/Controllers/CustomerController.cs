/*
 * Handles customer sign-up and a name lookup over HTTP. SignUp shows the form, and CustomerSignUp
 * reads the posted fields from Request and hands them to the injected ICustomerRepository.
 * CheckCustomer instead queries the database context directly and answers with a JSON boolean.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TermProject.Models;

namespace TermProject.Controllers
{
    public class CustomerController : Controller
    {
        public ICustomerRepository obj;
        public CustomerController(ICustomerRepository o)
        {
            obj = o;
        }

        // GET: Customer
        public ActionResult SignUp()
        {
            return View();
        }

        public ActionResult CustomerSignUp()
        {
            bool signup = obj.CustomerSignUp( Request["Name"], Request["Password"], Request["Email"], Request["Contact"], Request["Address"]);

            // On success the browser is redirected to Home/Index; otherwise the SignUp view is
            // rendered again.
            if(signup == true)
                return RedirectToAction("Index","Home");
            return View("SignUp");


        }

        public JsonResult CheckCustomer()
        {
            string name = Request["Name"];

            BookStoreEntities5 entities = new BookStoreEntities5();

            List<Customer> customers = entities.Customers.ToList();

            // Loads every customer into memory and compares names with ordinal Equals, so "Ann"
            // does not match "ann".
            foreach (Customer customer in customers)
            {
                if (customer.Name.Equals(name))
                {
                    return Json(true, JsonRequestBehavior.AllowGet);
                }

            }
            return Json(false, JsonRequestBehavior.AllowGet);
        }
    }
}
