/*
 * End-to-end tests of the chocolate pages and of the data classes behind them. Pages are fetched
 * through Site visitors and judged by the text they return, which is expected to start with OK and
 * the final path. Data is checked by reading it back through RatingClass, AdminClass or a new
 * context, with names from Site.Unique to pick out each test's own rows.
 */
using System;
using System.Linq;
using TermProject.Models;
using Xunit;

namespace TermProject.Tests
{
    public class ChocolateTests
    {
        /// <summary>
        /// Builds the text that a serialized item with this name contains, e.g. "Name":"t_600".
        /// </summary>
        static string Named(string name) { return "\"Name\":\"" + name + "\""; }

        [Fact]
        public void TextPagesRender()
        {
            var v = Site.Visitor();
            // Each of the ten pages must answer OK at its own path, with an h2 somewhere after the
            // first line.
            foreach (var p in "Index Home Contact AboutUs Admin Categories KitKat DairyMilk Mars Hershey".Split(' '))
                Assert.Matches("^OK /Chocolate/" + p + "\n(?s).*<h2>", v.Page("/Chocolate/" + p));
        }

        [Fact]
        public void GalleryListsChocolates()
        {
            string page = Site.Visitor().Page("/Chocolate/ChocolateGallery");
            Assert.StartsWith("OK /Chocolate/ChocolateGallery", page);
            Assert.Contains("<td>Dairy Milk</td><td>800</td><td>Milk</td><td>~/images/dairymilk.jpg</td>", page);
        }

        [Fact]
        public void RatingIsStoredAndRedirectsToTheForm()
        {
            var v = Site.Visitor();
            // The form on getpage must post to Ratings, and a successful post must come back to
            // getpage with the form shown again.
            Assert.Contains("action=\"/Chocolate/Ratings\"", v.Page("/Chocolate/getpage"));
            string email = Site.Unique("r") + "@x.example";
            string page = v.Post("/Chocolate/Ratings", "Email", email, "Comment", "Nice", "Rating", "4", "Chocolate", "Mars");
            Assert.StartsWith("OK /Chocolate/getpage", page);
            Assert.Contains("action=\"/Chocolate/Ratings\"", page);
            var f = new RatingClass().GetAllRatings().Single(x => x.Email == email);
            Assert.Equal(4, f.Rating);
            Assert.Equal("Mars", f.Chocolate);
            Assert.Equal("Nice", f.Comment);
        }

        [Fact]
        public void SearchReturnsNameOrBandOrCategoryMatches()
        {
            // Search combines its three criteria with OR: an item is listed when its name, its
            // category or its price band alone matches.
            string json = Site.Visitor().Page("/Chocolate/Search?Chocolate=KitKat&Category=Caramel&Price=2");
            Assert.StartsWith("OK /Chocolate/Search", json);
            Assert.Contains(Named("KitKat"), json);     // name, price 300
            Assert.Contains(Named("Mars"), json);       // category, price 1200
            Assert.Contains(Named("Dairy Milk"), json); // band, price 800
        }

        [Fact]
        public void SearchPriceBandsAreInclusiveAndUnknownBandMatchesOnlyZero()
        {
            string tag = Site.Unique("t");
            var prices = new[] { 0, 599, 600, 1000, 1001 };
            // ToList runs the inserts now, before the try, and AddPost is expected to fill in each
            // Id.
            var ids = prices.Select(p =>
            {
                var c = new Chocolate { Name = tag + "_" + p, Price = p, Category = tag, Path = "~/images/x.jpg" };
                new AdminClass().AddPost(c);
                return c.Id;
            }).ToList();
            try
            {
                var v = Site.Visitor();
                foreach (var band in new[] { new[] { 2, 600, 1000 }, new[] { 9, 0 } })
                {
                    // The name and category queries match none of the new rows, so only the band
                    // decides. Band 2 must give exactly 600 and 1000, so both edges count and 599
                    // and 1001 fall outside; band 9 must give only the 0 row.
                    string json = v.Page("/Chocolate/Search?Chocolate=none" + tag + "&Category=none" + tag + "&Price=" + band[0]);
                    foreach (int p in prices)
                        Assert.Equal(band.Skip(1).Contains(p), json.Contains(Named(tag + "_" + p)));
                }
            }
            finally
            {
                // Runs even when an assertion fails, so the five rows are removed in every case.
                foreach (int id in ids) new AdminClass().DeletePost(id);
            }
        }

        [Fact]
        public void AdminClassAndRatingsWorkWhenCalled()
        {
            string name = Site.Unique("a");
            new AdminClass().Save(new Admin { AdminName = name, Password = "pw" });
            Assert.Equal("pw", new Database1Entities3().Admins.Single(a => a.AdminName == name).Password);

            var c = new Chocolate { Name = name, Price = 700, Path = "~/images/a.jpg", Category = "Dark" };
            new AdminClass().AddPost(c);
            Assert.Equal(700, new AdminClass().GetPost(c.Id).Price);
            new AdminClass().EditPost(new Chocolate { Id = c.Id, Name = name, Price = 900, Path = c.Path, Category = "Milk" });
            var edited = new AdminClass().GetPost(c.Id);
            Assert.Equal(900, edited.Price);
            Assert.Equal("Milk", edited.Category);
            new AdminClass().DeletePost(c.Id);
            // After deletion GetPost is expected to throw InvalidOperationException, as First does
            // on no match, rather than return null.
            Assert.Throws<InvalidOperationException>(() => new AdminClass().GetPost(c.Id));

            IRatings r = new RatingClass();
            Assert.True(r.AddRating(new Feedback { Email = name, Rating = 5, Chocolate = "KitKat" }));
            Assert.Contains(r.GetAllRatings(), f => f.Email == name && f.Rating == 5);
            // A 500-character email must make AddRating return false rather than throw.
            Assert.False(r.AddRating(new Feedback { Email = new string('x', 500) }));
        }
    }
}
