/*
 * Holds process-wide static state: app.config settings, the logged-in user with company data, user
 * preferences, and the layout of forms and grids kept in the local XML INI file. RemarksUssally
 * and ExpressCompanys load once on first read and keep the result until it is set or cleared.
 * SaveExpressCompanys rewrites the company's stored list and then clears the ExpressCompanys
 * cache, so the next read reloads it. ExpressCompanys and SaveExpressCompanys read
 * LoginUser.CompanyID, so LoginUser must be set before either is used. The layout helpers use the
 * form name as INI section and the grid name or "Size" as key, so each Load pairs with its Save.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using RenvaNo.VALVOZOHelper;
using VelbeTia.DAO;
using VelbeTia.DB;

namespace VelbeTia
{
    /// <summary>
    /// 系统常量与运行期状态
    /// </summary>
    public static class VALVOZOConst
    {
        #region 程序与站点
        public static bool APP_ISDEBUG = false;
        public static string CurrentVersion;
        /// <summary>
        /// 软件厂商的会员网站（短信、登录、升级）
        /// </summary>
        public static string WebSite;
        public static string ProdCode = "VelbeTia";
        public static string UpdateXMLFile { get { return string.Format("http://{0}/Update/UpdateList.xml", WebSite); } }
        /// <summary>
        /// Read once, when the class is first used; ConfigurationManager gives null if the key is
        /// absent.
        /// </summary>
        public static string DataBaseType = ConfigurationManager.AppSettings["DataBaseType"];
        /// <summary>
        /// The trailing separator is trimmed because TemplateFile starts with one and is meant to
        /// be appended to this path.
        /// </summary>
        public static string AppRootPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        /// <summary>
        /// 标签打印模板（相对程序目录）
        /// </summary>
        public static string TemplateFile = Path.DirectorySeparatorChar + "BiaoQianTemplate.xml";
        public static string DataTimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 本地配置文件（INI格式的XML），首次使用时建立
        /// </summary>
        public static string ConfigINIXMLFile
        {
            get
            {
                string file = Path.Combine(AppRootPath, "VelbeTia.ini.xml");
                // The existence check runs on every read; an IniXmlHelper is built and discarded
                // only when the file is absent.
                if (!File.Exists(file)) new IniXmlHelper(file);
                return file;
            }
        }
        #endregion

        #region 登录信息
        /// <summary>
        /// Null until login; ExpressCompanys and SaveExpressCompanys dereference it.
        /// </summary>
        public static UserInfo LoginUser;
        /// <summary>
        /// 本单位的站点用户：UserID→用户名
        /// </summary>
        public static Dictionary<string, string> CompanyUsers = new Dictionary<string, string>();
        public static string EMPower = string.Empty;
        public static string UserAppKey = string.Empty;
        public static string SMSAppkey = string.Empty;
        /// <summary>
        /// Keyed by config code; a missing key means the switch was never loaded, which
        /// IsQRCodeNeeded treats as off.
        /// </summary>
        public static Dictionary<string, UserConfig> DictUserConfig = new Dictionary<string, UserConfig>();
        #endregion

        #region 用户设置
        public static bool IsSpeakVoice = true;
        public static bool IsPrintBiaoQian = false;
        public static int iOldPackageDays = -1;
        public static decimal Package_MaxFee = 300;
        public static decimal Package_DefaultFee = 0;
        public static string Package_DefaultCompany = string.Empty;
        public static string FetchCodeRule;

        public static bool IsQRCodeNeeded
        {
            get
            {
                // ContainsKey guards the indexer against KeyNotFoundException, and only OnOff
                // equal to 1 counts as on.
                return DictUserConfig.ContainsKey(UserConfig.CODE_PKGQUERY_QRCODEPAINT)
                    && DictUserConfig[UserConfig.CODE_PKGQUERY_QRCODEPAINT].OnOff == 1;
            }
        }

        private static string[] _remarksUssally = null;
        /// <summary>
        /// 常用备注（配置文件 UserData/DicRemarks）
        /// </summary>
        public static string[] RemarksUssally
        {
            get
            {
                // Null means not loaded yet. An empty INI value yields an empty array, which is
                // cached, so the file is not read again. "a,,b" gives ["a","b"], but entries are
                // not trimmed.
                if (_remarksUssally == null)
                    _remarksUssally = new IniXmlHelper(ConfigINIXMLFile).IniReadValue("UserData", "DicRemarks", "")
                        .Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                return _remarksUssally;
            }
            set { _remarksUssally = value; }
        }

        private static string[] _expressCompanys = null;
        /// <summary>
        /// 本单位支持的物流公司，本单位未设置时取系统公用列表
        /// </summary>
        public static string[] ExpressCompanys
        {
            get
            {
                if (_expressCompanys == null)
                {
                    List<string> names = ExpressDAO.LoadExpressNames(LoginUser.CompanyID);
                    // Used only when the company has no list of its own; an empty result from both
                    // sources is still cached as an empty array.
                    if (names.Count == 0) names = ExpressCache.getInstance().getExpressCompanys(0);
                    _expressCompanys = names.ToArray();
                }
                return _expressCompanys;
            }
            set { _expressCompanys = value; }
        }

        /// <summary>
        /// 保存本单位支持的物流公司（逗号分隔），替换原有列表；返回未能保存的公司及原因，全部保存时为空
        /// </summary>
        public static string SaveExpressCompanys(string names)
        {
            List<string> lstNew = new List<string>();
            foreach (string name in names.Split(','))
            {
                // Trims, skips blanks and drops duplicates, so " A,B,A,," becomes [A, B].
                if (name.Trim().Length > 0 && !lstNew.Contains(name.Trim())) lstNew.Add(name.Trim());
            }
            foreach (System.Data.DataRow dr in ExpressDAO.SearchAll(LoginUser.CompanyID).Rows)
            {
                // List.Remove returns true and removes the name when it is found. A stored name
                // that is still wanted is kept and not saved again, and any other stored row is
                // deleted. Stored {A,B} with input "B,C" deletes A, keeps B and leaves only C to
                // save. If B is stored twice, the first row consumes B and the second is deleted.
                if (!lstNew.Remove(dr[Express.F_NAME].ToString())) ExpressDAO.DeleteById(dr[Express.F_EXPRESSID].ToString());
            }
            string sError, sErrors = string.Empty;
            foreach (string name in lstNew)
            {
                // A failed save does not stop the others, and the deletions above have already
                // run. Each failure adds a line "name：reason".
                if (!ExpressDAO.Save(new Express() { Name = name, CompanyID = LoginUser.CompanyID }, out sError)) sErrors += name + "：" + sError + "\n";
            }
            // Cleared even when some saves failed, so the next read shows what is actually stored.
            _expressCompanys = null;
            return sErrors;
        }
        #endregion

        #region 运行期状态
        public static List<string> ListExpressNOSigned = new List<string>();
        /// <summary>
        /// 包裹数据有变动，查询窗体需要刷新
        /// </summary>
        public static bool MsgPackageNeedRefresh = false;
        #endregion

        #region 界面配置（保存在本地配置文件）
        public static void LoadUserGridViewConfig(string formName, DataGridView grid)
        {
            string sCols = new IniXmlHelper(ConfigINIXMLFile).IniReadValue(formName, grid.Name, "");
            foreach (string sCol in sCols.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] arr = sCol.Split(':');
                if (arr.Length != 3 || !grid.Columns.Contains(arr[0])) continue;
                // Each entry is "column:displayIndex:width", separated by ';'. Entries without
                // three parts, or naming a column the grid lacks, are skipped. A non-numeric part
                // throws FormatException from int.Parse. On a 3-column grid, "colA:9:80" sets
                // DisplayIndex 2 and Width 80.
                grid.Columns[arr[0]].DisplayIndex = Math.Min(int.Parse(arr[1]), grid.Columns.Count - 1);
                grid.Columns[arr[0]].Width = int.Parse(arr[2]);
            }
        }

        public static void SaveUserGridViewConfig(string formName, DataGridView grid)
        {
            List<string> lstCols = new List<string>();
            foreach (DataGridViewColumn col in grid.Columns)
            {
                // Writes every column in collection order, hidden ones included, and overwrites
                // the whole key.
                lstCols.Add(string.Format("{0}:{1}:{2}", col.Name, col.DisplayIndex, col.Width));
            }
            new IniXmlHelper(ConfigINIXMLFile).IniWrite(formName, grid.Name, string.Join(";", lstCols.ToArray()));
        }

        public static void LoadUserFormConfig(Form form)
        {
            string[] arr = new IniXmlHelper(ConfigINIXMLFile).IniReadValue(form.Name, "Size", "").Split(',');
            // An empty value splits to one element, so a form never saved keeps its designer size.
            if (arr.Length == 2) form.Size = new System.Drawing.Size(int.Parse(arr[0]), int.Parse(arr[1]));
        }

        public static void SaveUserFormConfig(Form form)
        {
            new IniXmlHelper(ConfigINIXMLFile).IniWrite(form.Name, "Size", form.Width + "," + form.Height);
        }
        #endregion

        /// <summary>
        /// 修复数据库结构：执行程序目录下的 schema.sql（只建缺少的表）
        /// </summary>
        public static void repairMDBStructure(bool silent)
        {
            try
            {
                // The whole script goes to ExecuteSQLNoTrans in one call. A missing schema.sql
                // throws, is caught below and is logged.
                DbAccess.ExecuteSQLNoTrans(File.ReadAllText(Path.Combine(AppRootPath, "schema.sql")));
                if (!silent) MessageBox.Show("数据库结构检查修复完成！");
            }
            catch (Exception ex)
            {
                // The log is written whether or not the call is silent; silent only suppresses the
                // message boxes.
                LogHelper.WriteLog("修复数据库失败：" + ex.Message);
                if (!silent) MessageBox.Show("修复数据库失败：" + ex.Message);
            }
        }
    }
}
