/*
 * Admin data operations implemented by AdminClass; the int parameters are chocolate Ids.
 */
using System.Web;

namespace TermProject.Models
{
    public interface IChocolate
    {
        void Save(Admin a);
        void AddPost(Chocolate c);
        void EditPost(Chocolate c);
        void DeletePost(int index);
        Chocolate GetPost(int index);
    }
}
