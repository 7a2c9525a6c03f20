/*
 * Exercises the hotel site end to end over HTTP, with a few checks read straight from the database
 * or made through the repository class. Each test instance gets a fresh manager session in m.
 * Tests that need a guest call Guest() first, which fills g, e and u for the later helpers.
 * Hotel() creates a hotel with a single room, and Room() and Book() build on that room. The tests
 * check the results in two ways: the page text the site returns, and rows read back through a new
 * database context.
 */
using System.Linq;
using System.Net.Http;
using TermProject.Models;
using Xunit;

namespace TermProject.Tests
{
    public class HotelTests
    {
        /// <summary>
        /// Each call builds a new context, so a query sees the rows as the site last saved them and
        /// not entities cached by an earlier read.
        /// </summary>
        static easyLivingDatabaseEntities Db() => new easyLivingDatabaseEntities();

        /// <summary>
        /// The default password is the one Guest() signs up with, so SignIn(e) logs the current
        /// guest in again.
        /// </summary>
        static HttpClient SignIn(string e, string pw = "pw") => Site.SignIn(e, pw);

        /// <summary>
        /// xUnit builds a new instance for every test, so each test signs the manager in on its own
        /// client; g stays null until Guest() runs.
        /// </summary>
        HttpClient m = SignIn("manager@hotels.example", "manager123"), g; // the manager, this test's guest
        /// <summary>
        /// e and u are the guest's email and user id, set by Guest(); Book posts u, so it needs
        /// Guest() to have run first.
        /// </summary>
        string e;
        int u;

        void Guest()
        {
            // The unique email lets every run sign up a new account without hitting the
            // taken-email check.
            string x = e = Site.Unique("g") + "@x.example";
            Site.Visitor().Post("/Home/SignUp", "Name", "G", "Email", x, "Password", "pw");
            // The id is read back by email because the sign-up response does not carry it.
            u = Db().Users.First(y => y.Email == x).Id;
            g = SignIn(x);
        }

        // A new hotel with one room, 5 available at 100 a night; returns the hotel id.
        int Hotel()
        {
            // The first response line is the status and the final path, and the last path segment
            // is taken as the new hotel id; a line ending in /42 yields 42.
            int h = int.Parse(m.Post("/Admin/Added", "Name", "H", "Rate", 4).Split('\n')[0].Split('/').Last());
            // Every test that books relies on this room's count of 5 and price of 100.
            m.Post("/Admin/AddedRoom", "HotelId", h, "Type", "Double", "Price", 100, "Available", 5);
            return h;
        }

        /// <summary>
        /// Hotel() adds one room, so the first room of the hotel is that room until a test adds
        /// another.
        /// </summary>
        static Room Room(int h) => Db().Rooms.First(r => r.HotelId == h);

        /// <summary>
        /// Books n rooms for a three-night stay in the guest's session; a different check-in string
        /// can be passed in.
        /// </summary>
        string Book(int h, int n, string a = "2030-01-01") => g.Post("/Booking/Booked", "RoomId", Room(h).Id, "HotelId", h, "UserId", u,
            "Block", "NOT", "NoOfRoom", n, "CheckIn", a, "CheckOut", "2030-01-04");

        /// <summary>
        /// Loads the page first to scrape its anti-forgery token, then posts the action with that
        /// token on the same manager session.
        /// </summary>
        string Admin(string a, string page) => m.Post("/Admin/" + a, "__RequestVerificationToken", m.Token("/Admin/" + page));

        [Fact]
        public void SignUpSignInAndOnlyManagerOnAdminPages()
        {
            Guest();
            // A second sign-up with the same email must be refused.
            Assert.Contains("taken", Site.Visitor().Post("/Home/SignUp", "Email", e, "Password", "pw"));
            Assert.Contains("Wrong", Site.Visitor().Post("/Home/Login", "Email", e, "Password", "x"));
            // Both a signed-in guest and an anonymous visitor are redirected to the home page, and
            // Page reports that final path.
            foreach (var v in new[] { SignIn(e), Site.Visitor() })
                Assert.StartsWith("OK /Home/Index", v.Page("/Admin/Places"));
            Assert.Contains("/Admin/FeedBack", m.Page("/Admin/Index"));
            m.Page("/Admin/Logout");
            // After logout the manager client is redirected like any visitor.
            Assert.StartsWith("OK /Home/Index", m.Page("/Admin/Users"));
        }

        [Fact]
        public void BlockedUserCannotSignInUntilUnblocked()
        {
            Guest();
            // A plain GET without a token; the next line shows the guest can still sign in, so
            // this request does not block.
            m.Page("/Admin/BlockUser/" + u);
            Assert.StartsWith("OK /Booking/Index/1", SignIn(e).Page("/Booking/Index/1"));
            // The POST with a token blocks the user, and the list then offers the unblock link.
            Assert.Contains("UnBlockUser/" + u, Admin("BlockUser/" + u, "Users"));
            Assert.StartsWith("OK /Home/Login", SignIn(e).Page("/Booking/Index/1"));
            Admin("UnBlockUser/" + u, "Users");
            Assert.StartsWith("OK /Booking/Index/1", SignIn(e).Page("/Booking/Index/1"));
        }

        [Fact]
        public void AddHotelRoomAndPicture()
        {
            int h = Hotel();
            string p = m.Post("/Admin/AddImage", "HotelId", h, "file", new byte[] { 1 });
            // The image URL is built from the image id and the hotel id, joined by an underscore.
            string src = "/images/hotel/" + Db().Images.First(i => i.HotelId == h).Id + "_" + h + ".jpg";
            Assert.Contains("Double: 100", p);
            Assert.Contains(src, p);
            Assert.StartsWith("OK", m.Page(src));
        }

        [Fact]
        public void EditHotelRoomsAndPictures()
        {
            // r is captured before another room is added, so it stays the original room's id.
            int h = Hotel(), r = Room(h).Id;
            Assert.Contains("/Admin/UpdateHotel/" + h, m.Page("/Admin/Places"));
            Assert.Contains("HotelUpdated", m.Page("/Admin/UpdateHotel/" + h));
            Assert.Contains("Inn", m.Post("/Admin/HotelUpdated", "Id", h, "Name", "Inn"));
            Assert.Contains("Suite", m.Post("/Admin/RoomUpdated", "Id", r, "HotelId", h, "Type", "Suite"));
            Assert.Contains("Twin", m.Post("/Admin/AddedRoomUpdate", "HotelId", h, "Type", "Twin"));
            // Deleting the room must drop its type from the returned page.
            Assert.DoesNotContain("Suite", m.Page("/Admin/DeleteRoom/" + r));
            m.Post("/Admin/AddImageUpdate", "HotelId", h, "file", new byte[] { 1 });
            int i = Db().Images.First(x => x.HotelId == h).Id;
            Assert.DoesNotContain("DeleteImage/" + i, m.Page("/Admin/DeleteImage/" + i));
        }

        [Fact]
        public void FaqAddEditDelete()
        {
            string q = Site.Unique("q");
            Assert.Contains(q, m.Post("/Admin/AddFaq", "Question", q, "Answer", "a"));
            int id = Db().FAQs.First(f => f.Question == q).Id;
            Assert.Contains(q, m.Page("/Admin/UpdateFaq/" + id));
            // Contains also matches the old question, so this line only shows the edited text is
            // present.
            Assert.Contains(q + "2", m.Post("/Admin/FaqUpdated", "Id", id, "Question", q + "2"));
            // After the delete neither q nor the edited q2 may appear.
            Assert.DoesNotContain(q, m.Page("/Admin/DeleteFaq/" + id));
        }

        [Fact]
        public void FeedbackAndCommentsListedAndDeleted()
        {
            var db = Db();
            var f = db.FeedBacks.Add(new FeedBack { Message = Site.Unique("f") });
            // The comment is attached to hotel 1, so that hotel must exist.
            var c = db.Comments.Add(new Comment { HotelId = 1, Text = Site.Unique("c") });
            // SaveChanges fills in the generated ids used in the delete URLs below.
            db.SaveChanges();
            Assert.Contains(f.Message, m.Page("/Admin/FeedBack"));
            Assert.DoesNotContain(f.Message, m.Page("/Admin/DeleteFeedback/" + f.Id));
            Assert.Contains(c.Text, m.Page("/Admin/Comment/1"));
            Assert.DoesNotContain(c.Text, m.Page("/Admin/DeleteComment/" + c.Id));
        }

        [Fact]
        public void GuestBooksNoMoreRoomsThanAvailableSeesAndCancels()
        {
            Guest();
            int h = Hotel();
            Assert.StartsWith("OK /Home/Login", Site.Visitor().Page("/Booking/Index/" + h));
            // Six rooms is more than the five available, so the guest is sent back to the booking
            // page instead of being booked.
            Assert.StartsWith("OK /Booking/Index/", Book(h, 6));
            Book(h, 1, "x");
            // Neither the over-sized booking nor the one with an unparseable date may take rooms.
            Assert.Equal(5, Room(h).Available);
            Assert.StartsWith("OK /Booking/Booked", Book(h, 5));
            Assert.Equal(0, Room(h).Available);
            // The listing shows 300, which is the nightly price of 100 times three nights.
            Assert.Contains(", 300 ", g.Page("/Booking/Mybooking/" + u));
            // Single also proves that the rejected attempts stored no booking.
            int b = Db().Bookings.Single(x => x.UserId == u).Id;
            Assert.DoesNotContain(", 300 ", g.Page("/Booking/DeleteBooking/" + b));
            // Cancelling gives all five rooms back.
            Assert.Equal(5, Room(h).Available);
        }

        [Fact]
        public void BlockedBookingLeavesMybooking()
        {
            Guest();
            Book(Hotel(), 1);
            // b serves both as the listing link fragment and, behind Block or UnBlock, as the
            // action path: Booking/7 becomes BlockBooking/7.
            string b = "Booking/" + Db().Bookings.Single(x => x.UserId == u).Id;
            Assert.Contains(b, m.Page("/Admin/Booking"));
            Admin("Block" + b, "Booking");
            Assert.DoesNotContain(b, g.Page("/Booking/Mybooking/" + u));
            Admin("UnBlock" + b, "Booking");
            Assert.Contains(b, g.Page("/Booking/Mybooking/" + u));
        }

        [Fact]
        public void UserRepositryCalls()
        {
            var r = new UserRepositry();
            int id = r.AddUser(new User { Name = "A" });
            r.UpdateUser(new User { Id = id, Name = "B" });
            // A second repository instance reads the name back from storage.
            Assert.Equal("B", new UserRepositry().GetUser(id).Name);
            string city = Site.Unique("c");
            var db = Db();
            // The unique city makes the city search and the combined search return exactly this
            // hotel.
            var h = db.Hotels.Add(new Hotel { City = city, Rate = 4.5, Price = 50 });
            var c = db.Comments.Add(new Comment { HotelId = 1 });
            db.SaveChanges();
            Assert.Equal(h.Id, r.HotelofCity(city).Single().Id);
            // Other hotels may share this rate or price, so these lines only check that the new
            // hotel is among the results.
            Assert.Contains(r.HotelofRate(4.5f), x => x.Id == h.Id);
            Assert.Contains(r.HotelofPrice(50f), x => x.Id == h.Id);
            Assert.Single(r.HotelOnAllBasis(city, 4.5f, 50f));
            // DeleteComment reports 1 affected row, and a new context then confirms the comment is
            // gone.
            Assert.Equal(1, r.DeleteComment(c.Id));
            Assert.Null(Db().Comments.Find(c.Id));
        }
    }
}
