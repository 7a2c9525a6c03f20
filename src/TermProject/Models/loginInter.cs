/*
 * Login and registration queries that share one DatabaseEntities3 for the lifetime of each
 * instance. Passwords are stored as PasswordHash.Hash output and checked with PasswordHash.Verify.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.Entity;
using TermProject.Models;

namespace termProject.Models
{
    public class loginInter : IloginInter
    {
        private DatabaseEntities3 da = new DatabaseEntities3();
        public List<team> loginTeam (team t)
        {
            // The email is filtered in the database, then ToList loads the rows so that Verify,
            // which LINQ to Entities cannot translate, runs in memory against each stored hash.
            List<team> teams = da.teams.Where(x => x.email.Equals(t.email)).ToList().Where(x => PasswordHash.Verify(t.password, x.password)).ToList();
            return teams;
        }
        public List<team> getTeam(int id)
        {
            List<team> teams = da.teams.Where(x => x.Id == id).ToList();
            return teams;
        }
        public List<player> loginPlayer (string email,string password)
        {
            List<player> players = da.players.Where(x => x.email.Equals(email)).ToList().Where(x => PasswordHash.Verify(password, x.password)).ToList();
            return players;
        }
        public team saveLoginData (team team)
        {
          team.password = PasswordHash.Hash(team.password);
          da.teams.Add(team);
          da.SaveChanges();
          // Reads the team back by the Id the entity holds after SaveChanges.
          team t = da.teams.Where(x => x.Id == team.Id).First();
          return t;
        }
    }
}
