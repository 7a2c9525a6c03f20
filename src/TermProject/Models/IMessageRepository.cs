/*
 * Contract to post a quick message and to list all messages.
 */
using System.Collections.Generic;
using System.Web;

namespace TermProject.Models
{
    public interface IMessageRepository
    {
        void quickMessage(Message m);

        List<Message> getAll();
    }
}
