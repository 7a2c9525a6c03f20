/*
 * Data access for hotel-site users and hotel searches over one easyLivingDatabaseEntities context
 * per instance; HomeController uses it for the email check and to save new accounts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TermProject.Models
{
    public class UserRepositry : IUserRepositry
    {
        private easyLivingDatabaseEntities e = new easyLivingDatabaseEntities();

        public int AddUser(User u)
        {
            e.Users.Add(u);
            e.SaveChanges();
            return u.Id;
        }

        public void UpdateUser(User u)
        {
            // First throws InvalidOperationException for an unknown Id; every listed field,
            // Password included, is overwritten with u's value, even when that value is null.
            User user = e.Users.First(x => x.Id == u.Id);
            user.Name = u.Name;
            user.Address = u.Address;
            user.Phone = u.Phone;
            user.Email = u.Email;
            user.Cnic = u.Cnic;
            user.Password = u.Password;
            e.SaveChanges();
        }

        public User GetUser(int id)
        {
            return e.Users.FirstOrDefault(x => x.Id == id);
        }

        public bool isUserEmailExist(string mail)
        {
            return e.Users.Any(x => x.Email == mail);
        }

        public List<Hotel> HotelofCity(string c)
        {
            return e.Hotels.Where(x => x.City == c).ToList();
        }

        public List<Hotel> HotelofRate(float c)
        {
            return e.Hotels.Where(x => x.Rate >= c).ToList();
        }

        public List<Hotel> HotelofPrice(float c)
        {
            return e.Hotels.Where(x => x.Price <= c).ToList();
        }

        /// <summary>
        /// Hotels whose Rate or Price is null never pass these comparisons. Example: city "X", rate
        /// 3 and price 500 keep hotels in exactly that city rated at least 3 and priced at most
        /// 500.
        /// </summary>
        public List<Hotel> HotelOnAllBasis(string city, float rate, float price)
        {
            return e.Hotels.Where(x => x.City == city && x.Rate >= rate && x.Price <= price).ToList();
        }

        public int DeleteComment(int id)
        {
            Comment c = e.Comments.First(x => x.Id == id);
            e.Comments.Remove(c);
            e.SaveChanges();
            return c.HotelId;
        }
    }
}
