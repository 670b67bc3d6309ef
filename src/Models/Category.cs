/*
 * A product category row with its products; the constructor starts Products as an empty set so
 * items can be added without a null check.
 */
namespace salePoint.Models
{
    using System.Collections.Generic;
    
    public partial class Category
    {
        public Category()
        {
            this.Products = new HashSet<Product>();
        }
    
        public int CatID { get; set; }
        public string Catname { get; set; }
    
        public virtual ICollection<Product> Products { get; set; }
    }
}
