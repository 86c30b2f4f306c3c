// POSMySQL.POSControl.CDBUtil: opens MySQL connections from web.config's appSettings and runs queries and SQL batches on them.
using System;
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace POSMySQL.POSControl
{
    public class CDBUtil
    {
        // An open connection to the page's own database (appSettings DBServer and DBName).
        public MySqlConnection EstablishConnection()
        {
            return EstablishConnection(ConfigurationManager.AppSettings["DBServer"], ConfigurationManager.AppSettings["DBName"]);
        }

        // An open connection to another database (a brand's, the HQ's) with the same user, password and port; throws when it cannot connect.
        public MySqlConnection EstablishConnection(string server, string databaseName)
        {
            string connectionString = "Server=" + server +
                ";Port=" + ConfigurationManager.AppSettings["DBPort"] +
                ";Database=" + databaseName +
                ";Uid=" + ConfigurationManager.AppSettings["DBUser"] +
                ";Pwd=" + ConfigurationManager.AppSettings["DBPassword"] +
                ";CharSet=utf8mb4;SslMode=Preferred";

            MySqlConnection cnn = new MySqlConnection(connectionString);
            cnn.Open();
            return cnn;
        }

        // The rows that the query returns.
        public DataTable List(string sql, MySqlConnection cnn)
        {
            DataTable dt = new DataTable();
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(sql, cnn))
            {
                adapter.Fill(dt);
            }
            return dt;
        }

        // Runs the SQL: one statement or a batch of statements separated by ';'. An empty batch does nothing.
        public void sqlExecute(string sql, MySqlConnection cnn)
        {
            if (String.IsNullOrWhiteSpace(sql))
            {
                return;
            }
            using (MySqlCommand cmd = new MySqlCommand(sql, cnn))
            {
                cmd.ExecuteNonQuery();
            }
        }
    }
}
