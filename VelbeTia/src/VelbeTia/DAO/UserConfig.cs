/*
 * Holds one row of the UserConfig table: a per-user setting identified by Code, with a text
 * ConfigVal, an integer OnOff, a label and a description. The class also carries the known setting
 * codes, the pick-up code rule names, the table name, the Access DDL and the column names. Update
 * writes by Id when Id is positive and otherwise inserts. FillByDataSet loads an instance from one
 * row of a DataSet's first table, and UserConfigDAO uses it for every read.
 */
using System.Collections.Generic;
using System.Data;
using VelbeTia.DB;
using RenvaNo.VALVOZOHelper;

namespace VelbeTia.DAO
{
    /// <summary>
    /// 用户配置
    /// </summary>
    public class UserConfig
    {
        /// <summary>
        /// The CODE_ values are what the Code column stores and must fit its varchar(24). Renaming
        /// one leaves rows saved under the old value unmatched.
        /// </summary>
        internal static readonly string CODE_ENTER_DEFAULTFEE = "ENTER_DEFAULTFEE";//录入时默认费用项目
        internal static readonly string CODE_ENTER_DEFAULTEXPRESS = "ENTER_DEFAULTEXPRESS";//默认快递公司
        internal static readonly string CODE_ENTER_MESSAGEAFTERENTER = "ENTER_MESSAGEAFTERENTER";//入库后信息
        internal static readonly string CODE_PKGQUERY_QRCODEPAINT = "PKGQUERY_QRCODEPAINT";//查询结果中显示快递码
        internal static readonly string CODE_ENTER_MAXIMUNFEE = "ENTER_MAXIMUNFEE";//金额报警界限
        internal static readonly string CODE_ENTEROUT_SPEAKVOICE = "ENTEROUT_SPEAKVOICE";//出入时语音提示


        internal static readonly string CODE_ENTER_PRINTLABEL = "ENTER_PRINTLABEL";//入库标签打印验证
        /// <summary>
        /// This code and CODE_EXPRESSCOMPANYS keep the CODE_ prefix inside the stored string while
        /// the others do not, so always use the constant rather than rebuilding the string.
        /// </summary>
        internal static readonly string CODE_OLDPACKAGE_DAYS = "CODE_OLDPACKAGE_DAYS";//超时件搜索结果=>对系统打印后无人入库的包裹进行规整的判断=>超过多少天无人入库的包裹进行规整

        /// <summary>
        /// 取件码生成规则
        /// </summary>
        internal static readonly string CODE_FETCHCODE_BUILDRULE = "FETCHCODE_BUILDRULE";//取件码生成规则

        internal static readonly string CODE_EXPRESSCOMPANYS = "CODE_EXPRESSCOMPANYS";//常用快递公司设置

        /// <summary>
        /// Pick-up code rule names; unlike the setting codes they are public.
        /// </summary>
        public static readonly string FETCHCODERULE_5RANDOM = "五位随机码";
        public static readonly string FETCHCODERULE_TODAYORDER = "当日顺序码";
        public static readonly string FETCHCODERULE_TODAYRANDOM = "当日随机码";
        public static readonly string FETCHCODERULE_SHELFRANDOM = "货架随机码";
        public static readonly string FETCHCODERULE_SHELFORDER = "货架顺序码";


  

        public static readonly string FETCHCODERULE_NOFETCHCODE = "不需取件码";

      


        internal const string DB_TABLENAME = "UserConfig";
        internal const string DB_TABLEALLIA = "用户配置表";


        /// <summary>
        /// Id is an identity column; ConfigVal holds up to 50 characters and Descripe is nullable.
        /// </summary>
        internal const string DB_SQL_CREATTABLE_ACCESS = "Create Table UserConfig(Id long identity(1,1) not null, " +
                                                    "UserID long not null,Code varchar(24) not null,Label varchar(60),ConfigVal varchar(50),Descripe varchar(60) null,OnOff int)";
        public const string F_ID = "Id";
        public const string F_USERID = "UserID"; 
        public const string F_CODE = "Code";
        public const string F_LABEL = "Label";
        public const string F_ONOFF = "OnOff";
        public const string F_CONFIGVAL = "ConfigVal";
        public const string F_DESCRIPE = "Descripe";
       


        /// <summary>
        /// 流水ID
        /// </summary>
        public long Id
        {
            get;
            set;
        }


        /// <summary>
        /// 默认管理员账户
        /// </summary>
        internal const string COMMON_USERNAME = "$system$";//系统默认，这里考虑到所有管理员都可以查询修改的情况。

        /// <summary>
        /// 字段
        /// </summary>
        public static Dictionary<string, string> DictFieldName = new Dictionary<string, string> 
                                                            {
                                                              { "Id", "流水ID"}, 
                                                              { "UserID", "用户ID" },  
                                                              { "Code", "设置项编码"},
                                                              { "ConfigVal", "设置值"},
                                                              {"Label","标签"},
                                                              {"OnOff","是否"},
                                                              {"Descripe","设置描述"}
                                                            };
     

        /// <summary>
        /// 编码
        /// </summary>
        public string Code
        {
            get;
            set;
        }


        /// <summary>
        /// 设置项名称
        /// </summary>
        public string Label
        {
            get;
            set;
        }

        /// <summary>
        /// 设置值
        /// </summary>
        public string ConfigVal
        {
            get;
            set;
        }

     

        /// <summary>
        /// 备注
        /// </summary>
        public string Descripe
        {
            get;
            set;
        }

        public int OnOff
        {
            get;
            set;
        }

        public long UserID
        {
            get;
            set;
        }

        /// <summary>
        /// 保存(没有ID执行插入，有执行更新)或插入
        /// </summary>
        /// <returns></returns>
        internal int Update()
        {
            // A negative UserID returns -1 without touching the database. A new instance has
            // UserID 0, which passes this check.
            if (UserID<0)
                return -1;

            // A positive Id updates that row; Id 0, the default, falls through to Insert.
            if (Id > 0)
            {
               return DbAccess.Update(DB_TABLENAME, new string[] { F_USERID, F_CODE, F_CONFIGVAL, F_LABEL,F_DESCRIPE,F_ONOFF },
                                                    new object[] { UserID, Code, ConfigVal, Label, Descripe,OnOff }, 
                                                    string.Format("{0}={1}", F_ID, Id));
            }
            return this.Insert();
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <returns></returns>
        internal int Insert()
        {
             // Id is left to the identity column and is not written back into the instance.
             return DbAccess.Insert(DB_TABLENAME, new string[] { F_USERID, F_CODE, F_CONFIGVAL, F_LABEL,F_DESCRIPE,F_ONOFF},
                                                                new object[] {UserID,Code, ConfigVal, Label, Descripe,OnOff});

        }

        /// <summary>
        /// 依据DataSet填充实例
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="iRow"></param>
        internal void FillByDataSet(DataSet ds, int iRow = 0)
        {
            // A null DataSet or an empty first table leaves the instance unchanged. iRow is not
            // checked against the row count, so an index past the last row throws.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return;
            // Columns are read by name, so the column order returned by select * does not matter.
            this.Id = int.Parse(ds.Tables[0].Rows[iRow][F_ID].ToString());
            this.UserID= long.Parse(ds.Tables[0].Rows[iRow][F_USERID].ToString());
            this.Code = ds.Tables[0].Rows[iRow][F_CODE].ToString();
            this.Descripe = ds.Tables[0].Rows[iRow][F_DESCRIPE].ToString();
            this.OnOff = int.Parse(ds.Tables[0].Rows[iRow][F_ONOFF].ToString());
            this.Label = ds.Tables[0].Rows[iRow][F_LABEL].ToString();
            this.ConfigVal = ds.Tables[0].Rows[iRow][F_CONFIGVAL].ToString();
        }
    }
}
