/*
 * Contract to place an order, reporting success, and to list all orders.
 */
using System.Collections.Generic;
using System.Web;

namespace TermProject.Models
{
    public interface IOrderRepository
    {

        bool orderPlacement (Order o);
        List<Order> getAll();
    }
}
