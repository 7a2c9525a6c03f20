/*
 * Implements the flight schedule operations against the database. Each method opens its own
 * context, runs a LINQ query or a key lookup by flight number, and calls SaveChanges when it
 * writes. The write methods report failure by throwing, not by returning false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TermProject.Models
{
    public class Scheduale1:IScheduale
    {
        public List<Schedule> AllFlight()
        {
            Database1Entities databaseEntities = new Database1Entities();
                // Only flights with a number above zero are returned.
                List<Schedule> schedules = databaseEntities.Schedules.Where(x => x.FlightNo > 0).ToList();
                return schedules;
        }
        public List<Schedule> BySource(string s) 
        {
            Database1Entities databaseEntities= new Database1Entities();
                // The text must equal the stored departure place.
                List<Schedule> schedules = databaseEntities.Schedules.Where(x=>x.From.Equals(s)).ToList();
                return schedules;
        }
        public bool Update(Schedule s, int flt)
        {
          
            Database1Entities database1 = new TermProject.Models.Database1Entities();
            // If no row has this flight number, Find returns null and the assignments below throw.
            Schedule sc = database1.Schedules.Find(s.FlightNo);

                sc.Charges = s.Charges;
                sc.Date = s.Date;
                sc.From = s.From;
                sc.To = s.To;
                sc.TotalSeats = s.TotalSeats;
                // Reserved seats come from the stored row, not from s: TotalSeats 100 with 30
                // already reserved stores "70".
                sc.AvailableSeats = "" + ( s.TotalSeats-sc.ReservedSeats);
                database1.SaveChanges();

            return true;
        }
        public bool Add(Schedule i) 
        {
            Database1Entities database1 = new TermProject.Models.Database1Entities();
                database1.Schedules.Add(i);
                database1.SaveChanges();
            return true;
        }
        public bool Cancel(Schedule s) 
        {
            Database1Entities database1 = new TermProject.Models.Database1Entities();
                // Only the flight number of s is used to find the row to delete.
                Schedule sc = database1.Schedules.Find(s.FlightNo);
                database1.Schedules.Remove(sc);
                database1.SaveChanges();

            return true;
        }
        public Schedule Flight(string fn) 
        {
            Database1Entities database1 = new TermProject.Models.Database1Entities();
            // A flight number that is not an integer makes int.Parse throw; an unknown number
            // gives null.
            Schedule schedule=database1.Schedules.Find(int.Parse(fn));
            return schedule;
        }
    }
}
