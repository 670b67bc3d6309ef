/*
 * Runs the public storefront: product listing, customer sign-up and sign-in, contact messages and
 * order placement. Customer state lives in the "useremail" session key, which gttingLog sets and
 * SignOut clears, and actions that need a customer check that key first. The call* actions only
 * redirect to AdminController, whose own guard applies. Index also stores the category list in
 * Session["cat"] for the views.
 */
using salePoint.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;

namespace salePoint.Controllers
{
    public class HomeController : Controller
    {
        ProductRepository pr = new ProductRepository();
        MyDataBaseEntities ed = new MyDataBaseEntities();
        public ActionResult Index()
        {
            Session["cat"] = pr.GetListOfCategory();
            return View(pr.GetList());
        }
        public ActionResult Login()
        {
            // A customer who is already signed in sees the BuyingProduct view instead of the login
            // form.
            if (Session["useremail"] == null)
            {
                return View();
            }
            else
                return View("BuyingProduct");
        }
        public ActionResult Contact()
        {
            if (Session["useremail"] == null)
                return View("Login");
            else
                return View();
        }
        public ActionResult About()
        {
            return View();
        }
        public ActionResult SignUp()
        {
            if (Session["useremail"] == null)
            {
                return View();
            }
            else
                return View("Index");
        }
        public ActionResult Electronics()
        {
            return View();
        }
        public ActionResult Cosmatics()
        {
            return View();
        }
        public ActionResult callAdmin()
        {
            return RedirectToAction("AdminHome", "Admin");
        }
        public ActionResult callAddProducts()
        {
            return RedirectToAction("AddProducts", "Admin");
        }
        public ActionResult PlaceOrder(Order o)
        {
            if (Session["useremail"] == null)
                return View("Login");
            string email = Session["useremail"].ToString();
            // First throws if no Registered row has the session email; the order's Quantity and
            // PID come from the posted form.
            o.UserID = ed.Registereds.First(x => x.Email == email).RegID;
            ed.Orders.Add(o);
            ed.SaveChanges();

            // The Index view is rendered directly with every product, without refreshing
            // Session["cat"].
            return View("Index", pr.GetList());
        }
        public ActionResult callRemoveProducts()
        {
            return RedirectToAction("RemoveProducts", "Admin");
        }
        public ActionResult Registered(Registered obj)
        {
            // The posted registration is stored as a new row, and the user must then sign in
            // through the Login view.
            ed.Registereds.Add(obj);
            ed.SaveChanges();
            return View("Login");
        }
        public ActionResult ContactAdmin(ContactAdmin o)
        {
            ed.ContactAdmins.Add(o);
            ed.SaveChanges();
            return View();
        }
        public ActionResult SignOut()
        {
            // Only the customer key is cleared; an admin "uname" entry in the same session stays.
            Session["useremail"] = null;
            return RedirectToAction("Index");
        }
        /// <summary>
        /// Makes the same credential checks as AccountController.LogIn, but renders views instead
        /// of redirecting and leaves Session.Timeout unchanged.
        /// </summary>
        public ActionResult gttingLog(Registered log)
        {
            if (log.Email == WebConfigurationManager.AppSettings["AdminEmail"] && log.Password == WebConfigurationManager.AppSettings["AdminPassword"])
            {
                Session["uname"] = log.Email;
                return RedirectToAction("AdminHome", "Admin");
            }
            Registered b = ed.Registereds.FirstOrDefault(x => x.Email == log.Email && x.Password == log.Password);
            if (b != null)
            {
                Session["useremail"] = log.Email;
                return View("Index",pr.GetList());
            }
            else
                return View("Login");
        }
        public ActionResult callUpdateProduct()
        {
            return RedirectToAction("EnterNametoUpdate", "Admin");
        }
        public ActionResult BuyingProduct()
        {
            return View();
        }
        public ActionResult goToCat()
        {
            return RedirectToAction("callCategory","Admin");
        }
        public ActionResult search()
        {
            return View();
        }
        /// <summary>
        /// The repository and the context belong to this controller and are disposed with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                pr.Dispose();
                ed.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
