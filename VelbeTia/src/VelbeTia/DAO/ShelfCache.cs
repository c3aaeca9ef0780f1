/*
 * Keeps a single, lazily created in-memory copy of the shelf table, loaded through
 * ShelfDAO.SearchAll and keyed on ShelfID. Lookups use DataTable.Select to translate between shelf
 * names and codes or to build Shelf objects. Each lookup has its own fallback when nothing
 * matches. updateCache and deleteCache keep the copy in line after database writes, and
 * reloadCache re-reads the whole table. The private fill methods do the row-to-object mapping that
 * ExpressCache gets from ExpressDAO.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows;
using RenvaNo.VALVOZOHelper;
using System.Data;
using VelbeTia.DAO;

namespace VelbeTia.DAO
{
    class ShelfCache
    {
        private DataTable _cachetable = null;
        
        public static ShelfCache getInstance()
        {
            if(_shelfCache==null)
            {
                _shelfCache = new ShelfCache();
            }
            return _shelfCache;
        }

        private ShelfCache()
        {
            loadShelfCache();
        }        

        private void loadShelfCache()
        {
            _cachetable = ShelfDAO.SearchAll();
            // With ShelfID as the primary key, adding a second row with an already cached ID
            // throws ConstraintException.
            _cachetable.PrimaryKey = new DataColumn[] { _cachetable.Columns["ShelfID"] };
        }
        /// <summary>
        /// 更新缓存表
        /// </summary>
        public void reloadCache()
        {
            loadShelfCache();
        }

        internal DataTable SearchAll()
        {
            return _cachetable;
        }

        /// <summary>
        /// 按名称排序拿到所有货位名
        /// </summary>
        public string[] LoadShelfNames()
        {
            if (_cachetable == null) reloadCache();
            DataRow[] drs = _cachetable.Select(" 1=1 ", "Name");
            string[] names = new string[drs.Length];
            int index = 0;
            foreach (DataRow dr in drs)
            {
                names[index++] = dr[String.Format("{0}", "Name")].ToString();
            }
            return names;
        }

        /// <summary>
        /// An empty code returns an empty string. No match, or a matched row with an empty name,
        /// returns the caller's nullString.
        /// </summary>
        public string LoadShelfNameByCode(string sCode,string nullString)
        {
            if (string.IsNullOrEmpty(sCode)) return string.Empty;
            DataRow[] drs = _cachetable.Select(string.Format(" {0}='{1}'  ", "Code", sCode.Replace("'", "''")), "Name");
            if (drs.Length==0) return nullString;
            string name = drs[0][String.Format("{0}", "Name")].ToString();
            if (string.IsNullOrEmpty(name)) return nullString;
            return name;
        }

        /// <summary>
        /// An empty name returns an empty string. An unknown name returns the result of
        /// PinYinHelper.ChineseToPinYinFirster applied to that name, and a matched row with an
        /// empty code returns the name itself.
        /// </summary>
        public string LoadShelfCodeByName(string sName)
        {
            if (string.IsNullOrEmpty(sName)) return string.Empty;
            DataRow[] drs = _cachetable.Select(string.Format(" {0}='{1}'  ", "Name", sName.Replace("'", "''")),"Code");
            if (drs.Length == 0) return PinYinHelper.ChineseToPinYinFirster(sName);
            string code = drs[0][String.Format("{0}", "Code")].ToString();
            if (string.IsNullOrEmpty(code)) return sName;
            return code;
        }

        /// <summary>
        /// Unlike LoadShelfNameByCode, a missing code gives null rather than a caller-chosen
        /// default.
        /// </summary>
        public string LoadShelfNameByCodeNullable(string sCode)
        {
            if (string.IsNullOrEmpty(sCode)) return string.Empty;
            DataRow[] drs = _cachetable.Select(string.Format(" {0}='{1}'  ", "Code", sCode.Replace("'", "''")), "Name");
            if (drs.Length < 1) return null;
            return drs[0][String.Format("{0}", "Name")].ToString();
        }

        public Shelf LoadShelfByName(string sNameValue)
        {
            if (string.IsNullOrEmpty(sNameValue)) return null;
            DataRow[] drs = _cachetable.Select(string.Format(" {0}='{1}'  ", "Name", sNameValue.Replace("'", "''")),"Name");
            if (drs.Length < 1) return null;
            return fillObjByDataRow(drs[0]);
        }

        /// <summary>
        /// An ID below 1 returns null. A match is copied into a new Shelf, so changes to the result
        /// leave the cached row alone.
        /// </summary>
        internal Shelf LoadShelfById(int id)
        {
            if (id < 1) return null;
            DataRow[] drs = _cachetable.Select(string.Format(" {0}='{1}'  ", "ShelfID", id),"Name");
            if (drs.Length < 1) return null;
            return fillObjByDataRow(drs[0], new Shelf());
        }

        /// <summary>
        /// A ShelfID of -1 causes the shelf to be re-read from the database by name. A positive ID
        /// refreshes the cached row in place, or adds a row when none is cached. Any other ID goes
        /// to insert2Cache.
        /// </summary>
        public void updateCache(Shelf shelf)
        {
            if(shelf.ShelfID==-1)
            {
                shelf = ShelfDAO.LoadShelfByName(shelf.Name);
            }
            if (_cachetable == null) return;
            if (shelf.ShelfID > 0)
            {
                DataRow[] results = _cachetable.Select(String.Format(" {0}={1} ",
                    "ShelfID", shelf.ShelfID));
                if (results.Length != 0)
                {
                    fillDataRowFromObj(shelf, results[0]);
                }
                else
                {
                    insert2Cache(shelf);
                }
            }
            else
            {
                insert2Cache(shelf);
            }
        }

        /// <summary>
        /// When there is no ID yet, the saved shelf is fetched by name first. Nothing is added if
        /// it is not found or is already cached. Otherwise a new row is filled and added.
        /// </summary>
        private void insert2Cache(Shelf shelf)
        {
            if(shelf.ShelfID<1)
            {
                shelf = ShelfDAO.LoadShelfByName(shelf.Name);
                if (shelf == null) return;
                DataRow[] results = _cachetable.Select(String.Format(" {0}={1} ",
                    "ShelfID", shelf.ShelfID));
                if (results.Length != 0) return;
            }
            DataRow dr = fillDataRowFromObj(shelf);
            _cachetable.Rows.Add(dr);
        }

        /// <summary>
        /// When no row is passed, a new row is created from this table's schema but not added. The
        /// caller adds it.
        /// </summary>
        private DataRow fillDataRowFromObj(Shelf shelf,DataRow dr=null)
        {
            if (dr == null) dr = _cachetable.NewRow();
            dr["Name"] = shelf.Name;
            dr["Code"] = shelf.Code;
            dr["Remark"] = shelf.Remark;
            dr["UserID"] = shelf.UserID;
            dr["CompanyID"] = shelf.CompanyID;
            dr["ShowOrd"] = shelf.ShowOrd;
            dr["ShelfID"] = shelf.ShelfID;
            return dr;
        }

        /// <summary>
        /// ShelfID, UserID and ShowOrd are parsed strictly, so empty values throw FormatException.
        /// CompanyID uses TryParse, which leaves 0 when parsing fails.
        /// </summary>
        private Shelf fillObjByDataRow(DataRow dr, Shelf shelf=null)
        {
            if (shelf == null) shelf = new Shelf();
            long companyID = -1;
            shelf.ShelfID = Int32.Parse(dr["ShelfID"].ToString());
            shelf.Name = dr["Name"].ToString();
            shelf.Code = dr["Code"].ToString();
            shelf.Remark = dr["Remark"].ToString();
            shelf.UserID = Int64.Parse(dr["UserID"].ToString());
            Int64.TryParse(dr["CompanyID"].ToString(), out companyID);
            shelf.CompanyID = companyID;
            shelf.ShowOrd = Int32.Parse(dr["ShowOrd"].ToString());
            return shelf;
        }

        /// <summary>
        /// shelfID is placed into the filter unquoted. Only the first match is removed, and no
        /// match does nothing.
        /// </summary>
        internal void deleteCache(string shelfID)
        {
            DataRow[] results = _cachetable.Select(String.Format(" {0}={1} ",
                "ShelfID", shelfID));
            if (results.Length != 0)
            {
                _cachetable.Rows.Remove(results[0]);
            }
        }

        private static ShelfCache _shelfCache = null;
    }
}
