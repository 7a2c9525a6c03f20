/*
 * Match-request data access over one context per instance: saves new requests, lists a team's
 * pending incoming requests, and marks a request accepted.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace termProject.Models
{
    public interface IrequestDep
    {
        void setDate(matchRequest m);
        List<matchRequest> matchRequest(int teamId);

        void AcceptRequest(int id);

    }
    public class requestDep:IrequestDep
    {
        DatabaseEntities3 da = new DatabaseEntities3();
        public void setDate(matchRequest m)
        {
            da.matchRequests.Add(m);
            da.SaveChanges();
        }

        public List<matchRequest> matchRequest(int teamId)
        {
            // Pending means status 0 for the receiving team; date is a string, so the descending
            // order is by text, not by calendar.
            List<matchRequest> requests = da.matchRequests.Where(x => x.RteamId ==teamId && x.status==0).OrderByDescending(x=>x.date).ToList();
            return requests;
        }

        public void AcceptRequest(int id)
        {
            var p= da.matchRequests.Where(x => x.Id == id);
           // First throws InvalidOperationException when no request has this id; otherwise status
           // 1 marks it accepted.
           p.First().status = 1;
           da.SaveChanges();
        }
    }
}
