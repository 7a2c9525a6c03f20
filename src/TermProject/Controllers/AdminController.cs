/*
 * Serves the manager back office. It lists users, hotels and bookings, adds and edits hotels with
 * their rooms and images, blocks or unblocks users and bookings, and manages FAQs, feedback and
 * comments. Every action except Index and Logout first checks that the session user's email equals
 * one fixed manager address, and otherwise redirects to Home/Index. Some actions work through the
 * injected hotel repository, while others open their own database context. Adding a hotel runs
 * AddPlace, then Added, then AddRoom with AddedRoom and AddImage. Editing runs UpdateHotel, then
 * HotelUpdated, then UpdateRoom with its room and image actions, each step redirecting to the next
 * with the hotel id in the path.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TermProject.Models;

namespace TermProject.Controllers
{
    public class AdminController : Controller
    {

       /// <summary>
       /// The dependency resolver supplies this hotel repository through the constructor. It is
       /// used for hotel, room, image, FAQ, feedback and comment operations.
       /// </summary>
       IHotelRepositry repo;

       public AdminController(IHotelRepositry h)
       {
           repo = h;
       }
        // GET: /Admin/

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Users()
        {
            // The null check runs first, so the cast and the Email read only happen when a user is
            // logged in. Any other user, or no user at all, is sent to the home page.
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                easyLivingDatabaseEntities db = new easyLivingDatabaseEntities();

                var users = db.Users;

                // ToList runs the query here, so the view receives rows that are already loaded
                // rather than a live query.
                return View(users.ToList());
            }
                return RedirectToAction("Index", "Home");



        }
         
        public ActionResult Places()
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                easyLivingDatabaseEntities db = new easyLivingDatabaseEntities();

                var hotels = db.Hotels;

                return View(hotels.ToList());
            }
            return RedirectToAction("Index", "Home");


        }
       

        public ActionResult Booking()
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                easyLivingDatabaseEntities db = new easyLivingDatabaseEntities();

                var bookings = db.Bookings;

                return View(bookings.ToList());
            }
            return RedirectToAction("Index", "Home");
        }

      
        public ActionResult AddPlace()
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                return View();
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult Logout()
        {

            if(Session["user"]!=null)
            {
                // Clearing this one session entry is enough to make every manager check fail
                // afterward; other session values stay.
                Session["user"] = null;
                  
            }
            return RedirectToAction("Index", "Home");
        }


        [HttpPost]
        public ActionResult Added(Hotel p)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                easyLivingDatabaseEntities e = new easyLivingDatabaseEntities();

                // The new hotel is saved through the repository, while the lookup below uses the
                // separate context created above.
                repo.AddHotel(p);

                Hotel h = new Hotel();

                // The loop walks every hotel in ascending Id order and keeps the last one, which
                // has the highest Id and is taken as the hotel just added. For Ids 3, 8 and 12 it
                // ends on 12.
                var hotels = e.Hotels.OrderBy(x => x.Id);

                foreach (var item in hotels)
                {
                    h = item;
                }

                // The id is joined onto the action name, so the redirect targets
                // Admin/AddRoom/{id} and carries the new hotel's id in the path.
                return RedirectToAction("AddRoom/" + h.Id, "Admin");
            }
            return RedirectToAction("Index", "Home");
        }


        public ActionResult AddRoom(int id)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                // The hotel id goes to the view separately from the hotel model.
                ViewBag.hotelId = id;

                return View(repo.GetHotel(id));
            }
            return RedirectToAction("Index", "Home");
        }
        public ActionResult AddedRoom(Room p)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                easyLivingDatabaseEntities e = new easyLivingDatabaseEntities();

                // The room comes straight from the bound form fields. Its HotelId also picks which
                // page to return to.
                e.Rooms.Add(p);
                e.SaveChanges();

                return RedirectToAction("AddRoom/" + p.HotelId, "Admin");
            }
            return RedirectToAction("Index", "Home");
        }

        [HttpPost]
        public ActionResult AddImage()
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                easyLivingDatabaseEntities e = new easyLivingDatabaseEntities();
                // The hotel id arrives as a plain form field. int.Parse throws if the field is
                // missing or is not a whole number.
                int hId = int.Parse(Request["HotelId"]);

                // With no uploaded files the loop is skipped and only the redirect happens.
                for (int i = 0; i < Request.Files.Count; i++)
                {
                    Image img = new Image();
                    img.HotelId = hId;
                    // Each image row is saved before its file is written, so the database assigns
                    // the Id that goes into the file name.
                    e.Images.Add(img);
                    e.SaveChanges();

                    Image imgMax = new Image();

                    // All images are scanned in Id order to reach the highest Id, which is taken
                    // as the row just saved.
                    var query = e.Images.OrderBy(x => x.Id);

                    foreach (var item in query)
                    {
                        imgMax = item;
                    }

                    HttpPostedFileBase stream = Request.Files[i];
                    // Files are named {imageId}_{hotelId}.jpg under images/hotel, whatever the
                    // uploaded file's own type. Image 42 of hotel 7 becomes 42_7.jpg.
                    stream.SaveAs(Server.MapPath("~/images/hotel/" + imgMax.Id + "_" + imgMax.HotelId + ".jpg"));
                }

                return RedirectToAction("AddRoom/" + hId, "Admin");
            }
            return RedirectToAction("Index", "Home");
        }


      [HttpPost, ValidateAntiForgeryToken]
      public ActionResult BlockUser(int id)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                easyLivingDatabaseEntities edu = new easyLivingDatabaseEntities();

                // First throws InvalidOperationException when no user has this id, so an unknown
                // id ends the request with an error rather than a redirect.
                User est = edu.Users.First(x => x.Id == id);
                // A blocked user is marked with the string "BLOCK"; UnBlockUser writes "NOT" to
                // reverse it.
                est.Bolck = "BLOCK";

                edu.SaveChanges();
                return RedirectToAction("Users", "Admin");
            }
            return RedirectToAction("Index", "Home");
            
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult UnBlockUser(int id)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                easyLivingDatabaseEntities edu = new easyLivingDatabaseEntities();

                User est = edu.Users.First(x => x.Id == id);
                est.Bolck = "NOT";

                edu.SaveChanges();
                return RedirectToAction("Users", "Admin");
            }
            return RedirectToAction("Index", "Home");
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult BlockBooking(int id)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                easyLivingDatabaseEntities edu = new easyLivingDatabaseEntities();

                Booking est = edu.Bookings.First(x => x.Id == id);
                // Bookings use the same "BLOCK" and "NOT" strings. BookingController.Mybooking
                // lists only bookings marked "NOT".
                est.Block = "BLOCK";

                edu.SaveChanges();
                return RedirectToAction("Booking", "Admin");
            }
            return RedirectToAction("Index", "Home");
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult UnBlockBooking(int id)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                easyLivingDatabaseEntities edu = new easyLivingDatabaseEntities();

                Booking est = edu.Bookings.First(x => x.Id == id);
                est.Block = "NOT";

                edu.SaveChanges();
                return RedirectToAction("Booking", "Admin");
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult UpdateHotel(int id)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                Hotel hotel = repo.GetHotel(id);
                return View(hotel);
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult HotelUpdated(Hotel h)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                // Once the hotel's own fields are saved, the manager moves on to editing its rooms
                // and images.
                repo.UpdateHotel(h);
                return RedirectToAction("UpdateRoom/" + h.Id, "Admin");
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult UpdateRoom(int id)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                return View(repo.GetHotel(id));
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult RoomUpdated(Room r)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                repo.UpdateRoom(r);
                return RedirectToAction("UpdateRoom/" + r.HotelId, "Admin");
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult DeleteRoom(int id)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                // Only the room id came in, so the hotel id for the redirect comes from the value
                // the repository's DeleteRoom returns.
                int hid = repo.DeleteRoom(id);
                return RedirectToAction("UpdateRoom/" + hid, "Admin");
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult AddedRoomUpdate(Room p)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                easyLivingDatabaseEntities e = new easyLivingDatabaseEntities();

                // This is the same insert as AddedRoom, but it returns to the edit page rather
                // than the add page.
                e.Rooms.Add(p);
                e.SaveChanges();

                return RedirectToAction("UpdateRoom/" + p.HotelId, "Admin");
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult DeleteImage(int id)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                // As with rooms, the repository returns the owning hotel id, which is used for the
                // redirect.
                int hId = repo.DeleteImage(id);
                return RedirectToAction("UpdateRoom/" + hId, "Admin");
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult AddImageUpdate()
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                easyLivingDatabaseEntities e = new easyLivingDatabaseEntities();
                int hId = int.Parse(Request["HotelId"]);

                for (int i = 0; i < Request.Files.Count; i++)
                {
                    Image img = new Image();
                    img.HotelId = hId;
                    // This follows the same upload flow as AddImage, but goes through the
                    // repository. The row is added first, and GetLastImage supplies the Id used in
                    // the file name.
                    repo.AddImage(img);

                    Image imgMax = repo.GetLastImage();

                    HttpPostedFileBase stream = Request.Files[i];
                    stream.SaveAs(Server.MapPath("~/images/hotel/" + imgMax.Id + "_" + imgMax.HotelId + ".jpg"));
                }

                return RedirectToAction("UpdateRoom/" + hId, "Admin");
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult FAQ()
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                // GetFaq without an argument supplies the full list; the overload that takes an id
                // fetches a single entry for editing.
                return View(repo.GetFaq());
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult AddFaq(FAQ f)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                // The FAQ entry is bound from the posted fields and added through the repository,
                // then the list is shown again.
                repo.AddFaq(f);
                return RedirectToAction("FAQ", "Admin");
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult DeleteFaq(int id)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                repo.DeleteFaq(id);
                return RedirectToAction("FAQ", "Admin");
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult UpdateFaq(int id)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                return View(repo.GetFaq(id));
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult FaqUpdated(FAQ f)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                repo.UpdateFaq(f);
                return RedirectToAction("FAQ", "Admin");
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult FeedBack()
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                return View(repo.GetFeedback());
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult DeleteFeedback(int id)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                repo.DeleteFeedBack(id);
                return RedirectToAction("FeedBack", "Admin");
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult Comment(int id)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                
                // The id selects which comments are listed. DeleteComment redirects back here
                // using the id the repository returns.
                return View(repo.GetComment(id));
                
            }
            return RedirectToAction("Index", "Home");
        }

        public ActionResult DeleteComment(int id)
        {
            if (Session["user"] != null && ((User)Session["user"]).Email.Equals("manager@hotels.example"))
            {
                // The repository's DeleteComment returns the id used to reopen the Comment page,
                // so the manager stays on the same list.
                int hId = repo.DeleteComment(id);
                return RedirectToAction("Comment/"+hId, "Admin");
            }
            return RedirectToAction("Index", "Home");
        }
    }
}
