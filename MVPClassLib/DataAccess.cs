using System.Configuration;
using System.Data;
using Npgsql;

namespace MVPClassLib.DataAccess
{
    /// <summary>
    /// Reads the database whose connection string is joined from the two appSettings named.
    /// </summary>
    public class DataAccess
    {
        string ConnectionString;

        public DataAccess(string ServerKey, string CredentialKey)
        {
            ConnectionString = ConfigurationManager.AppSettings[ServerKey] + ";" + ConfigurationManager.AppSettings[CredentialKey];
        }

        /// <summary>
        /// Runs a SELECT whose values are @p0, @p1, ... and returns its rows.
        /// </summary>
        public DataTable GetDataTable(string Query, params object[] Values)
        {
            DataTable dt = new DataTable();
            using (NpgsqlConnection con = new NpgsqlConnection(ConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(Query, con))
            {
                for (int i = 0; i < Values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, Values[i]);
                new NpgsqlDataAdapter(cmd).Fill(dt);
            }
            return dt;
        }
    }
}
