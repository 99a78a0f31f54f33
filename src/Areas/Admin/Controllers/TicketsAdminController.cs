/*
 * Serves the admin dashboard's data from PostgreSQL through Db.Query. AdminDashboard puts the
 * group tree into the view as JSON and passes its query values on to the view. Dashboard and
 * AdminViewTicket render views from DataTable rows. The list actions add a WHERE clause to the
 * shared TicketSql and return every result table as JSON through Tables.
 */
using System.Web.Mvc;
using Newtonsoft.Json;
using Tickets.Models;

namespace Tickets.Areas.Admin.Controllers
{
    public class TicketsAdminController : Controller
    {
        // jstree nodes: each group, its members under it, and under each member one node per status of the member's tickets.
        private const string TreeSql = @"
SELECT g.group_id::text AS id, '#' AS parent, g.name AS text, '' AS status FROM groups g
UNION ALL
SELECT gu.user_id || '|$|' || gu.group_id, gu.group_id::text, u.user_name, ''
FROM group_users gu JOIN users u ON u.user_id = gu.user_id
UNION ALL
SELECT gu.user_id || '|$|' || gu.group_id || '|$|' || s.status_id, gu.user_id || '|$|' || gu.group_id,
       s.type || ' (' || count(*) || ')', s.status_id::text
FROM group_users gu JOIN tickets t ON t.assignee_id = gu.user_id JOIN statuses s ON s.status_id = t.last_status
GROUP BY gu.user_id, gu.group_id, s.status_id, s.type";

        // A ticket row as the page's table reads it.
        private const string TicketSql = @"
SELECT t.ticket_id, t.subject, t.requester AS ""Requester"", to_char(t.requested, 'YYYY-MM-DD HH24:MI') AS ""Requested"",
       g.name AS ""Group"", u.user_name AS ""Assignee"", t.last_status
FROM tickets t LEFT JOIN groups g ON g.group_id = t.group_id LEFT JOIN users u ON u.user_id = t.assignee_id";

        /// <summary>
        /// The LEFT JOIN keeps statuses that have no tickets, and count(t.ticket_id) skips their
        /// NULLs, so those statuses count 0.
        /// </summary>
        private const string StatusCountSql = @"
SELECT s.status_id, s.type, count(t.ticket_id) AS count
FROM statuses s LEFT JOIN tickets t ON t.last_status = s.status_id
GROUP BY s.status_id, s.type ORDER BY s.status_id";

        public ActionResult AdminDashboard(int type = 0, int status = 0, int days = 0, string filtertype = "")
        {
            // EscapeHtml escapes characters such as < and > inside the JSON strings, so a group
            // name ending in </script> does not appear raw in the page.
            ViewBag.Json = JsonConvert.SerializeObject(Db.Query(TreeSql).Tables[0],
                new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeHtml });
            ViewBag.Type = type;
            ViewBag.Status = status;
            ViewBag.Days = days;
            ViewBag.filtertype = filtertype;
            return View();
        }

        public ActionResult Dashboard()
        {
            return View(Db.Query(StatusCountSql).Tables[0]);
        }

        public ActionResult AdminViewTicket(int? ticketid)
        {
            var ticket = Db.Query(TicketSql + " WHERE t.ticket_id = @ticketid", ("ticketid", ticketid)).Tables[0];
            // An unknown id, or no id at all (NULL matches no row), gives 404.
            if (ticket.Rows.Count == 0)
                return HttpNotFound();
            return View(ticket.Rows[0]);
        }

        public ActionResult AllUserTickets()
        {
            // The two statements fill two tables: the tickets first, then the status counts.
            return Tables(TicketSql + ";" + StatusCountSql);
        }

        public ActionResult AllTickets(int? user_id)
        {
            return Tables(TicketSql + " WHERE t.assignee_id = @user_id", ("user_id", user_id));
        }

        public ActionResult Allticketsgroup(int? group_id)
        {
            return Tables(TicketSql + " WHERE t.group_id = @group_id", ("group_id", group_id));
        }

        public ActionResult Allticketswithdate(int days = 0, string filtertype = "")
        {
            // Only "older" selects tickets from before the cutoff; any other value, empty
            // included, selects tickets on or after it. With days=7, the cutoff is now minus 7
            // days; with days=0 and "within", only tickets requested from now on match.
            var requested = filtertype == "older" ? " WHERE t.requested < " : " WHERE t.requested >= ";
            return Tables(TicketSql + requested + "now() - @days * interval '1 day'", ("days", days));
        }

        private ActionResult Tables(string sql, params (string, object)[] parameters)
        {
            // The result is the DataSet's Tables collection, so the JSON is an array that holds
            // one array of row objects per statement.
            return Content(JsonConvert.SerializeObject(Db.Query(sql, parameters).Tables), "application/json");
        }
    }
}
