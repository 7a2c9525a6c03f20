/*
 * Declares user account operations plus hotel searches filtered by city, rating, price, or all
 * three together.
 */
using System.Collections.Generic;
using System.Web;

namespace TermProject.Models
{
    public interface IUserRepositry
    {
        int AddUser(User u);
        void UpdateUser(User u);
        User GetUser(int id);
        /// <summary>
        /// Reports whether any stored user already has this email.
        /// </summary>
        bool isUserEmailExist(string mail);
        List<Hotel> HotelofCity(string c);
        List<Hotel> HotelofRate(float c);
        List<Hotel> HotelofPrice(float c);
        List<Hotel> HotelOnAllBasis(string city, float rate, float price);
        int DeleteComment(int id);
    }
}
