/*
 * Entity for a store item row whose price may be absent.
 */
namespace TermProject.Models
{
    using System;

    public class Store
    {
        public int Id { get; set; }
        public string item_name { get; set; }
        public Nullable<int> price { get; set; }
        public string item_category { get; set; }
    }
}
