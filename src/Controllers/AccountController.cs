/*
 * Signs a visitor in from a posted Registered form. It opens an admin session under the "uname"
 * key or a customer session under "useremail", and either session times out after 10 idle minutes.
 */
using salePoint.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Web.Routing;

namespace salePoint.Controllers
{
    public class AccountController : Controller
    {
        MyDataBaseEntities ed = new MyDataBaseEntities();
        
        public ActionResult LogIn(Registered r)
        {
           
            // Admin credentials come from the AdminEmail and AdminPassword app settings. They are
            // checked before the database, so they need no Registered row.
            if (r.Email == WebConfigurationManager.AppSettings["AdminEmail"] && r.Password == WebConfigurationManager.AppSettings["AdminPassword"])
            {
                Session["uname"] = r.Email;
                Session.Timeout = 10;
                return RedirectToAction("AdminHome", "Admin");
            }
            // Email and Password must both equal a stored row; when nothing matches, the visitor
            // goes back to Home/Login.
            Registered b = ed.Registereds.FirstOrDefault(x => x.Email == r.Email && x.Password == r.Password);
            if (b == null)
            {
                return RedirectToAction("Login", "Home");
            }

            Session["useremail"] = b.Email;
            Session.Timeout = 10;
            return RedirectToAction("Index", "Home");
            }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ed.Dispose();
            base.Dispose(disposing);
        }
    }
}
