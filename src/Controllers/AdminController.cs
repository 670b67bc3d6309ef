/*
 * Serves the admin pages for adding, finding, updating and removing products and for adding
 * categories, and passes all data work to one ProductRepository. Every action is gated by
 * OnActionExecuting, which requires the "uname" session key set at admin sign-in. Both database
 * objects are released when the controller is disposed.
 */
using salePoint.Models;
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace salePoint.Controllers
{
    public class AdminController : Controller
    {
        ProductRepository pr=new ProductRepository();
        MyDataBaseEntities edm = new MyDataBaseEntities();
        /// <summary>
        /// Runs before each action; setting filterContext.Result to the redirect stops the
        /// requested action from running.
        /// </summary>
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (Session["uname"] == null)
                filterContext.Result = RedirectToAction("Login", "Home");
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                pr.Dispose();
                edm.Dispose();
            }
            base.Dispose(disposing);
        }
        // GET: Admin
        public ActionResult AdminHome()
        {
            return View();
        }
        public ActionResult AddProducts()
        {
            return View();
        }
        public ActionResult EnterNametoUpdate()
        {
            return View();
        }
        public ActionResult saveProduct(Product p)
        {
            // GetMaxID gives the highest existing ProdID, or 0 for an empty table, and that value
            // also names the uploaded images.
            p.ProdID = pr.GetMaxID();
            for (int a = 0; a < Request.Files.Count; a++)
            {
                var file = Request.Files[a];
                // The extension is lower-cased so "photo.JPG" passes the allow-list. Any other
                // type returns the form without saving the product, but files written in earlier
                // passes of the loop stay on disk.
                var ext = Path.GetExtension(file.FileName).ToLower();
                if (!new[] { ".jpg", ".jpeg", ".png", ".gif", ".bmp" }.Contains(ext))
                    return View();
                // Each file is stored as ID-index plus extension, so ProdID 7 with photo.png as
                // the second file gives "7-1.png". ProductImage keeps only the last file's name.
                p.ProductImage = p.ProdID + "-" + a + ext;
                file.SaveAs(Server.MapPath("~/Images/" + p.ProductImage));
            }
            string path = "/Images/";
            // With no files uploaded, this yields "/Images/" followed by whatever image value was
            // posted.
            p.ProductImage = path + p.ProductImage;
            if (pr.addProduct(p))
            {
                return View("AdminHome");
            }
            else
                return View();
        }
        public ActionResult SearchProduct(Product p)
        {
           
            return View(pr.GetList(p));
           
        }
        public ActionResult RemoveProducts()
        {
            return View();
        }
        public ActionResult RemoveProduct(Product n)
        {
            if(pr.deleteProducts(n))
             return View("AdminHome");
            else
                return View("error");
           
        }
        public ActionResult UpdateProducts(Product n)
        {
            // updateNow matches by ProdID; if it fails, the view is shown again with the products
            // matching the posted ID or name.
            if(pr.updateNow(n))
            return View("AdminHome");
            else
              return  View(pr.GetList(n));
        }
        public ActionResult showProducts(Product p)
        {

            return View("UpdateProducts", pr.GetList(p));

        }
        public ActionResult GoToUpdate(Product p)
        {
             if(pr.updateNow(p))
                return View("AdminHome");
             else
                return  View(pr.GetList(p));

        }
        public ActionResult callCategory()
        {
            return View();
        }
        public ActionResult addCategory(Category c)
        {
            pr.addCategoriesByAdmin(c);
            return View("callCategory");
        }
    }
}
