/*
 * Tests the TicketsAdmin actions over HTTP against the running site. Each test adds its own group,
 * users and tickets through Site. It then checks the JSON tables, or the tree embedded in the
 * dashboard page. Counts are compared before and after, because the database is shared with
 * earlier runs.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tickets.Tests
{
    public class DashboardTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets a fresh Site with its own
        /// unique Name.
        /// </summary>
        private readonly Site _site = new Site();

        private JArray Tables(string path)
        {
            return JArray.Parse(_site.Get("Admin/TicketsAdmin/" + path));
        }

        /// <summary>
        /// The ids are sorted, so comparisons do not depend on row order.
        /// </summary>
        private static int[] Ids(JToken table)
        {
            return table.Select(row => (int)row["ticket_id"]).OrderBy(id => id).ToArray();
        }

        [Fact]
        public void DashboardShowsTheGroupTreeAndCarriesItsParameters()
        {
            // The name ends in </script>, so the page shows it raw only if escaping fails.
            var groupName = _site.Name + " </script>";
            var groupId = _site.Group(groupName);
            var ann = _site.User(_site.Name + "ann", groupId);
            var ben = _site.User(_site.Name + "ben", groupId);
            _site.Ticket("a", groupId, ann, 2);
            _site.Ticket("b", groupId, ann, 2);
            _site.Ticket("c", groupId, ann, 3);
            _site.Ticket("d", groupId, ben, 3);

            var page = _site.Get("Admin/TicketsAdmin/AdminDashboard");
            Assert.Contains("<div id=\"jstree\"></div>", page);
            // Takes the JSON array that the page writes after "data": and parses it as the jstree
            // nodes.
            var tree = JArray.Parse(Regex.Match(page, "\"data\": (\\[.*\\]),").Groups[1].Value);
            string Text(string id, string parent) =>
                (string)tree.Single(node => (string)node["id"] == id && (string)node["parent"] == parent)["text"];
            Assert.DoesNotContain(groupName, page);
            Assert.Equal(groupName, Text(groupId.ToString(), "#"));
            Assert.Equal(_site.Name + "ann", Text(ann + "|$|" + groupId, groupId.ToString()));
            // ann has two tickets in status 2, so her status-2 node reads "Open (2)".
            Assert.Equal("Open (2)", Text(ann + "|$|" + groupId + "|$|2", ann + "|$|" + groupId));
            Assert.Equal("Pending (1)", Text(ann + "|$|" + groupId + "|$|3", ann + "|$|" + groupId));
            Assert.Equal("Pending (1)", Text(ben + "|$|" + groupId + "|$|3", ben + "|$|" + groupId));
            // ben has no ticket in status 2, so the tree has no node for it; nodes exist only for
            // statuses that have tickets.
            Assert.DoesNotContain(tree, node => (string)node["id"] == ben + "|$|" + groupId + "|$|2");

            page = _site.Get("Admin/TicketsAdmin/AdminDashboard?type=2&days=7&filtertype=older");
            // The query values have to reach the page's script unchanged.
            Assert.Contains("switch (parseInt(2))", page);
            Assert.Contains("getdatawithdate(\"7\",\"older\");", page);
        }

        [Fact]
        public void AllUserTicketsListsEveryTicketAndCountsByStatus()
        {
            // Table 1 of AllUserTickets holds the per-status counts.
            int Count(JArray tables, int status) => (int)tables[1].Single(s => (int)s["status_id"] == status)["count"];
            // The counts are taken before the inserts, because rows from other tests and runs stay
            // in the database.
            var before = Tables("AllUserTickets");
            var groupId = _site.Group(_site.Name);
            var ann = _site.User(_site.Name + "ann", groupId);
            var open = _site.Ticket("Printer jam", groupId, ann, 2);
            _site.Ticket("b", groupId, ann, 2);
            _site.Ticket("c", groupId, ann, 3);

            var after = Tables("AllUserTickets");
            Assert.Equal(Count(before, 2) + 2, Count(after, 2));
            Assert.Equal(Count(before, 3) + 1, Count(after, 3));
            // No ticket in status 4 was added, so its count must not move.
            Assert.Equal(Count(before, 4), Count(after, 4));
            Assert.Equal("Pending", (string)after[1].Single(s => (int)s["status_id"] == 3)["type"]);
            var row = after[0].Single(ticket => (int)ticket["ticket_id"] == open);
            // The names and order of the columns must follow TicketSql's select list and aliases.
            Assert.Equal(new[] { "ticket_id", "subject", "Requester", "Requested", "Group", "Assignee", "last_status" },
                ((JObject)row).Properties().Select(p => p.Name));
            Assert.Equal("Printer jam", (string)row["subject"]);
            Assert.Equal("requester@example.com", (string)row["Requester"]);
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d$", (string)row["Requested"]);
            Assert.Equal(_site.Name, (string)row["Group"]);
            Assert.Equal(_site.Name + "ann", (string)row["Assignee"]);
            Assert.Equal(2, (int)row["last_status"]);
        }

        [Fact]
        public void AllTicketsListsOnlyTheUsersTickets()
        {
            var groupId = _site.Group(_site.Name);
            var ann = _site.User(_site.Name + "ann", groupId);
            var ben = _site.User(_site.Name + "ben", groupId);
            var first = _site.Ticket("a", groupId, ann, 2);
            var second = _site.Ticket("b", groupId, ann, 3);
            _site.Ticket("c", groupId, ben, 2);

            Assert.Equal(new[] { first, second }, Ids(Tables("AllTickets?user_id=" + ann)[0]));
        }

        [Fact]
        public void AllticketsgroupListsOnlyTheGroupsTickets()
        {
            var groupId = _site.Group(_site.Name);
            var otherGroupId = _site.Group(_site.Name + "other");
            var ann = _site.User(_site.Name + "ann", groupId);
            var first = _site.Ticket("a", groupId, ann, 2);
            var second = _site.Ticket("b", groupId, ann, 5);
            _site.Ticket("c", otherGroupId, ann, 2);

            Assert.Equal(new[] { first, second }, Ids(Tables("Allticketsgroup?group_id=" + groupId)[0]));
        }

        [Fact]
        public void AllticketswithdateSplitsWithinAndOlder()
        {
            var groupId = _site.Group(_site.Name);
            var ann = _site.User(_site.Name + "ann", groupId);
            // At 3 and 10 days old, the two tickets fall on opposite sides of the 7-day cutoff.
            var recent = _site.Ticket("a", groupId, ann, 2, daysAgo: 3);
            var old = _site.Ticket("b", groupId, ann, 2, daysAgo: 10);

            var within = Ids(Tables("Allticketswithdate?days=7&filtertype=within")[0]);
            Assert.Contains(recent, within);
            Assert.DoesNotContain(old, within);
            var older = Ids(Tables("Allticketswithdate?days=7&filtertype=older")[0]);
            Assert.Contains(old, older);
            Assert.DoesNotContain(recent, older);
        }
    }
}
