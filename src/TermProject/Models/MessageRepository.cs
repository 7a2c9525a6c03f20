/*
 * Saves contact messages and lists them. Any failure while saving is swallowed, so callers get no
 * signal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TermProject.Models
{
    public class MessageRepository : IMessageRepository
    {
        private Database1Entities5 ed = new Database1Entities5();
        public void quickMessage(Message m)
        {
            try
            {
                // The insert runs on a new local context that hides the field, while getAll keeps
                // using the field.
                Database1Entities5 ed = new Database1Entities5();

                ed.Messages.Add(m);
                ed.SaveChanges();
            }
            catch (Exception) { }
        }

        public List<Message> getAll()
        {
            return ed.Messages.ToList();
        }
    }
}
