using System.Data;

namespace VelbeTia.DB
{
    /// <summary>
    /// 数据源操作对象工厂接口
    /// 各数据源(Access、SQLite、MySql等)的工厂类均实现该接口
    /// </summary>
    public interface AbstractDbFactory
    {
        /// <summary>
        /// 创建连接对象
        /// </summary>
        /// <returns></returns>
        IDbConnection CreateConnection();

        /// <summary>
        /// 依据连接字符串创建连接对象
        /// </summary>
        /// <param name="strConn">连接字符串</param>
        /// <returns></returns>
        IDbConnection CreateConnection(string strConn);

        /// <summary>
        /// 创建操作对话对象
        /// </summary>
        /// <returns></returns>
        IDbCommand CreateCommand();

        /// <summary>
        /// 创建适配器对象
        /// </summary>
        /// <returns></returns>
        IDbDataAdapter CreateDataAdapter();

        /// <summary>
        /// 创建事务对象
        /// </summary>
        /// <param name="myDbConnection">连接对象</param>
        /// <returns></returns>
        IDbTransaction CreateTransaction(IDbConnection myDbConnection);

        /// <summary>
        /// 创建数据流对象
        /// </summary>
        /// <param name="myDbCommand">操作对话对象</param>
        /// <returns></returns>
        IDataReader CreateDataReader(IDbCommand myDbCommand);

        /// <summary>
        /// 获取数据源连接字符串
        /// </summary>
        /// <returns></returns>
        string GetConnectionString();

        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="sDestPath">备份目标路径</param>
        /// <param name="sRetMsg">返回信息</param>
        /// <returns></returns>
        bool BackUpDataBase(string sDestPath, out string sRetMsg);
    }
}
