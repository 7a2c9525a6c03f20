/*
 * Handles accounts stored in the LoginInfoes table. Sign up hashes the password before saving, and
 * login checks a password against that stored hash.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TermProject.Models
{
    public class UserAccount:IInfo
    {
      public bool Login(LoginInfo lg) 
        {
            bool flag = false;
            Database1Entities dc = new Database1Entities();
            // The first ToList loads the rows for the user name from the database, so the hash
            // check runs in memory instead of in the database query.
            List<LoginInfo> login = dc.LoginInfoes.Where(x => x.UserName.Equals(lg.UserName)).ToList().Where(x => PasswordHash.Verify(lg.Password, x.Password)).ToList();
            
            if (login != null && login.Count > 0)
            {
                flag = true;
            }
            return flag;
        }
        public bool CheckUserName(LoginInfo lg) 
        {
            bool flag = false;
            Database1Entities db = new Database1Entities();
            // Find looks the row up by primary key, so the user name acts as the key; true means
            // the name is already taken.
            LoginInfo login = db.LoginInfoes.Find(lg.UserName);
            if (login != null)
            {
                flag = true;
            }
            return flag;
        }
        public bool SignUp(LoginInfo lg) 
        {
            bool flag = false;
               Database1Entities db = new Database1Entities();
                    // This overwrites the caller's object, so lg holds the hash, not the plain
                    // password, after the call.
                    lg.Password = PasswordHash.Hash(lg.Password);
                    db.LoginInfoes.Add(lg);
                    db.SaveChanges();
                   flag = true;
            
            return flag;
        }
    }
}
