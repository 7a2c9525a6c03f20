/*
 * One submitted rating, whose Chocolate property names the rated chocolate as text rather than by
 * Id.
 */
using System;
using System.Web;

namespace TermProject.Models
{
    public class Feedback
    {
        public int Id { get; set; }
        public string Email { get; set; }
        public string Comment { get; set; }
        public Nullable<int> Rating { get; set; }
        public string Chocolate { get; set; }
    }
}
