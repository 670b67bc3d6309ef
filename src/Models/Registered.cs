/*
 * A customer account row with name, phone, address and sign-in credentials. At sign-in, Email and
 * Password are compared directly with the posted values, and Orders starts as an empty set.
 */
namespace salePoint.Models
{
    using System.Collections.Generic;
    
    public partial class Registered
    {
        public Registered()
        {
            this.Orders = new HashSet<Order>();
        }
    
        public int RegID { get; set; }
        public string RFname { get; set; }
        public string RLname { get; set; }
        public string RPhone { get; set; }
        public string Paddress { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
    
        public virtual ICollection<Order> Orders { get; set; }
    }
}
