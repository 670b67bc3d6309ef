/*
 * Entity Framework context that exposes five entity sets and sets up their keys and optional
 * relationships. A product may have a category, and an order may refer to a registered user and a
 * product.
 */
namespace salePoint.Models
{
    using System.Data.Entity;
    
    public partial class MyDataBaseEntities : DbContext
    {
        /// <summary>
        /// Reads the connection string named MyDataBaseEntities from the application config file,
        /// and EF throws if there is no such entry.
        /// </summary>
        public MyDataBaseEntities()
            : base("name=MyDataBaseEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Category>().HasKey(c => c.CatID);
            modelBuilder.Entity<Registered>().HasKey(r => r.RegID);
            // HasOptional makes CategoryID a nullable foreign key, so a product can exist without
            // a category, and Category.Products holds the other side of the link.
            modelBuilder.Entity<Product>().HasKey(p => p.ProdID)
                .HasOptional(p => p.Category).WithMany(c => c.Products).HasForeignKey(p => p.CategoryID);
            // Two separate optional links from Order: UserID points to Registered and PID points
            // to Product, and each one may be null on its own.
            modelBuilder.Entity<Order>().HasOptional(o => o.Registered).WithMany(r => r.Orders).HasForeignKey(o => o.UserID);
            modelBuilder.Entity<Order>().HasOptional(o => o.Product).WithMany(p => p.Orders).HasForeignKey(o => o.PID);
        }
    
        public virtual DbSet<Category> Categories { get; set; }
        public virtual DbSet<ContactAdmin> ContactAdmins { get; set; }
        public virtual DbSet<Order> Orders { get; set; }
        public virtual DbSet<Product> Products { get; set; }
        public virtual DbSet<Registered> Registereds { get; set; }
    }
}
