/*
 * An entity with an integer key, an email address and a message text.
 */
namespace salePoint.Models
{
    public partial class ContactAdmin
    {
        public int ContactAdminID { get; set; }
        public string Email { get; set; }
        public string Message { get; set; }
    }
}
