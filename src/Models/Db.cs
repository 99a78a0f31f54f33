/*
 * Runs one SQL text with named parameters against the "Tickets" connection string. It returns
 * every result set as a DataSet, one table per statement.
 */
using System;
using System.Configuration;
using System.Data;
using Npgsql;

namespace Tickets.Models
{
    public static class Db
    {
        public static DataSet Query(string sql, params (string Name, object Value)[] parameters)
        {
            using (var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Tickets"].ConnectionString))
            using (var adapter = new NpgsqlDataAdapter(sql, connection))
            {
                foreach (var parameter in parameters)
                    adapter.SelectCommand.Parameters.AddWithValue(parameter.Name, parameter.Value ?? DBNull.Value);
                var dataSet = new DataSet();
                adapter.Fill(dataSet);
                return dataSet;
            }
        }
    }
}
