/*
 * Stores products through a single Entity Framework context that lives as long as the repository,
 * and each write saves at once. Lookups by id use First, so an id with no matching row throws
 * instead of returning null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace TermProject.Models
{
    public class ProductRepository:IProductRepository
    {

        private Database1Entities db = new Database1Entities();
        public void Save(Products p)
        {
            db.Products.Add(p);
            db.SaveChanges();
        }
        public void UpdateItem(Products product)
        {
            // Copies the edited fields onto the tracked entity; Image is not copied, so the stored
            // file name survives an update.
            Products p = db.Products.First(x => x.Id == product.Id);
            p.Name = product.Name;
            p.Code = product.Code;
            p.Cid = product.Cid;
            p.Description = product.Description;
            p.Price = product.Price;
            db.SaveChanges();
        }
        public Products GetProduct(int id)
        {
            return db.Products.First(x => x.Id == id);
        }
        public List<Products> GetAllProducts()
        {
            return db.Products.ToList();
        }
        public void DeleteItem(int id)
        {
            Products p = db.Products.First(x => x.Id == id);
            db.Products.Remove(p);
            db.SaveChanges();

        }
        
    }
}
