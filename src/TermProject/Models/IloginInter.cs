/*
 * Contract for team and player login checks, fetching a team by id, and saving team data.
 */
using System.Collections.Generic;

namespace termProject.Models
{
    public interface IloginInter
    {
        List<team> loginTeam(team t);
        List<team> getTeam(int id);
        List<player> loginPlayer(string email, string password);
        team saveLoginData(team team);
    }
}
