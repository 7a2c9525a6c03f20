/*
 * Holds a product row plus its validation rules: every property except Id and Category is marked
 * Required, so model validation reports the given message for each missing value.
 */
namespace TermProject.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class Products
    {
        public int Id { get; set; }
        [Required(ErrorMessage="Please provide a Product Name")]
        public string Name { get; set; }
        [Required(ErrorMessage="Please chose an image")]
        public string Image { get; set; }
        [Required(ErrorMessage = "Please provide a Product code")]
        public string Code { get; set; }
        [Required(ErrorMessage = "Please provide product category")]
        public Nullable<int> Cid { get; set; }
        [Required(ErrorMessage = "Please provide Product price")]
        public Nullable<int> Price { get; set; }
        [Required(ErrorMessage = "Please provide Product description")]
        public string Description { get; set; }
    
        /// <summary>
        /// Virtual lets Entity Framework load the related category lazily.
        /// </summary>
        public virtual Category Category { get; set; }
    }
}
