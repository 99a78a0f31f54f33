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

        public ActionResult AdminDashboard(int type = 0, int status = 0, int days = 0, string filtertype = "")
        {
            ViewBag.Json = JsonConvert.SerializeObject(Db.Query(TreeSql).Tables[0]);
            ViewBag.Type = type;
            ViewBag.Status = status;
            ViewBag.Days = days;
            ViewBag.filtertype = filtertype;
            return View();
        }
    }
}
