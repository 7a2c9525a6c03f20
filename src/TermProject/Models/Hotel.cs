/*
 * Hotel entity with city, address and nullable Rate and Price; a hotel with either value unset
 * never passes UserRepositry's rate or price filters. Rooms, Images and Comments are virtual
 * navigation collections.
 */
namespace TermProject.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Hotel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string City { get; set; }
        public string Address { get; set; }
        public Nullable<double> Rate { get; set; }
        public Nullable<double> Price { get; set; }
    
        public virtual ICollection<Room> Rooms { get; set; }
        public virtual ICollection<Image> Images { get; set; }
        public virtual ICollection<Comment> Comments { get; set; }
    }
}
