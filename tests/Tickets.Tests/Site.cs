/*
 * Gives the tests a handle on the running site and its PostgreSQL database. The SQL helpers insert
 * groups, users and tickets and return their new ids. Get and Post issue requests through one
 * cookie-keeping HttpClient and require status 200. Tests run one at a time because they count
 * rows in the shared database.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Npgsql;
using Xunit;

// The tests count rows in one shared database.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tickets.Tests
{
    // The running site (./start.sh) and its database, with a name that no earlier run has used.
    public class Site
    {
        /// <summary>
        /// "t" followed by the first 10 hex digits of a new GUID, for example t3f2a9c0d1b, so names
        /// from separate runs and tests do not collide.
        /// </summary>
        public readonly string Name = "t" + Guid.NewGuid().ToString("N").Substring(0, 10);
        /// <summary>
        /// The cookie container keeps the session cookie, so a sign-in lasts across later requests.
        /// </summary>
        public readonly HttpClient Http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri("http://127.0.0.1:8080/")
        };

        public int Sql(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection("Host=127.0.0.1;Database=tickets;Username=tickets;Password=tickets"))
            using (var command = new NpgsqlCommand(sql, connection))
            {
                // Values bind by position as p0, p1 and so on, matching the @p0 and @p1
                // placeholders in the SQL.
                for (var i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i]);
                connection.Open();
                // ExecuteScalar returns the first column of the first row, such as a RETURNING id
                // or a count; a statement with no rows gives null, which Convert.ToInt32 turns
                // into 0.
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        public int Group(string name)
        {
            return Sql("INSERT INTO groups (name) VALUES (@p0) RETURNING group_id", name);
        }

        public int User(string name, int groupId)
        {
            // Every user gets the password "secret", hashed with a bcrypt salt; the tests sign in
            // with it.
            var userId = Sql("INSERT INTO users (user_name, password) VALUES (@p0, crypt('secret', gen_salt('bf'))) RETURNING user_id", name);
            Sql("INSERT INTO group_users VALUES (@p0, @p1)", groupId, userId);
            return userId;
        }

        public int Ticket(string subject, int groupId, int assigneeId, int status, int daysAgo = 0)
        {
            // requested is set daysAgo days before now; the requester is always the same address.
            return Sql("INSERT INTO tickets (subject, requester, requested, group_id, assignee_id, last_status) " +
                       "VALUES (@p0, 'requester@example.com', now() - @p1 * interval '1 day', @p2, @p3, @p4) RETURNING ticket_id",
                subject, daysAgo, groupId, assigneeId, status);
        }

        public string Get(string path)
        {
            var response = Http.GetAsync(path).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return response.Content.ReadAsStringAsync().Result;
        }

        // Posts a form, following a redirect; answers the final page and its address.
        public (string Page, string Path) Post(string path, params string[] namesAndValues)
        {
            var fields = new Dictionary<string, string>();
            // The arguments are read as name/value pairs, so an odd count throws on the last name.
            for (var i = 0; i < namesAndValues.Length; i += 2)
                fields[namesAndValues[i]] = namesAndValues[i + 1];
            var response = Http.PostAsync(path, new FormUrlEncodedContent(fields)).Result;
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // After a redirect is followed, RequestMessage is the final request, so its path names
            // the page that was reached.
            return (response.Content.ReadAsStringAsync().Result, response.RequestMessage.RequestUri.AbsolutePath);
        }
    }
}
