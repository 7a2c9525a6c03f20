/*
 * A chocolate row; Search matches Name and Category by substring and Price by band.
 */
using System;
using System.Web;

namespace TermProject.Models
{
    public class Chocolate
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Nullable<int> Price { get; set; }
        public string Path { get; set; }
        public string Category { get; set; }
        
    }
}
