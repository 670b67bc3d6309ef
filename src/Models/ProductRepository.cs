/*
 * Wraps one database context for all the product and category reads and writes the controllers
 * use. Each write method saves at once and reports success as a bool, and disposing the repository
 * disposes the context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace salePoint.Models
{
    public class ProductRepository : IDisposable
    {
        MyDataBaseEntities entity = new MyDataBaseEntities();

        public bool addProduct(Product p)
        {
            Product pnew = entity.Products.Add(p);
            if (pnew != null)
            {
                entity.SaveChanges();
                return true;
            }
            else
                return false;
        }
        public int GetMaxID()
        {
            // Casting to int? makes Max return null on an empty table instead of throwing, so the
            // ?? 0 applies; IDs 3 and 7 give 7.
            return entity.Products.Max(p => (int?)p.ProdID) ?? 0;
        }
        public bool deleteProducts(Product p)
        {
            // Matches by name only and removes just the first product with that name.
            Product ptoDel = entity.Products.FirstOrDefault(x=>x.Productname==p.Productname);
            if (ptoDel != null)
            {
                entity.Products.Remove(ptoDel);
                entity.SaveChanges();
                return true;
            }
            else
                return false;
        }
        public List<Product> GetList(Product p)
        {
            // Either condition is enough, so posting ProdID 0 with the name "Pen" returns every
            // product named Pen plus any product whose ProdID is 0.
            return entity.Products.Where(x => x.ProdID == p.ProdID || x.Productname == p.Productname).ToList();
        }
        public List<Product> GetList()
        {
            return entity.Products.ToList();
        }
        public bool updateNow(Product p)
        {
            Product pold = entity.Products.FirstOrDefault(x => x.ProdID == p.ProdID);
            if (p != null && pold != null)
            {
                // Only name and price are copied; image, description and category keep their
                // stored values.
                pold.Productname = p.Productname;
                pold.ProductPrice = p.ProductPrice;
                entity.SaveChanges();
                return true;
            }
            else
                return false;
        }
        public bool addCategoriesByAdmin(Category c) {
            Category cnew = entity.Categories.Add(c);
            if (cnew != null) {
                entity.SaveChanges();
                return true;
            }
            else
                return false;
        }
        public List<Category> GetListOfCategory() {
            return entity.Categories.ToList();
        }
        public void Dispose()
        {
            entity.Dispose();
        }
    }
}
