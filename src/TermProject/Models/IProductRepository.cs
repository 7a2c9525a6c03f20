/*
 * Declares the product operations the controller depends on: add, edit, fetch one or all, and
 * delete by id.
 */
using System.Collections.Generic;
using System.Web;

namespace TermProject.Models
{
    public interface IProductRepository
    {
        void Save(Products p);
        void UpdateItem(Products p);
        Products GetProduct(int id);
        List<Products> GetAllProducts();
        void DeleteItem(int id);
    }
}
