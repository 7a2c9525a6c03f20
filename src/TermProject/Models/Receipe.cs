/*
 * Recipe row mapped by the context. Servings and both times are free text, and image holds the
 * path set when an admin uploads files.
 */
namespace TermProject.Models
{
    public partial class Receipe
    {
        public int RId { get; set; }
        public string name { get; set; }
        public string ingredients { get; set; }
        public string direction { get; set; }
        public string image { get; set; }
        public string servings { get; set; }
        public string prep_time { get; set; }
        public string total_time { get; set; }
    }
}
