/*
 * Contract for factory inserts, updates and deletes by id.
 */
using System.Web;

namespace TermProject.Models
{
    public interface IFactoryRepository
    {
        void add_data(factory f);
        void edit(factory f);
        void deleteConfirmed(int id);
    }
}
