/*
 * Acts as the gateway for database work. Each public method builds SQL text; then Run opens a
 * fresh connection from the factory, wires a command to it, optionally wraps the work in a
 * transaction, and disposes the connection at the end. Query fills a DataSet, NonQuery runs with
 * positional @p0, @p1… parameters, and Where appends an optional filter. Insert and Update name
 * their parameters in the same order as the values array, so columns and values must line up index
 * by index. CreateDBCommand is the exception: it hands back an open connection that the caller
 * then owns.
 */
using System;
using System.Configuration;
using System.Data;

namespace VelbeTia.DB
{
    /// <summary>
    /// 数据库访问类，各DAO经由数据源工厂访问数据库
    /// </summary>
    public static class DbAccess
    {
        private static string _connectionString;
        private static AbstractDbFactory _factory;

        /// <summary>
        /// 数据库连接字符串，默认取配置文件中的 VelbeTia 连接
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                // On first use the value is read from the "VelbeTia" connection string in the
                // config file. A value assigned through the setter replaces it, and the factory
                // reads this property each time it creates a connection.
                if (_connectionString == null)
                    _connectionString = ConfigurationManager.ConnectionStrings["VelbeTia"].ConnectionString;
                return _connectionString;
            }
            set { _connectionString = value; }
        }

        /// <summary>
        /// 当前数据源工厂（DataBaseType=mysql）
        /// </summary>
        public static AbstractDbFactory Factory
        {
            get
            {
                // Created on first use and kept; the factory is always a MySqlDbFactory.
                if (_factory == null) _factory = new MySqlDbFactory();
                return _factory;
            }
        }

        /// <summary>
        /// The using block disposes the connection on every path, including exceptions. Without a
        /// transaction, the action's result is returned directly. With one, the commit happens only
        /// after the action succeeds, and any exception rolls back and rethrows the original.
        /// </summary>
        private static T Run<T>(bool withTrans, Func<IDbCommand, T> action)
        {
            using (IDbConnection conn = Factory.CreateConnection())
            {
                conn.Open();
                IDbCommand cmd = Factory.CreateCommand();
                cmd.Connection = conn;
                if (!withTrans) return action(cmd);
                cmd.Transaction = Factory.CreateTransaction(conn);
                try
                {
                    T ret = action(cmd);
                    cmd.Transaction.Commit();
                    return ret;
                }
                catch
                {
                    cmd.Transaction.Rollback();
                    throw;
                }
            }
        }

        private static DataSet Query(IDbCommand cmd, string sql)
        {
            cmd.CommandText = sql;
            IDbDataAdapter adapter = Factory.CreateDataAdapter();
            adapter.SelectCommand = cmd;
            DataSet ds = new DataSet();
            adapter.Fill(ds);
            return ds;
        }

        private static int NonQuery(IDbCommand cmd, string sql, object[] values = null)
        {
            cmd.CommandText = sql;
            // Clearing the parameters matters when a command is reused, as InsertWithCommand
            // allows; otherwise @p values left from an earlier statement would still be attached.
            cmd.Parameters.Clear();
            for (int i = 0; values != null && i < values.Length; i++)
            {
                IDbDataParameter p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                // Null values are sent as DBNull so the provider writes SQL NULL.
                p.Value = values[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd.ExecuteNonQuery();
        }

        private static string Where(string sql, string where)
        {
            // A null, empty or whitespace-only filter leaves the SQL unchanged, so a filter of "
            // " gives "select a from t" with no where clause.
            return string.IsNullOrEmpty(where) || where.Trim().Length == 0 ? sql : sql + " where " + where;
        }

        public static DataSet ExecuteSQLForQuery(string sql)
        {
            // Even reads run inside a transaction here; the NoTrans variant skips it.
            return Run(true, cmd => Query(cmd, sql));
        }

        public static DataSet ExecuteSQLForQueryNoTrans(string sql)
        {
            return Run(false, cmd => Query(cmd, sql));
        }

        /// <summary>
        /// 执行SQL，返回影响行数
        /// </summary>
        public static int ExecuteSQL(string sql)
        {
            return Run(true, cmd => NonQuery(cmd, sql));
        }

        public static int ExecuteSQLNoTrans(string sql)
        {
            return Run(false, cmd => NonQuery(cmd, sql));
        }

        /// <summary>
        /// 返回首行首列，无记录时为null
        /// </summary>
        public static object ExecuteSQLForScale(string sql)
        {
            // The scalar runs without a transaction and returns null when the query yields no
            // rows.
            return Run(false, cmd =>
            {
                cmd.CommandText = sql;
                return cmd.ExecuteScalar();
            });
        }

        public static DataSet Select(string table, string[] columns, string where)
        {
            return ExecuteSQLForQuery(Where(string.Format("select {0} from {1}", string.Join(",", columns), table), where));
        }

        public static int Insert(string table, string[] columns, object[] values)
        {
            return Run(true, cmd => InsertWithCommand(table, columns, values, cmd));
        }

        /// <summary>
        /// 在给定的命令对象（连接）上插入一行
        /// </summary>
        public static int InsertWithCommand(string table, string[] columns, object[] values, IDbCommand command)
        {
            string[] names = new string[columns.Length];
            // Parameter names follow value positions, so columns {Name, Phone} give "insert into
            // t(Name,Phone) values(@p0,@p1)".
            for (int i = 0; i < columns.Length; i++) names[i] = "@p" + i;
            return NonQuery(command, string.Format("insert into {0}({1}) values({2})", table,
                string.Join(",", columns), string.Join(",", names)), values);
        }

        public static int Update(string table, string[] columns, object[] values, string where)
        {
            string[] sets = new string[columns.Length];
            // For columns {Name, Phone} this builds "Name=@p0,Phone=@p1", bound by position to
            // values.
            for (int i = 0; i < columns.Length; i++) sets[i] = columns[i] + "=@p" + i;
            string sql = Where(string.Format("update {0} set {1}", table, string.Join(",", sets)), where);
            return Run(true, cmd => NonQuery(cmd, sql, values));
        }

        public static int Delete(string table, string where)
        {
            // Unlike Select and Update, this goes without the Where helper, so a where text is
            // always written into the statement.
            return ExecuteSQL(string.Format("delete from {0} where {1}", table, where));
        }

        /// <summary>
        /// 创建一个已打开连接的命令对象，调用方用完后关闭其连接
        /// </summary>
        public static IDbCommand CreateDBCommand()
        {
            // This connection is opened and not disposed here; the caller must close
            // cmd.Connection when done.
            IDbConnection conn = Factory.CreateConnection();
            conn.Open();
            IDbCommand cmd = Factory.CreateCommand();
            cmd.Connection = conn;
            return cmd;
        }
    }
}
