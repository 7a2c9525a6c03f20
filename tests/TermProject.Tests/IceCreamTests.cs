/*
 * Covers the ice-cream shop, mostly through HTTP sessions from Site. Member() signs up and signs
 * in a new unique account. Admin() signs in as the manager, and the manager account also reaches
 * the hotel admin pages. Some tests seed rows directly through the repository classes and then
 * check what the pages or the repositories return.
 */
using System.Linq;
using System.Net.Http;
using TermProject.Models;
using Xunit;

namespace TermProject.Tests
{
    public class IceCreamTests
    {
        /// <summary>
        /// Any byte[] passed to Post makes the request multipart, and these bytes go as an uploaded
        /// .jpg file.
        /// </summary>
        static readonly byte[] Pic = { 0xFF, 0xD8, 0xFF, 0xE0 };

        /// <summary>
        /// Returns the response text, whose first line is the status and the final path.
        /// </summary>
        static string SignUp(HttpClient c, string email)
        {
            return c.Post("/Home/SignUp", "Name", "Ann", "firstname", "Ann", "Email", email, "Password", "pw");
        }

        /// <summary>
        /// Signs up from a separate anonymous client, then returns a new client that is signed in
        /// as that account.
        /// </summary>
        static HttpClient Member()
        {
            string email = Site.Unique("ice") + "@mail.example";
            SignUp(Site.Visitor(), email);
            return Site.SignIn(email, "pw");
        }

        static HttpClient Admin()
        {
            return Site.SignIn("manager@hotels.example", "manager123");
        }

        [Fact]
        public void SignUpThenSignInOpensTheShop()
        {
            var c = Site.Visitor();
            string email = Site.Unique("ice") + "@mail.example";
            // A successful sign-up redirects to the login page.
            Assert.StartsWith("OK /Home/Login", SignUp(c, email));
            Assert.StartsWith("OK /Home/Index", c.Post("/Home/Login", "Email", email, "Password", "pw"));
            // The greeting uses the signed-up name.
            Assert.Contains("Hello Ann", c.Page("/User/Index"));
        }

        [Fact]
        public void TakenEmailCannotSignUpAgain()
        {
            string email = Site.Unique("ice") + "@mail.example";
            SignUp(Site.Visitor(), email);
            Assert.Contains("already taken", SignUp(Site.Visitor(), email));
        }

        [Fact]
        public void MemberOrdersFlavoursAndReadsDeserts()
        {
            var c = Member();
            Assert.Contains("action=\"/Order/orderPlacement\"", c.Page("/User/Flavours"));
            string note = Site.Unique("cones");
            Assert.Contains("Order placed", c.Post("/Order/orderPlacement", "firstname", "Ann", "oaddress", "Road", "description", note));
            // The admin order list shows the note and, in the next cell, the order time, matched
            // here down to the current hour.
            Assert.Contains(note + "</td><td>" + System.DateTime.Now.ToString("yyyy-MM-dd HH:"), Admin().Page("/Order/getAllOrders"));
            Assert.StartsWith("OK /User/Deserts", c.Page("/User/Deserts"));
        }

        [Fact]
        public void GetByBrandMatchesBrandOrNameElseAll()
        {
            string brand = Site.Unique("Brand"), name = Site.Unique("Name");
            var repo = new IceCreamRepository();
            repo.addIceCream(new IceCream { brand = brand, name = "x" });
            repo.addIceCream(new IceCream { brand = "y", name = name });
            var c = Member();
            // The brand is searched from its fourth character on, so a match in the middle of the
            // brand must still be found: Brand1a2b… is searched as nd1a2b….
            string byBrand = c.Post("/User/getByBrand", "brand", brand.Substring(3)), byName = c.Post("/User/getByBrand", "brand", name);
            // Each search must return only the entry that matches.
            Assert.True(byBrand.Contains(brand) && !byBrand.Contains(name));
            Assert.True(byName.Contains(name) && !byName.Contains(brand));
            string none = c.Post("/User/getByBrand", "brand", Site.Unique("none"));
            // A search that matches nothing falls back to listing all ice creams, so both seeded
            // entries appear.
            Assert.True(none.Contains(brand) && none.Contains(name));
        }

        [Fact]
        public void MemberUpdatesProfileWithPictureAndSignsOut()
        {
            var c = Member();
            Assert.Contains("action=\"/User/updateInfo\"", c.Page("/User/updateProfile"));
            Assert.Contains("Profile updated", c.Post("/User/updateInfo", "firstname", "Annie", "lastname", "Lee",
                "address", "Road", "image", Pic));
            string profile = c.Page("/User/viewProfile");
            Assert.Contains("Annie Lee", profile);
            // Post names uploads f plus ten characters plus .jpg, and the profile must show the
            // image under that kind of name in /images/.
            Assert.Matches("src=\"/images/f\\w+.jpg\"", profile);
            c.Page("/User/Logout");
            // After logout the same client is sent back to login.
            Assert.StartsWith("OK /Home/Login", c.Page("/User/Index"));
        }

        [Fact]
        public void AdminAddsAndDeletesIceCreamsAndRecipes()
        {
            var c = Admin();
            string ice = Site.Unique("Cone"), rec = Site.Unique("Sundae");
            // The same field name is repeated, so three files arrive under files; the next line
            // sends one file and no price.
            Assert.Contains("ice cream added.", c.Post("/IceCreams/add", "name", ice, "price", "3", "files", Pic, "files", Pic, "files", Pic));
            Assert.Contains("ice cream added.", c.Post("/IceCreams/add", "name", Site.Unique("Cone"), "files", Pic));
            Assert.Contains("Recepie added.", c.Post("/Receipes/add", "name", rec, "servings", "2", "file", Pic));
            int id = new IceCreamRepository().getAll().First(x => x.name == ice).IId;
            int rid = new ReceipeRepository().getAll().First(x => x.name == rec).RId;
            // A GET to the delete URL does not remove the item, as the index check on the next
            // line shows.
            c.Page("/IceCreams/delete/" + id);
            Assert.Contains(ice, c.Page("/IceCreams/Index"));
            // Deletion only happens on a POST that carries the token from the confirm page.
            Assert.DoesNotContain(ice, c.Post("/IceCreams/delete", "__RequestVerificationToken", c.Token("/IceCreams/deleteIceCreams"), "id", id));
            Assert.DoesNotContain(rec, c.Post("/Receipes/delete", "__RequestVerificationToken", c.Token("/Receipes/deleteReceipes"), "id", rid));
            Assert.StartsWith("OK /Message/getAll", c.Page("/Message/getAll"));
        }

        [Fact]
        public void PagesSendVisitorsNotSignedInToLogin()
        {
            // A new anonymous client is used for each URL, so no session carries over between
            // checks.
            foreach (string url in new[] { "/IceCreams/Index", "/Receipes/addReceipes", "/Order/getAllOrders", "/Message/getAll",
                "/User/Index", "/User/Flavours", "/User/viewProfile" })
                Assert.StartsWith("OK /Home/Login", Site.Visitor().Page(url));
        }

        [Fact]
        public void QuickMessageIsSavedAndAnInvalidOneGoesBackToContact()
        {
            var c = Site.Visitor();
            // The token from the contact form is reused for both posts in this session.
            string token = c.Token("/Home/Contact");
            string note = Site.Unique("hello");
            Assert.StartsWith("OK /Home/Index", c.Post("/Message/quickMessage", "__RequestVerificationToken", token,
                "name", "Ann", "email", "ann@mail.example", "note", note));
            Assert.Contains(note, Admin().Page("/Message/getAll"));
            // Without email and note, the message is not accepted and the visitor returns to the
            // contact page.
            Assert.StartsWith("OK /Home/Contact", c.Post("/Message/quickMessage", "__RequestVerificationToken", token, "name", "Ann"));
        }

        [Fact]
        public void AdminRepositoryListsUsersAndIceCreams()
        {
            string name = Site.Unique("Cup");
            new IceCreamRepository().addIceCream(new IceCream { name = name });
            var repo = new AdminRepository();
            // The user list must include the manager account used by Admin().
            Assert.Contains(repo.getAllUsers(), u => u.email == "manager@hotels.example");
            Assert.Contains(repo.getAllIceCreams(), i => i.name == name);
        }
    }
}
