/*
 * An order row that ties a customer (UserID) to a product (PID) with a Quantity. All three are
 * nullable, and HomeController.PlaceOrder fills UserID from the session.
 */
namespace salePoint.Models
{
    using System;
    
    public partial class Order
    {
        public int OrderID { get; set; }
        public Nullable<int> UserID { get; set; }
        public Nullable<int> Quantity { get; set; }
        public Nullable<int> PID { get; set; }
    
        public virtual Registered Registered { get; set; }
        public virtual Product Product { get; set; }
    }
}
