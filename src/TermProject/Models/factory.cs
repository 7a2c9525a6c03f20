/*
 * Entity for a factory item row with an id, name, optional price and category.
 */
using System;

namespace TermProject.Models
{
    public class factory
    {
        public int Id { get; set; }
        public string item_name { get; set; }
        public Nullable<int> price { get; set; }
        public string Item_category { get; set; }
    }
}
