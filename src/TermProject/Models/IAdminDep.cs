/*
 * Contract for admin operations: editing and listing teams, seeing match requests, listing a
 * team's players, and a Delete taking an int.
 */
using System.Collections.Generic;
using System.Web;

namespace termProject.Models
{
    public interface IAdminDep
    {
        List<team> update(int id);
        List<team> home();
        List<matchRequest> seeMatches();
        void Delete(int i);
        List<player> players(int id);
        void updateSave(team t);
    }
}
