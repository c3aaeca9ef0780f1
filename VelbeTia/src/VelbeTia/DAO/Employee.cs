/*
 * Data record for an employee row, with a shared map from property names to Chinese field captions
 * and a helper that converts the sex value between its numeric code and its text.
 */
using System.Collections.Generic;

namespace VelbeTia.DAO
{
    /// <summary>
    /// 操作员工（表 PackageEmploy）
    /// </summary>
    class Employee
    {
        /// <summary>
        /// Keys match the property names, so each field's caption can be looked up by name; for
        /// example, EmployNO gives 工号.
        /// </summary>
        public static Dictionary<string, string> DictFieldName = new Dictionary<string, string>()
        {
            {"ID","流水ID"},
            {"Name","姓名"},
            {"Phone","电话"},
            {"EmployNO","工号"},
            {"Password","密码"},
            {"Department","部门"},
            {"Role","角色"},
            {"Sexy","性别"},
            {"Ident","身份证"},
            {"Address","地址"},
            {"Remark","备注"},
            {"CompanyID","单位ID"}
        };

        public long ID { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string EmployNO { get; set; }
        /// <summary>
        /// 密码的MD5值
        /// </summary>
        public string Password { get; set; }
        public string Department { get; set; }
        public string Role { get; set; }
        public string Address { get; set; }
        public string Remark { get; set; }
        public string Ident { get; set; }
        public long CompanyID { get; set; }
        /// <summary>
        /// 性别：1男 0女 2未知
        /// </summary>
        public int Sexy { get; set; }

        /// <summary>
        /// 性别数值与文字互相转换：1↔男，0↔女，其它为未知(2)
        /// </summary>
        public static string TranslateSex2String(string sex)
        {
            // Converts both ways: "1" gives 男 and 男 gives "1". 未知 gives "2", while "2", null or
            // any other text gives 未知.
            switch (sex)
            {
                case "1": return "男";
                case "0": return "女";
                case "男": return "1";
                case "女": return "0";
                case "未知": return "2";
                default: return "未知";
            }
        }
    }
}
