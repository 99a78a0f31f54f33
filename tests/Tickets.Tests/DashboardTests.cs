using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tickets.Tests
{
    public class DashboardTests
    {
        private readonly Site _site = new Site();

        [Fact]
        public void DashboardShowsTheGroupTreeAndCarriesItsParameters()
        {
            var groupId = _site.Group(_site.Name);
            var ann = _site.User(_site.Name + "ann", groupId);
            var ben = _site.User(_site.Name + "ben", groupId);
            _site.Ticket("a", groupId, ann, 2);
            _site.Ticket("b", groupId, ann, 2);
            _site.Ticket("c", groupId, ann, 3);
            _site.Ticket("d", groupId, ben, 3);

            var page = _site.Get("Admin/TicketsAdmin/AdminDashboard");
            Assert.Contains("<div id=\"jstree\"></div>", page);
            var tree = JArray.Parse(Regex.Match(page, "\"data\": (\\[.*\\]),").Groups[1].Value);
            string Text(string id, string parent) =>
                (string)tree.Single(node => (string)node["id"] == id && (string)node["parent"] == parent)["text"];
            Assert.Equal(_site.Name, Text(groupId.ToString(), "#"));
            Assert.Equal(_site.Name + "ann", Text(ann + "|$|" + groupId, groupId.ToString()));
            Assert.Equal("Open (2)", Text(ann + "|$|" + groupId + "|$|2", ann + "|$|" + groupId));
            Assert.Equal("Pending (1)", Text(ann + "|$|" + groupId + "|$|3", ann + "|$|" + groupId));
            Assert.Equal("Pending (1)", Text(ben + "|$|" + groupId + "|$|3", ben + "|$|" + groupId));
            Assert.DoesNotContain(tree, node => (string)node["id"] == ben + "|$|" + groupId + "|$|2");

            page = _site.Get("Admin/TicketsAdmin/AdminDashboard?type=2&days=7&filtertype=older");
            Assert.Contains("switch (parseInt(2))", page);
            Assert.Contains("getdatawithdate(\"7\",\"older\");", page);
        }
    }
}
