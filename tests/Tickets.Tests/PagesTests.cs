/*
 * Tests the rendered pages and the sign-in flow over HTTP against the running site. Sign-in state
 * lives in the session cookie that Site's HttpClient keeps. Tests that change the password or the
 * session therefore run their requests in order on one Site.
 */
using System.Net;
using Xunit;

namespace Tickets.Tests
{
    public class PagesTests
    {
        private readonly Site _site = new Site();

        [Fact]
        public void DashboardCountsTicketsByStatusAndLinksToTheLists()
        {
            var groupId = _site.Group(_site.Name);
            _site.Ticket("a", groupId, _site.User(_site.Name, groupId), 3);
            // The expected count is read from the shared database, because earlier rows also
            // count.
            var pending = _site.Sql("SELECT count(*) FROM tickets WHERE last_status = 3");

            var page = _site.Get("Admin/TicketsAdmin/Dashboard");
            // The & appears as &amp; because it sits inside an HTML attribute.
            Assert.Contains("<a href=\"/Admin/TicketsAdmin/AdminDashboard?type=1&amp;status=3\">Pending (" + pending + ")</a>", page);
            foreach (var link in new[] { "days=7&amp;filtertype=within", "days=7&amp;filtertype=older", "days=30&amp;filtertype=within", "days=30&amp;filtertype=older" })
                Assert.Contains("href=\"/Admin/TicketsAdmin/AdminDashboard?type=2&amp;" + link + "\"", page);
        }

        [Fact]
        public void TicketPageShowsTheTicketAndAnUnknownIdIsNotFound()
        {
            var groupId = _site.Group(_site.Name);
            var ticketId = _site.Ticket("Printer jam", groupId, _site.User(_site.Name + "ann", groupId), 2);

            // AdminViewTicket binds only ticketid, so the extra user_id has no effect.
            var page = _site.Get("Admin/TicketsAdmin/AdminViewTicket?ticketid=" + ticketId + "&user_id=" + _site.Name + "ann");
            Assert.Contains("<h3>Ticket #" + ticketId + "</h3>", page);
            Assert.Contains("<dd>Printer jam</dd>", page);
            Assert.Contains("<dd>" + _site.Name + "</dd>", page);
            Assert.Contains("<dd>" + _site.Name + "ann</dd>", page);
            // This goes through Http directly, because Get asserts 200; id -1 matches no row.
            Assert.Equal(HttpStatusCode.NotFound, _site.Http.GetAsync("Admin/TicketsAdmin/AdminViewTicket?ticketid=-1").Result.StatusCode);
        }

        [Fact]
        public void SignInShowsTheNameAndSignOutRemovesIt()
        {
            _site.User(_site.Name, _site.Group(_site.Name));
            var nameOnDashboard = ">" + _site.Name + " </div>";

            // The empty path maps to Admin Home/Login through the Root route.
            Assert.Contains("name=\"password\"", _site.Get(""));
            // An empty password fails the emptiness check before any query runs.
            Assert.Contains("Enter your user name and password.", _site.Post("", "userName", _site.Name, "password", "").Page);
            Assert.Contains("Wrong user name or password.", _site.Post("", "userName", _site.Name, "password", "wrong").Page);
            // A successful sign-in redirects, and Post reports the address of the page it finally
            // reached.
            Assert.Equal("/Admin/TicketsAdmin/Dashboard", _site.Post("Admin/Home/Login", "userName", _site.Name, "password", "secret").Path);
            Assert.Contains(nameOnDashboard, _site.Get("Admin/TicketsAdmin/AdminDashboard"));

            // The GET of Login abandons the session; the Logout value is not read by Login.
            _site.Get("Admin/Home/Login?Logout=");
            Assert.DoesNotContain(nameOnDashboard, _site.Get("Admin/TicketsAdmin/AdminDashboard"));
        }

        [Fact]
        public void ChangePasswordChecksTheCurrentOneAndStoresTheNewOne()
        {
            _site.User(_site.Name, _site.Group(_site.Name));
            // Without a signed-in session, ChangePassword redirects to Login.
            Assert.Equal("/Admin/Home/Login", _site.Post("Admin/Home/ChangePassword", "currentPassword", "secret", "newPassword", "new").Path);
            _site.Post("Admin/Home/Login", "userName", _site.Name, "password", "secret");

            Assert.Contains("Enter the current and the new password.", _site.Post("Admin/Home/ChangePassword", "currentPassword", "secret", "newPassword", "").Page);
            Assert.Contains("The current password is wrong.", _site.Post("Admin/Home/ChangePassword", "currentPassword", "wrong", "newPassword", "new").Page);
            Assert.Contains("The password is changed.", _site.Post("Admin/Home/ChangePassword", "currentPassword", "secret", "newPassword", "new").Page);

            // After the change, the old password "secret" no longer matches.
            Assert.Contains("Wrong user name or password.", _site.Post("Admin/Home/Login", "userName", _site.Name, "password", "secret").Page);
            Assert.Equal("/Admin/TicketsAdmin/Dashboard", _site.Post("Admin/Home/Login", "userName", _site.Name, "password", "new").Path);
        }
    }
}
