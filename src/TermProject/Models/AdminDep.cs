/*
 * Admin data access over teams, players and match requests. Each method opens its own
 * DatabaseEntities3 and disposes it before returning, so results are materialized with ToList
 * inside the using block.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.Entity;
using TermProject.Models;

namespace termProject.Models
{
    public class AdminDep : IAdminDep
    {
        public List<team> update(int id)
        {
          using (var db = new DatabaseEntities3())
          {
              List<team> teams = db.teams.Where(x => x.Id == id).ToList();
            return teams;
          }
        }
        public List<player> players(int id)
        {
            using (var db = new DatabaseEntities3())
            {
                List<player> players = db.players.Where(x => x.TeamId == id).ToList();
                return players;
            }
        }
        public List<team> home()
        {
            using (var db = new DatabaseEntities3())
            {
                List<team> teams = db.teams.Select(x => x).ToList();
                return teams;
            }
        }
        public List<matchRequest> seeMatches()
        {
            using (var db = new DatabaseEntities3())
            {
                // Only requests with status 1 are listed, while setDate creates requests with
                // status 0.
                List<matchRequest> m = db.matchRequests.Where(x => x.status == 1).ToList();
                return m;
            }
        }
        public void Delete(int i)
        {
            using (var db = new DatabaseEntities3())
            {
                List<team> tm = db.teams.Where(x => x.Id == i).ToList();
                // First throws when no team has this id, and then nothing is removed.
                team t = tm.First();
                db.teams.Remove(t);
                db.SaveChanges();
            }
        }
        public void updateSave(team t)
        {
            using (var db = new DatabaseEntities3())
            {
                // Only name, email and password are copied from the posted team; other posted
                // fields such as imgsrc are left unchanged.
                List<team> teams = db.teams.Where(x => x.Id == t.Id).ToList();
                teams.First().name = t.name;
                teams.First().email = t.email;
                // The stored hash is replaced only by a non-null password that differs from it.
                // Posting the existing hash back, or leaving the field null, keeps the old
                // password.
                if (t.password != null && t.password != teams.First().password)
                {
                    teams.First().password = PasswordHash.Hash(t.password);
                }
                db.SaveChanges();
            }
        }
    }
}
