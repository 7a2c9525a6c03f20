/*
 * Handles room booking for logged-in users and sends anyone without a session user to Home/Login.
 * Index lists a hotel's rooms, Booked reserves rooms and prices the stay, Mybooking lists the
 * user's unblocked bookings, and DeleteBooking cancels one booking and returns its rooms. Room
 * availability is the shared count: Booked lowers it and DeleteBooking raises it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TermProject.Models;

namespace TermProject.Controllers
{
    public class BookingController : Controller
    {
        //
        // GET: /Booking/

        public ActionResult Index(int id)
        {
            if(Session["user"]!=null)
            {
                easyLivingDatabaseEntities e = new easyLivingDatabaseEntities();
                ViewBag.id = id;
                var roomQ = from q in e.Rooms where q.HotelId== id select q;

                return View(roomQ.ToList());
            }
            return RedirectToAction("Login", "Home");
        }

        public ActionResult Booked(Booking b)
        {
            if (Session["user"] != null)
            {
                easyLivingDatabaseEntities e = new easyLivingDatabaseEntities();
                // A booking is made only when the requested number of rooms does not exceed the
                // room's Available count. Otherwise the user goes back to the hotel's room list.
                if (b.NoOfRoom <= (e.Rooms.FirstOrDefault(x => x.Id == b.RoomId).Available))
                {
                    Room r = e.Rooms.FirstOrDefault(x => x.Id == b.RoomId);
                    r.Available = r.Available - b.NoOfRoom;

                    // Marking the room as modified lets the availability change save together with
                    // the new booking in one SaveChanges call.
                    e.Entry(r).State = System.Data.Entity.EntityState.Modified;



                    DateTime fDate = Convert.ToDateTime(b.CheckIn);
                    DateTime cDate = Convert.ToDateTime(b.CheckOut);

                    TimeSpan t = cDate - fDate;
                    // The price is whole days times the room's Price. A stay three days apart at
                    // 100 gives 300, and TimeSpan.Days drops any partial day.
                    b.Price = t.Days * r.Price;

                    e.Bookings.Add(b);

                    e.SaveChanges();
                    return View();
                }
                return RedirectToAction("Index/" + b.HotelId, "Booking");
            }
            return RedirectToAction("Login", "Home");
        }

        public ActionResult Mybooking(int id)
        {
            if (Session["user"] != null)
            {
                easyLivingDatabaseEntities e = new easyLivingDatabaseEntities();
                int userId = ((User)Session["user"]).Id;

                // Only the session user's own bookings with Block equal to "NOT" are shown, so
                // bookings the manager has blocked drop out of the list.
                var bookingQ = from q in e.Bookings where q.UserId == userId && q.Block.Equals("NOT") select q;

                return View(bookingQ);
            }
            return RedirectToAction("Login", "Home");
        }

        public ActionResult DeleteBooking(Booking b)
        {
            if (Session["user"] != null)
            {
                easyLivingDatabaseEntities e = new easyLivingDatabaseEntities();
                User user = (User)Session["user"];
                int userId = user.Id;

                // The match uses both the booking id and the session user id, so a user can cancel
                // only their own bookings. An unknown id changes nothing.
                Booking bookingQ =  e.Bookings.FirstOrDefault(x => x.Id == b.Id && x.UserId == userId);
                if (bookingQ != null)
                {
                    Room r = e.Rooms.FirstOrDefault(x => x.Id == bookingQ.RoomId);
                    // The rooms are returned to availability and saved before the booking is
                    // removed in a second save.
                    r.Available = r.Available + bookingQ.NoOfRoom;
                    e.Entry(r).State = System.Data.Entity.EntityState.Modified;
                    e.SaveChanges();

                    e.Bookings.Remove(bookingQ);

                    e.SaveChanges();
                }

                return RedirectToAction("Mybooking/" + user.Id, "Booking");
            }
            return RedirectToAction("Login", "Home");
        }
    }
}
