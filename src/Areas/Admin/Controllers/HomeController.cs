/*
 * Signs administrators in and out and changes their password, checking both against bcrypt hashes
 * in the users table through Db.Query. A successful sign-in stores the name in
 * Session["UserName"]. ChangePassword reads that value, so it needs a prior sign-in. Opening the
 * sign-in page abandons the session, which signs the user out.
 */
using System.Web.Mvc;
using Tickets.Models;

namespace Tickets.Areas.Admin.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Login()
        {
            // Any GET of the sign-in page ends the session; the tests sign out by requesting
            // Login.
            Session.Abandon();
            return View();
        }

        [HttpPost]
        public ActionResult Login(string userName, string password)
        {
            // crypt(@password, password) hashes the typed password with the salt stored in the
            // existing hash, so a row comes back only for a matching name and password.
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
                ViewBag.Message = "Enter your user name and password.";
            else if (Db.Query("SELECT 1 FROM users WHERE user_name = @userName AND password = crypt(@password, password)",
                         ("userName", userName), ("password", password)).Tables[0].Rows.Count == 0)
                ViewBag.Message = "Wrong user name or password.";
            else
            {
                Session["UserName"] = userName;
                return RedirectToAction("Dashboard", "TicketsAdmin");
            }
            return View();
        }

        public ActionResult ChangePassword()
        {
            return View();
        }

        [HttpPost]
        public ActionResult ChangePassword(string currentPassword, string newPassword)
        {
            // The UPDATE matches only the signed-in user whose stored hash agrees with the current
            // password, and stores the new password with a fresh bcrypt salt. RETURNING yields one
            // row per changed user, so zero rows means the current password was wrong.
            if (Session["UserName"] == null)
                return RedirectToAction("Login");
            if (string.IsNullOrEmpty(currentPassword) || string.IsNullOrEmpty(newPassword))
                ViewBag.Message = "Enter the current and the new password.";
            else if (Db.Query("UPDATE users SET password = crypt(@newPassword, gen_salt('bf')) " +
                              "WHERE user_name = @userName AND password = crypt(@currentPassword, password) RETURNING user_id",
                         ("newPassword", newPassword), ("userName", Session["UserName"]), ("currentPassword", currentPassword))
                         .Tables[0].Rows.Count == 0)
                ViewBag.Message = "The current password is wrong.";
            else
                ViewBag.Message = "The password is changed.";
            return View();
        }
    }
}
