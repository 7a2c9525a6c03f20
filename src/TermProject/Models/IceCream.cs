/*
 * Ice-cream row mapped by the context. Price and size may be null, and the three image fields hold
 * site-relative paths written by the admin upload.
 */
namespace TermProject.Models
{
    using System;
    
    public partial class IceCream
    {
        public int IId { get; set; }
        public string Flavour { get; set; }
        public string image { get; set; }
        public string brand { get; set; }
        public string name { get; set; }
        public Nullable<int> price { get; set; }
        public Nullable<int> size { get; set; }
        public string image1 { get; set; }
        public string image2 { get; set; }
    }
}
