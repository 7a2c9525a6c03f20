/*
 * Covers three further stores: a factory item list, a product admin area and a customer sign-up
 * over HTTP, plus the flight schedule and user account classes called directly. Id() pulls a
 * record id from a page listing so that the edit and delete URLs can be built. Product tests sign
 * in through Admin() and add products with AddProduct(). Flight tests create their rows with
 * NewFlight() and cancel them afterwards.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using TermProject.Models;
using Xunit;

namespace TermProject.Tests
{
    public class StoresTests
    {
        static string Id(string page, string name, string link)
        {
            // Finds the name, then the first later occurrence of the link, and captures the digits
            // after it; Singleline lets the gap span lines. For "item1…/Addd/edit/7" it returns
            // "7", or an empty string when there is no match.
            return Regex.Match(page, Regex.Escape(name) + ".*?" + link + "(\\d+)", RegexOptions.Singleline).Groups[1].Value;
        }

        [Fact]
        public void FactoryItemIsAddedEditedDeletedAndFilesUploaded()
        {
            // The item pages are used without any sign-in.
            var c = Site.Visitor();
            string name = Site.Unique("item"), cat = Site.Unique("cat");
            string list = c.Post("/Addd/add_data", "item_name", name, "price", "5", "Item_category", cat);
            Assert.StartsWith("OK /Addd/view_data", list);
            Assert.Contains("<option>" + cat + "</option>", list);
            string id = Id(list, name, "/Addd/edit/");
            Assert.Contains("value=\"" + name + "\"", c.Page("/Addd/edit/" + id));
            // The returned row shows the new name and, in the next cell, the new price.
            Assert.Contains(name + "x</td><td>7</td>", c.Post("/Addd/edit", "Id", id, "item_name", name + "x", "price", "7", "Item_category", cat));
            // The GET only shows the confirm page; the POST on the next line performs the delete.
            Assert.Contains(name + "x", c.Page("/Addd/delete/" + id));
            Assert.DoesNotContain(name, c.Post("/Addd/delete/" + id));
            Assert.Contains("action=\"/Addd/Save\"", c.Post("/Addd/Save", "files", new byte[] { 1, 2 }));
            string page = Site.Unique("x") + ".html";
            // Upload always sends a single byte under the field name file, with the given file
            // name.
            c.Upload("/Addd/Save", page);
            // A file saved under a .html name must not be reachable under /Files/.
            Assert.StartsWith("NotFound", c.Page("/Files/" + page));
            Assert.StartsWith("OK /Addd/AdminPage", c.Page("/Addd/AdminPage"));
        }

        [Fact]
        public void ProductAdminSignsInOnlyWithRightPassword()
        {
            var c = Site.Visitor();
            Assert.Contains("Product admin", c.Post("/Product/Admin", "AdminName", "admin", "Password", "admin123"));
            string again = c.Post("/Product/Admin", "AdminName", "admin", "Password", "wrong");
            Assert.Contains("action=\"/Product/Admin\"", again);
            // A wrong password returns the sign-in form again without the admin page.
            Assert.DoesNotContain("Product admin", again);
        }

        static System.Net.Http.HttpClient Admin()
        {
            var c = Site.Visitor();
            // The response is ignored; a failed sign-in only shows up in later assertions.
            c.Post("/Product/Admin", "AdminName", "admin", "Password", "admin123");
            return c;
        }

        static string AddProduct(System.Net.Http.HttpClient c, string name)
        {
            Assert.Contains("action=\"/Product/Save\"", c.Page("/Product/Add"));
            // The byte[] makes this a multipart post, with the picture under the field name file.
            return c.Post("/Product/Save", "file", new byte[] { 1 }, "Name", name, "Code", "C1", "Price", "10", "Cid", "1", "Description", "d");
        }

        [Fact]
        public void ProductIsSavedWithPicture()
        {
            var c = Admin();
            string name = Site.Unique("pen");
            // Saved by an anonymous visitor; the next line shows that no product was stored.
            AddProduct(Site.Visitor(), name);
            Assert.DoesNotContain(name, c.Page("/Product/Update"));
            Assert.StartsWith("OK /Product/Save", AddProduct(c, name));
            string id = Id(c.Page("/Product/Update"), name, "/Product/UpdateItem/");
            Assert.Contains(".jpg", c.Page("/Product/UpdateItem/" + id));
            // Removes the product through the admin session.
            c.Page("/Product/DeleteItem/" + id);
        }

        [Fact]
        public void ProductIsUpdatedAndDeleted()
        {
            var c = Admin();
            string name = Site.Unique("pen");
            AddProduct(c, name);
            string id = Id(c.Page("/Product/Update"), name, "/Product/UpdateItem/");
            Assert.Contains("value=\"" + name + "\"", c.Page("/Product/UpdateItem/" + id));
            string list = c.Post("/Product/UpdateConform", "Id", id, "Name", name + "x", "Code", "C2", "Price", "12", "Cid", "1", "Description", "d");
            // The list shows code, name and price in that order, separated by spaces.
            Assert.Contains("C2 " + name + "x 12", list);
            Assert.Contains("/Product/DeleteItem/" + id, c.Page("/Product/Delete"));
            Site.Visitor().Page("/Product/DeleteItem/" + id);
            // An anonymous GET to the delete URL leaves the product in place.
            Assert.Contains(name, c.Page("/Product/Delete"));
            Assert.DoesNotContain(name, c.Page("/Product/DeleteItem/" + id));
            Assert.StartsWith("OK /Product/Display", c.Page("/Product/Display"));
        }

        [Fact]
        public void CustomerSignsUpAndNameIsTaken()
        {
            var c = Site.Visitor();
            string name = Site.Unique("cust");
            Assert.Contains("action=\"/Customer/CustomerSignUp\"", c.Page("/Customer/SignUp"));
            Assert.StartsWith("OK /Home/Index", c.Post("/Customer/CustomerSignUp", "Name", name, "Password", "p", "Email", name + "@x.example", "Contact", "1", "Address", "a"));
            Assert.EndsWith("true", c.Page("/Customer/CheckCustomer?Name=" + name));
            // The stored password must differ from the one that was typed.
            Assert.NotEqual("p", new BookStoreEntities5().Customers.Single(x => x.Name == name).Password);
            Assert.EndsWith("false", c.Page("/Customer/CheckCustomer?Name=" + Site.Unique("none")));
        }

        static Schedule NewFlight(string from)
        {
            // The flight number is random and at least 100000; available seats are stored as a
            // string, 100 total minus 30 reserved.
            return new Schedule { FlightNo = new Random().Next(100000, int.MaxValue), From = from, To = "B", TotalSeats = 100, ReservedSeats = 30, AvailableSeats = "70", Charges = 50, Date = "2027-01-01" };
        }

        [Fact]
        public void FlightsAreAddedFoundAndCancelled()
        {
            var s = new Scheduale1();
            var f = NewFlight(Site.Unique("src"));
            Assert.True(s.Add(f));
            Assert.Contains(s.AllFlight(), x => x.FlightNo == f.FlightNo);
            // The unique source makes BySource return exactly this flight.
            Assert.Equal(f.FlightNo, s.BySource(f.From).Single().FlightNo);
            Assert.Equal(f.From, s.Flight(f.FlightNo.ToString()).From);
            Assert.True(s.Cancel(f));
            // After Cancel, a lookup by the flight number returns null.
            Assert.Null(s.Flight(f.FlightNo.ToString()));
        }

        [Fact]
        public void FlightUpdateRecomputesAvailableSeats()
        {
            var s = new Scheduale1();
            var f = NewFlight(Site.Unique("src"));
            s.Add(f);
            var u = NewFlight("C");
            // The update posts 150 total seats and 0 reserved.
            u.FlightNo = f.FlightNo; u.TotalSeats = 150; u.ReservedSeats = 0;
            Assert.True(s.Update(u, f.FlightNo));
            var g = s.Flight(f.FlightNo.ToString());
            // The result is 120, which is 150 minus the 30 already stored as reserved, so the
            // posted reserved count of 0 is not used.
            Assert.Equal("120", g.AvailableSeats);
            Assert.Equal("C", g.From);
            s.Cancel(f);
        }

        [Fact]
        public void UserAccountSignsUpChecksNameAndLogsIn()
        {
            var a = new UserAccount();
            var lg = new LoginInfo { UserName = Site.Unique("u"), Password = "pw" };
            // CheckUserName is false before sign-up and true after it.
            Assert.False(a.CheckUserName(lg));
            Assert.True(a.SignUp(lg));
            Assert.True(a.CheckUserName(lg));
            // The stored password is not the plain text, yet Login below still accepts that plain
            // password and rejects a wrong one.
            Assert.NotEqual("pw", new Database1Entities().LoginInfoes.Find(lg.UserName).Password);
            Assert.True(a.Login(new LoginInfo { UserName = lg.UserName, Password = "pw" }));
            Assert.False(a.Login(new LoginInfo { UserName = lg.UserName, Password = "no" }));
        }
    }
}
