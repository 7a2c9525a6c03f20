/*
 * Order row tied to a user by UId. dateTime holds the placement time as text, and the virtual User
 * property lets Entity Framework load the related user lazily.
 */
namespace TermProject.Models
{
    public partial class Order
    {
        public int OId { get; set; }
        public int UId { get; set; }
        public string firstname { get; set; }
        public string lastname { get; set; }

        public string ocontactnumber1 { get; set; }
        public string ocontactnumber2 { get; set; }
        public string oaddress { get; set; }
        public string description { get; set; }

        public string dateTime { get; set; }

        public virtual User User { get; set; }
    }
}
