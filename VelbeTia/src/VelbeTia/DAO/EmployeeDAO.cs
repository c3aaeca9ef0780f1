/*
 * Data access for the PackageEmploy table of staff members, built from DbAccess calls, FilterParam
 * filters and formatted SQL text. Nearly every query adds a CompanyID condition taken from
 * VALVOZOConst.LoginUser, so results stay within the logged-in user's company; loadUserEmployees
 * and UpdateRemark take their scope from the caller instead. Login and password changes store and
 * compare MD5 hashes of the password, encoded as UTF-8. Update falls back to Insert for records
 * without an ID. New employee numbers are built from a one-digit role prefix followed by a
 * four-digit sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenvaNo.VALVOZOHelper;
using VelbeTia.DB;
using System.Data;

namespace VelbeTia.DAO
{
    class EmployeeDAO
    {
        /// <summary>
        /// Nothing ever assigns this field, because the PersonGroups setter is empty. It stays
        /// null, and each read of PersonGroups therefore builds a fresh list through loadGroups.
        /// </summary>
        private static List<string> personGroups = null;
        public EmployeeDAO()
        {
        }

        public static List<string> PersonGroups { get {
            if (null == personGroups) return loadGroups();
            return personGroups;
        }
            private set { }
        }

        /// <summary>
        /// 拿到某单位下的所有成员列表
        /// </summary>
        /// <param name="companyID"></param>
        /// <returns></returns>
        internal static DataTable loadUserEmployees(long companyID)
        {
            return DbAccess.ExecuteSQLForQuery(String.Format("select * from {0} where {1}={2}",
                "PackageEmploy", "CompanyID", companyID)).Tables[0];
        }

        /// <summary>
        /// An ID below 1 means the record is new, so it goes to Insert, which stores the logged-in
        /// user's company instead of emplyee.CompanyID. Password is written exactly as held, so it
        /// must already be the MD5 hash that EmployeeLogin compares against. An exception gives -1,
        /// with its message in sMsg.
        /// </summary>
        internal static int Update(Employee emplyee, out string sMsg)
        {
            sMsg = string.Empty;
            //修改
            if (emplyee.ID < 1) return Insert(emplyee,out sMsg);

            int result = 0;
            try
            {
                result = DbAccess.Update("PackageEmploy",
                    new string[] { "Name", "Phone", "Remark", "Address",
                    "Ident",
                    "EmployNO", "Password",
                    "Sexy", "CompanyID",
                    "Department",
                    "Role"},
                    new object[] { emplyee.Name,emplyee.Phone,emplyee.Remark,emplyee.Address,
                    emplyee.Ident,
                    emplyee.EmployNO,emplyee.Password,
                    emplyee.Sexy, emplyee.CompanyID,emplyee.Department,
                    emplyee.Role},
                     String.Format("{0}={1}", "ID", emplyee.ID));
            }
            catch (Exception e)
            {
                sMsg = e.Message;
                return -1;
            }
            return result;
        }

        /// <summary>
        /// outMsg is preset to the failure text and is left in place even when the login succeeds.
        /// A name containing a single quote is refused before any query runs. The password is
        /// hashed and compared with the stored hash, and a count above zero means a match. A null
        /// name throws on Trim, which the catch block turns into false with the exception message
        /// appended.
        /// </summary>
        internal static bool EmployeeLogin(string employName, string pwd, out string outMsg)
        {
            outMsg = "用户名或密码错误！";
            try
            {
                employName = employName.Trim();
                if (employName.IndexOf("'") >= 0) return false;
                string md5 = EncriptHelper.MD5(pwd, "UTF-8");
                string sql = String.Format("select count(*) from {0} where {1}={2} and {3}='{4}' and {5}='{6}'",
                "PackageEmploy",
                "CompanyID",VALVOZOConst.LoginUser.CompanyID,
                "Name",employName, 
                "Password",md5);
                object scale=DbAccess.ExecuteSQLForScale(sql);
                return scale == null ? false : Int32.Parse(scale.ToString()) > 0;
            }
            catch (Exception ex)
            {
                outMsg += ex.Message;
                return false;
            }
        }

        /// <summary>
        /// CompanyID always comes from the logged-in user, whatever emplyee.CompanyID holds.
        /// Failures return -1 with the exception message in sMsg.
        /// </summary>
        internal static int Insert(Employee emplyee,out string sMsg)
        {
            sMsg = string.Empty;
            int result=0;
            try
            {
            result = DbAccess.Insert("PackageEmploy",
                new string[] {"Name","Phone", "EmployNO",
                "Password", "Department",
                "Address","Remark","Sexy",
                "CompanyID","Role","Ident"},
                new object[] { emplyee.Name,emplyee.Phone,emplyee.EmployNO,emplyee.Password,
                emplyee.Department,emplyee.Address,emplyee.Remark,emplyee.Sexy,
                VALVOZOConst.LoginUser.CompanyID,emplyee.Role,emplyee.Ident});
            }
            catch (Exception e)
            {
                sMsg = e.Message;
                return -1;
            }
            return result;
        }

        /// <summary>
        /// Runs through the command the caller supplies, and does not catch exceptions itself. The
        /// columns are listed in a different order from Insert, but each name stays paired with its
        /// value by index.
        /// </summary>
        internal static int InsertWithCommand(Employee employ, IDbCommand command)
        {
            return DbAccess.InsertWithCommand("PackageEmploy",
                 new string[] { "Name","Phone","EmployNO","Password","Ident","Address","Remark","Sexy",
                "Department","Role","CompanyID"},
                 new object[] {employ.Name,employ.Phone,employ.EmployNO, employ.Password,employ.Ident,employ.Address,employ.Remark,employ.Sexy,
                employ.Department,employ.Role,VALVOZOConst.LoginUser.CompanyID},
                command);
        }

        /// <summary>
        /// 根据DateRow 构造 Employee 实体
        /// </summary>
        /// <param name="dataRow"></param>
        /// <returns></returns>
        private static Employee DataRow2Object(DataRow dataRow)
        {
            Employee employee = new Employee();
            employee.ID = Int64.Parse(dataRow["ID"].ToString());
            employee.Name = dataRow["Name"].ToString();
            employee.Phone = dataRow["Phone"].ToString();
            employee.EmployNO = dataRow["EmployNO"].ToString();
            employee.Password = dataRow["Password"].ToString();
            employee.Department = dataRow["Department"].ToString();
            employee.Role = dataRow["Role"].ToString();
            employee.Address = dataRow["Address"].ToString();
            employee.Remark = dataRow["Remark"].ToString();
            employee.CompanyID = Int64.Parse(dataRow["CompanyID"].ToString());
            employee.Ident = dataRow["Ident"].ToString();
            String tempStr = dataRow["Sexy"].ToString();
            employee.Sexy = string.IsNullOrEmpty(tempStr) ? 2 : Int32.Parse(tempStr);
            
            return employee;
        }

        /// <summary>
        /// 根据用户姓名得到对象
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        internal static Employee loadByEmployName(string name)
        {
            Employee employee = null;
            if (!string.IsNullOrEmpty(name))
            {
                FilterParam fp = new FilterParam("Name", name);
                string sqlFilter = fp.JoinCondition(
                    String.Format(" {0}={1} ", "CompanyID", VALVOZOConst.LoginUser.CompanyID),
                    "sqlserver");
               DataSet ds= DbAccess.Select("PackageEmploy",new string[] {"*"},sqlFilter);
               if (ds.Tables[0].Rows.Count > 0)
               {
                   employee = DataRow2Object(ds.Tables[0].Rows[0]);
               }
               ds = null;
            }
            return employee;
        }

        /// <summary>
        /// 根据员工编号得到对象
        /// </summary>
        /// <param name="sNO"></param>
        /// <returns></returns>
        internal static Employee loadByEmployNO(string sNO)
        {
            Employee employee = null;
            if (!string.IsNullOrEmpty(sNO))
            {
                FilterParam fp = new FilterParam("EmployNO", sNO);
                string sqlFilter = fp.JoinCondition(
                    String.Format(" {0}={1} ", "CompanyID", VALVOZOConst.LoginUser.CompanyID),
                    "sqlserver");
                DataSet ds = DbAccess.Select("PackageEmploy", new string[] { "*" }, sqlFilter);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    employee = DataRow2Object(ds.Tables[0].Rows[0]);
                }
                ds = null;
            }
            return employee;
        }

        /// <summary>
        /// A personId of zero or less returns null without a query. The ID is filtered as a number
        /// rather than as a string.
        /// </summary>
        internal static Employee loadByPersonID(long personId)
        {
            Employee employee = null;
            if (personId>0)
            {
                FilterParam fp = new FilterParam("ID", personId.ToString(),FilterParam.FieldType.Number);
                string sqlFilter = fp.JoinCondition(
                    String.Format(" {0}={1} ", "CompanyID", VALVOZOConst.LoginUser.CompanyID),
                    "sqlserver");
                DataSet ds = DbAccess.Select("PackageEmploy", new string[] { " * " }, sqlFilter);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    employee = DataRow2Object(ds.Tables[0].Rows[0]);
                }
                ds = null;
            }
            return employee;
        }


        /// <summary>
        /// 删除Employ
        /// </summary>
        /// <param name="employ"></param>
        /// <returns></returns>
        public static int Delete(Employee employ)
        {
            return DbAccess.Delete("PackageEmploy", string.Format(" {0}={1} and {2}={3} ",
                "CompanyID", VALVOZOConst.LoginUser.CompanyID,
                "ID", employ.ID));
        }

        /// <summary>
        /// Text that does not parse returns 0 without running the delete.
        /// </summary>
        public static int DeleteByID(string sId)
        {
            long id;
            if (!Int64.TryParse(sId, out id)) return 0;
            return DbAccess.Delete("PackageEmploy", string.Format(" {0}={1} and {2}={3} ",
                "CompanyID", VALVOZOConst.LoginUser.CompanyID,
                "ID", id));
        }


        /// <summary>
        /// 拿到总的记录条数
        /// </summary>
        /// <returns></returns>
        public static int CountAll()
        {
            return DBDAO.CountTableRows("PackageEmploy",
                String.Format(" {0}={1} ", "CompanyID", VALVOZOConst.LoginUser.CompanyID));
        }

        /// <summary>
        /// 更新备注信息
        /// </summary>
        /// <param name="lstIDs"></param>
        /// <param name="sFieldValue"></param>
        /// <returns></returns>
        public static int UpdateRemark(List<string> lstIDs, string sFieldValue)
        {
            return DBDAO.UpdateField(lstIDs, "PackageEmploy", "ID",
                 "Remark", sFieldValue, false);
        }


        /// <summary>
        /// 根据姓名关键字查找员工
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static List<string> SearchByNameKey(string key)
        {
            List<string> list = new List<string>();
            if (string.IsNullOrEmpty(key))
                return list;
            string sGet = string.Empty;
            FilterParam fp = new FilterParam(new string[]{"Name"}, key, FilterParam.FieldType.String, FilterParam.SQLOperator.Contains);
            string sqlFilter = fp.JoinCondition(
                String.Format(" {0}={1} ", "CompanyID", VALVOZOConst.LoginUser.CompanyID),
                "sqlserver");
            DataSet ds = DbAccess.Select("PackageEmploy", new string[] { "Name","Phone" }, sqlFilter);
            for (int i = 0; i < ds.Tables[0].Rows.Count;i++)
            {
                sGet = ds.Tables[0].Rows[i][0].ToString() + "$" + ds.Tables[0].Rows[i][1].ToString();
                list.Add(sGet);
            }
           
            return list;
        }

        /// <summary>
        /// 根据个人手机号关键字查找员工
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static List<string> SearchByPhoneKey(string key)
        {
            List<string> list = new List<string>();
            if (string.IsNullOrEmpty(key))
                return list;
            string sGet = string.Empty;
            FilterParam fp = new FilterParam(new string[] { "Phone"}, key, FilterParam.FieldType.String, FilterParam.SQLOperator.Contains);
            string sqlFilter = fp.JoinCondition(
                String.Format(" {0}={1} ", "CompanyID", VALVOZOConst.LoginUser.CompanyID),
                "sqlserver");
            DataSet ds = DbAccess.Select("PackageEmploy", new string[] { "Name","Phone" }, sqlFilter);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                sGet = ds.Tables[0].Rows[i][0].ToString() + "$" + ds.Tables[0].Rows[i][1].ToString();
                list.Add(sGet);
            }

            return list;
        }

        /// <summary>
        /// Returns a new list of four fixed group names on every call.
        /// </summary>
        public static List<string> loadGroups()
        {
            return new List<string>() { "检录中心", "送货部", "信息中心","客服部"};
        }

        /// <summary>
        /// These three role strings are the ones getRoleHeadNum maps to prefixes 1, 2 and 3.
        /// </summary>
        public static List<string> UserRoles()
        {
            return new List<string>() { "管理员", "检录员", "送货员" };
        }

        /// <summary>
        /// A null name is treated as empty, and quotes are doubled. The format indexes place the
        /// company condition before the name condition.
        /// </summary>
        internal static bool EmployNameExist(string personName)
        {
            string sql = String.Format("select COUNT(*) from {0} where {3}={4} and {1}='{2}'",
                "PackageEmploy","Name",(personName ?? string.Empty).Replace("'", "''"),
                "CompanyID",VALVOZOConst.LoginUser.CompanyID); 
             int count = Int32.Parse(DbAccess.ExecuteSQLForScale(sql).ToString());
             return count > 0;
        }

        /// <summary>
        /// Returns -1 without touching the database when the user is null, the name is empty,
        /// CompanyID is below 1 or the new password is shorter than 6 characters. The update
        /// matches on company and name rather than ID, so every same-named row in that company gets
        /// the new hash.
        /// </summary>
        internal static int UpdatePassword(Employee employUser, string newPwd)
        {
            if (null == employUser) return -1;
            if (String.IsNullOrEmpty(employUser.Name)) return -1;
            if (employUser.CompanyID < 1) return -1;
            if (newPwd.Length < 6) return -1;
            string md5 = EncriptHelper.MD5(newPwd, "UTF-8");
            string sql = String.Format("Update {0} set {1}='{2}' where {3}={4} and {5}='{6}'",
                "PackageEmploy", "Password", md5, "CompanyID", employUser.CompanyID, "Name", employUser.Name.Replace("'", "''"));
            return DbAccess.ExecuteSQL(sql);
        }

        /// <summary>
        /// 客户端专属，试用于忘记密码的时候
        /// </summary>
        /// <param name="txtEmployNO"></param>
        /// <param name="newPwd"></param>
        /// <returns></returns>
        internal static bool resetPassword888888(string txtEmployNO, string newPwd)
        {
            Employee emp = loadByEmployNO(txtEmployNO);
            if (null != emp)
            {
                string sqlResult = null;
                emp.Password = RenvaNo.VALVOZOHelper.EncriptHelper.MD5(newPwd, "UTF-8");
                int rt= Update(emp, out sqlResult);
                return rt > 0;
            }
            return false;
        }


        /// <summary>
        /// Takes the largest existing number with this role's prefix, drops the one-character
        /// prefix and adds one, zero-padded to four digits. For example, prefix "3" with a maximum
        /// of "30042" gives 42 + 1, which produces "30043". With no match, the scalar is null or
        /// DBNull, and DBNull's text is empty, so the count starts at 0 and yields "30001".
        /// </summary>
        internal static string BuildEmployNO(string role)
        {
            int num = -1;
            string roleCode = EmployeeDAO.getRoleHeadNum(role);
            object obj = DbAccess.ExecuteSQLForScale(
                String.Format("select max({0}) from {1} where {2} like '{3}%' and {4}={5}",
                    "EmployNO", "PackageEmploy", "EmployNO", roleCode, "CompanyID",VALVOZOConst.LoginUser.CompanyID));
            if (obj == null || obj.ToString().Length==0)
            {
                num = 0;
            }
            else
            {
                num = Int32.Parse(obj.ToString().Substring(1));
            }
            return roleCode + (num + 1).ToString("D4");
        }

        /// <summary>
        /// Any string other than the three roles returns "5". Each prefix is a single character,
        /// which BuildEmployNO relies on when it strips the prefix.
        /// </summary>
        internal static string getRoleHeadNum(string sRole)
        {
            if (sRole == "送货员")
            {
                return "3";
            }
            if (sRole == "检录员")
            {
                return "2";
            }
            if (sRole == "管理员")
            {
                return "1";
            }
            return "5";
        }
    }
}
