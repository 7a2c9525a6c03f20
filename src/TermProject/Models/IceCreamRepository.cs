/*
 * Ice-cream writes and reads over one context kept for the repository's lifetime. Add and delete
 * report success as a bool and turn any exception into false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TermProject.Models
{
    public class IceCreamRepository:IIceCreamRepository
    {
        private Database1Entities5 ed = new Database1Entities5();



        public bool addIceCream(IceCream i)
        {
            bool status = false;
            try
            {
                ed.IceCreams.Add(i);
                ed.SaveChanges();
                status = true;
                return status;
            }
            catch (Exception)
            {

                return status;
            }


        }

        public bool deleteIceCreams(int id)
        {
            bool status = false;
            try
            {
                // When no row has this id, d is null and Remove throws, so the method returns
                // false without saving.
                IceCream d = ed.IceCreams.FirstOrDefault(x => x.IId == id);
                ed.IceCreams.Remove(d);
                ed.SaveChanges();
                status = true;

            }
            catch (Exception)
            {
            }
            
            return status;
        }

        public List<IceCream> getAll()
        {
            return ed.IceCreams.ToList();
        }



    }
}
