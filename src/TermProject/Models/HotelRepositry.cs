/*
 * Entity Framework data access for hotels, rooms, images, FAQs, feedback and comments, all through
 * one easyLivingDatabaseEntities context per repository instance. Updates load the tracked row and
 * copy chosen fields before saving, and deletes of rows that belong to a hotel return that
 * HotelId.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TermProject.Models
{
    public class HotelRepositry : IHotelRepositry
    {
        private easyLivingDatabaseEntities e = new easyLivingDatabaseEntities();

        public void AddHotel(Hotel h)
        {
            e.Hotels.Add(h);
            e.SaveChanges();
        }

        public Hotel GetHotel(int id)
        {
            return e.Hotels.FirstOrDefault(x => x.Id == id);
        }

        public void UpdateHotel(Hotel h)
        {
            // First throws InvalidOperationException when no hotel has this Id; only the five
            // listed fields are copied, so Rooms, Images and Comments stay as they are.
            Hotel hotel = e.Hotels.First(x => x.Id == h.Id);
            hotel.Name = h.Name;
            hotel.City = h.City;
            hotel.Address = h.Address;
            hotel.Rate = h.Rate;
            hotel.Price = h.Price;
            e.SaveChanges();
        }

        public void UpdateRoom(Room r)
        {
            Room room = e.Rooms.First(x => x.Id == r.Id);
            room.Type = r.Type;
            room.Price = r.Price;
            room.Available = r.Available;
            e.SaveChanges();
        }

        public int DeleteRoom(int r)
        {
            Room room = e.Rooms.First(x => x.Id == r);
            e.Rooms.Remove(room);
            e.SaveChanges();
            // HotelId is read after SaveChanges; the removed object still holds its values.
            return room.HotelId;
        }

        public int DeleteImage(int r)
        {
            Image img = e.Images.First(x => x.Id == r);
            e.Images.Remove(img);
            e.SaveChanges();
            return img.HotelId;
        }

        public void AddImage(Image img)
        {
            e.Images.Add(img);
            e.SaveChanges();
        }

        /// <summary>
        /// Takes the highest Id, which is the image AddImage just saved when Ids rise with each
        /// insert; First throws on an empty table.
        /// </summary>
        public Image GetLastImage()
        {
            return e.Images.OrderByDescending(x => x.Id).First();
        }

        public List<FAQ> GetFaq()
        {
            return e.FAQs.ToList();
        }

        public void AddFaq(FAQ f)
        {
            e.FAQs.Add(f);
            e.SaveChanges();
        }

        public void DeleteFaq(int id)
        {
            e.FAQs.Remove(e.FAQs.First(x => x.Id == id));
            e.SaveChanges();
        }

        public void UpdateFaq(FAQ f)
        {
            FAQ faq = e.FAQs.First(x => x.Id == f.Id);
            faq.Question = f.Question;
            faq.Answer = f.Answer;
            e.SaveChanges();
        }

        /// <summary>
        /// Unlike the update and delete methods, which use First and throw on a missing Id, this
        /// returns null.
        /// </summary>
        public FAQ GetFaq(int id)
        {
            return e.FAQs.FirstOrDefault(x => x.Id == id);
        }

        public List<FeedBack> GetFeedback()
        {
            return e.FeedBacks.ToList();
        }

        public void DeleteFeedBack(int id)
        {
            e.FeedBacks.Remove(e.FeedBacks.First(x => x.Id == id));
            e.SaveChanges();
        }

        /// <summary>
        /// Returns an empty list, not null, for a hotel with no comments.
        /// </summary>
        public List<Comment> GetComment(int id)
        {
            return e.Comments.Where(x => x.HotelId == id).ToList();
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
