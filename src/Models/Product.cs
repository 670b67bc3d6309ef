/*
 * A product row with name, price, image path, description and an optional category, plus its
 * orders; Orders starts as an empty set.
 */
namespace salePoint.Models
{
    using System;
    using System.Collections.Generic;
    
    public partial class Product
    {
        public Product()
        {
            this.Orders = new HashSet<Order>();
        }
    
        public int ProdID { get; set; }
        public string Productname { get; set; }
        public Nullable<int> ProductPrice { get; set; }
        /// <summary>
        /// Holds a site path such as "/Images/7-0.jpg", as built by AdminController.saveProduct.
        /// </summary>
        public string ProductImage { get; set; }
        public string ProductDescription { get; set; }
        public Nullable<int> CategoryID { get; set; }
    
        public virtual Category Category { get; set; }
        public virtual ICollection<Order> Orders { get; set; }
    }
}
