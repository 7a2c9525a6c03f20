/*
 * Contract to add, list and delete ice creams, with add and delete reporting success as a bool.
 */
using System.Collections.Generic;
using System.Web;

namespace TermProject.Models
{
    public interface IIceCreamRepository
    {
        bool addIceCream(IceCream i);

        List<IceCream> getAll();

        bool deleteIceCreams(int i); 
    }
}
