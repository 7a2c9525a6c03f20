/*
 * Declares the flight schedule operations: listing all flights or those leaving a given place,
 * looking one up, and adding, updating or removing one.
 */
using System.Collections.Generic;
using System.Web;

namespace TermProject.Models
{
    public interface IScheduale
    {
        List<Schedule> AllFlight();
        List<Schedule> BySource(string s);
        Schedule Flight(string fn);
        bool Update(Schedule s, int a);
        bool Add(Schedule s);
        bool Cancel(Schedule s);
    }
}
