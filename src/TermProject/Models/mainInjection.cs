/*
 * Queries and saves for the team wall and team search, all run through the one DatabaseEntities3
 * held by the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.Entity;

namespace termProject.Models
{
    public class mainInjection : ImainInjection
    {
        private DatabaseEntities3 da = new DatabaseEntities3();
        public IQueryable<team> Search (string key)
        {
            // Returns a deferred query that runs only when the caller enumerates it or calls Any,
            // so it needs this instance's context to still be alive. A team matches when its name
            // contains the key or its email equals it.
            IQueryable<team> teams =  da.teams.Where(y => y.name.IndexOf(key) >= 0 || y.email.Equals(key));
            return teams;
        }
        public List<message> getMessage (int id)
        {
            List<message> messages = da.messages.Where(x => x.teamId == id).OrderByDescending(x => x.Id).ToList();
            return messages;
        }
        public List<matchRequest> getMatchRequest (int id)
        {
            // Only pending requests, those with status 0, that are addressed to this team.
            List<matchRequest> matches = da.matchRequests.Where(x => x.RteamId == id && x.status == 0).OrderByDescending(x => x.Id).ToList();
            return matches;
        }
        public List<team> seacrhQuery (int id)
        {
            List<team> teams = da.teams.Where(x => x.Id == id).ToList();
            return teams;
        }
        public void savePost (message m)
        {
            da.messages.Add(m);
            da.SaveChanges();
        }
    }
}
