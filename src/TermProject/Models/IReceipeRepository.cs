/*
 * Contract to add, delete by id and list all Receipe records.
 */
using System.Collections.Generic;
using System.Web;

namespace TermProject.Models
{
    public interface IReceipeRepository
    {
        bool addReceipe(Receipe r);

        bool deleteReceipe(int id);

        List<Receipe> getAll();
    }
}
