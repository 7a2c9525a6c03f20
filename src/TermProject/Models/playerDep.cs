/*
 * Player data access: each playerDep instance keeps its own context, adds players with hashed
 * passwords and lists a team's roster.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using TermProject.Models;

namespace termProject.Models
{
    public interface IplayerDep
    {
        List<player> Players(int teamId);
        void addPlayersaver(player pl);
    }
    public class playerDep:IplayerDep
    {

        DatabaseEntities3 da = new DatabaseEntities3();
        public void addPlayersaver(player pl)
        {
            // The password is hashed before Add, so the saved row holds the hash, not the entered
            // text.
            pl.password = PasswordHash.Hash(pl.password);
            da.players.Add(pl);
            da.SaveChanges();
        }

        public List<player> Players(int teamId)
        {
            // Players with a null TeamId never match, so they appear in no roster.
            List<player> players = da.players.Where(x => x.TeamId == teamId).ToList();
            return players;
        }
    }
}
