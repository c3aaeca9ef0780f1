/*
 * Supplies MySQL client objects (connections, commands, adapters, transactions and readers) to
 * DbAccess. Connections are built from DbAccess.ConnectionString. The factory can also back up the
 * configured database by running mysqldump, with host, port, user and database name taken from
 * that same connection string.
 */
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using MySql.Data.MySqlClient;

namespace VelbeTia.DB
{
    /// <summary>
    /// MySql(MariaDB)数据源工厂
    /// </summary>
    public class MySqlDbFactory : AbstractDbFactory
    {
        public IDbConnection CreateConnection()
        {
            return new MySqlConnection(GetConnectionString());
        }

        public IDbConnection CreateConnection(string strConn)
        {
            return new MySqlConnection(strConn);
        }

        public IDbCommand CreateCommand()
        {
            return new MySqlCommand();
        }

        public IDbDataAdapter CreateDataAdapter()
        {
            return new MySqlDataAdapter();
        }

        public IDbTransaction CreateTransaction(IDbConnection myDbConnection)
        {
            // The transaction starts on the given connection, which must already be open;
            // DbAccess.Run opens it before calling this.
            return myDbConnection.BeginTransaction();
        }

        public IDataReader CreateDataReader(IDbCommand myDbCommand)
        {
            return myDbCommand.ExecuteReader();
        }

        public string GetConnectionString()
        {
            return DbAccess.ConnectionString;
        }

        /// <summary>
        /// 用 mysqldump 备份数据库到目标文件
        /// </summary>
        public bool BackUpDataBase(string sDestPath, out string sRetMsg)
        {
            MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder(GetConnectionString());
            ProcessStartInfo psi = new ProcessStartInfo("mysqldump",
                string.Format("-h {0} -P {1} -u {2} {3}", csb.Server, csb.Port, csb.UserID, csb.Database));
            psi.EnvironmentVariables["MYSQL_PWD"] = csb.Password; //密码不出现在命令行上
            // Shell execution must be off for output redirection and the custom environment
            // variable to take effect.
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.StandardOutputEncoding = Encoding.UTF8;
            try
            {
                using (Process p = Process.Start(psi))
                {
                    // Stderr is read asynchronously while stdout is read to the end, so neither
                    // pipe fills up and stalls the child process.
                    Task<string> error = p.StandardError.ReadToEndAsync();
                    // The whole dump is held in memory as one string before it is written to the
                    // destination file.
                    File.WriteAllText(sDestPath, p.StandardOutput.ReadToEnd());
                    sRetMsg = error.Result;
                    p.WaitForExit();
                    // Success depends on the exit code alone. Stderr text is returned either way,
                    // so a successful run may still carry warnings in sRetMsg.
                    return p.ExitCode == 0;
                }
            }
            catch (System.Exception ex)
            {
                // A failure to start the process or to write the file returns false with the
                // exception message.
                sRetMsg = ex.Message;
                return false;
            }
        }
    }
}
