/*
 * Inserts orders and lists them through one context held for the repository's lifetime.
 * orderPlacement returns true only after SaveChanges returns and false for any exception, and
 * OrderController turns that into its status text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TermProject.Models
{
    public class OrderRepository : IOrderRepository
    {
        private Database1Entities5 ed = new Database1Entities5();
        public bool orderPlacement(Order o)
        {
   
            bool status = false;
            try
            {
                ed.Orders.Add(o);
                ed.SaveChanges();
                status = true;
            }
            catch (Exception)
            {


            }
           return status;




        }
        
        public List<Order> getAll()
        {
            return ed.Orders.ToList();
        }
        
    }
}
