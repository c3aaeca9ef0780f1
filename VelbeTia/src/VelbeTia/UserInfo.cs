/*
 * Carries the logged-in site user: the user's and company's ids and names, the login level
 * compared against LEVEL_MANAGE, and the SearchFlag string.
 */
namespace VelbeTia
{
    /// <summary>
    /// 登录用户信息（站点用户）
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// 管理员级别：可操作本单位所有站点的数据
        /// </summary>
        public const int LEVEL_MANAGE = 1;

        public long UserID { get; set; }
        public string UserName { get; set; }
        public long CompanyID { get; set; }
        public string CompanyName { get; set; }
        public int LoginLevel { get; set; }
        /// <summary>
        /// 手机扫码查件的站点标识
        /// </summary>
        public string SearchFlag { get; set; }
    }
}
