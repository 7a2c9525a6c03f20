/*
 * Declares the data-access contract for hotels and their rooms, images, FAQs, feedback and
 * comments, so callers work against this interface instead of one storage class.
 */
using System.Collections.Generic;
using System.Web;

namespace TermProject.Models
{
    public interface IHotelRepositry
    {
        void AddHotel(Hotel h);
        Hotel GetHotel(int id);
        void UpdateHotel(Hotel h);
        void UpdateRoom(Room r);
        int DeleteRoom(int r);
        int DeleteImage(int r);
        void AddImage(Image img);
        Image GetLastImage();
        List<FAQ> GetFaq();
        void AddFaq(FAQ f);
        void DeleteFaq(int id);
        void UpdateFaq(FAQ f);
        /// <summary>
        /// Overload of GetFaq(): fetches a single FAQ by id rather than the whole list.
        /// </summary>
        FAQ GetFaq(int id);
        List<FeedBack> GetFeedback();
        void DeleteFeedBack(int id);
        List<Comment> GetComment(int id);
        int DeleteComment(int id);
    }
}
