/*
 * Contract for a deferred IQueryable team search, per-id message and match-request lists, a team
 * lookup by id, and saving a posted message.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace termProject.Models
{
   public interface ImainInjection
    {
        IQueryable<team> Search(string key);
        List<message> getMessage(int id);
        List<matchRequest> getMatchRequest(int id);
        List<team> seacrhQuery(int id);
        void savePost(message m);

    }
}
