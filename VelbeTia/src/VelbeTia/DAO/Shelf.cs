/*
 * Describes one row of the Shelf table: the table name, an Access create-table statement,
 * column-name constants, display labels and one property per column. Update and Insert write the
 * six non-key columns through DbAccess. Update issues an UPDATE keyed by ShelfID when the ID is
 * positive and otherwise inserts a new row. ShelfDAO derives from this class and reuses its
 * constants to build its queries.
 */
using System.Collections.Generic;
using VelbeTia.DB;

namespace VelbeTia.DAO
{
    /// <summary>
    /// 货架
    /// </summary>
    public class Shelf
    {
        /// <summary>
        /// 货架表
        /// </summary>
        public const string DB_TABLENAME = "Shelf";
        public const string DB_TABLEALLIA = "货架表";
        /// <summary>
        /// Name is declared unique across the whole table, so a second shelf with an existing name
        /// is rejected by the database even under a different UserID.
        /// </summary>
        public const string DB_SQL_CREATTABLE_ACCESS = "Create Table Shelf(ShelfID int identity(1,1) not null, " +
                                                        "Name varchar(24) not null unique,Code varchar(24) not null,Remark varchar(100) null,UserID long,ShowOrd int,CompanyID long)";
        public const string F_SHELFID = "ShelfID";
        public const string F_NAME = "Name";
        public const string F_CODE = "Code";
        public const string F_REMARK = "Remark";
        public const string F_USERID = "UserID";
        public const string F_SHOWORD = "ShowOrd";
        public const string F_COMPANYID = "CompanyID";


        /// <summary>
        /// 字段
        /// </summary>
        public static Dictionary<string, string> DictFieldName = new Dictionary<string, string> 
                                                            {
                                                              { "ShelfID", "流水ID"}, 
                                                              { "Name", "货架名称" },  
                                                              { "Code", "输入简码"},
                                                              { "Remark", "备注说明" },
                                                              { "ShowOrd", "顺序" },
                                                              { "CompanyID" , "用户单位"}
                                                            };



        private long _shelfID;
        /// <summary>
        /// 主键
        /// </summary>
        public long ShelfID
        {
            get { return _shelfID; }
            set { _shelfID = value; }
        }

        string _name;
        /// <summary>
        /// 货架名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        string _code;
        /// <summary>
        /// 简码缩写
        /// </summary>
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
        string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        private long _userID;
        /// <summary>
        /// 所属用户
        /// </summary>
        public long UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }
        
        /// <summary>
        /// 用户单位ID
        /// </summary>
        private long _companyID;
        /// <summary>
        /// 用户单位ID
        /// </summary>
        public long CompanyID
        {
            get { return _companyID; }
            set { _companyID = value; }
        }
        private int _showOrd;
        /// <summary>
        /// 排序顺序
        /// </summary>
        public int ShowOrd
        {
            get { return _showOrd; }
            set { _showOrd = value; }
        }

        /// <summary>
        /// -1 marks an owner and company not yet assigned; ShowOrd stays 0 and the string fields
        /// stay null until set.
        /// </summary>
        public Shelf()
        {
            this.UserID = -1;
            this.CompanyID = -1;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <returns></returns>
        internal int Update()
        {
            // A new instance has ShelfID 0, so saving it inserts. Both branches send the same six
            // columns in the same order, and each column array must stay aligned with its value
            // array.
            if (this.ShelfID > 0)
            {
                // For ShelfID 7 this yields the condition ShelfID=7.
                string sWhere = string.Format("{0}={1}", F_SHELFID, ShelfID);

                return DbAccess.Update(DB_TABLENAME, new string[] { F_NAME, F_CODE, F_REMARK,F_USERID,F_COMPANYID,F_SHOWORD}, 
                                                        new object[] { this.Name, this.Code, this.Remark, this.UserID, this.CompanyID,this.ShowOrd}, sWhere);
            }
            else
            {
                return this.Insert();
            }
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <returns></returns>
        internal int Insert()
        {
            // ShelfID is left to the identity column; this method does not write the new ID back
            // into the instance, which keeps ShelfID 0.
            return DbAccess.Insert(DB_TABLENAME, new string[] { F_NAME, F_CODE, F_REMARK, F_USERID, F_COMPANYID, F_SHOWORD },
                                                    new object[] { this.Name, this.Code, this.Remark, this.UserID, this.CompanyID,this.ShowOrd});
        }
    }
}
