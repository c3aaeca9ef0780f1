/*
 * Keeps a single, lazily created in-memory copy of the logistics-company table, so lookups by name
 * or ID avoid the database. The constructor loads the rows through ExpressDAO.SearchAll with its
 * default company ID of 0 and keys the table on ID. Queries run DataTable.Select against the copy
 * and map matches back to Express objects through ExpressDAO. After the database changes, callers
 * keep the copy in step with updateCache or deleteCache, or rebuild it with reloadCache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelbeTia.DAO;
using System.Data;
using VelbeTia.DB;
using RenvaNo.VALVOZOHelper;

namespace VelbeTia.DAO
{
    class ExpressCache
    {
        private DataTable _cachetable = null;
        
        public static ExpressCache getInstance()
        {
            if(_cacheInstance==null)
            {
                _cacheInstance=new ExpressCache();
            }
            return _cacheInstance;
        }

        private ExpressCache()
        {
            loadExpressCache();
        }        

        /// <summary>
        /// Making ID the primary key makes DataTable reject a row whose ID is already cached by
        /// throwing ConstraintException.
        /// </summary>
        private void loadExpressCache()
        {
            _cachetable = ExpressDAO.SearchAll();
            _cachetable.PrimaryKey = new DataColumn[] { _cachetable.Columns[ExpressDAO.F_EXPRESSID] };
        }
        /// <summary>
        /// 更新缓存表
        /// </summary>
        public void reloadCache()
        {
            loadExpressCache();
        }

        internal DataTable SearchAll()
        {
            return _cachetable;
        }

        /// <summary>
        /// 按名称排序拿到所有物流公司名
        /// </summary>
        public string[] LoadExpressNames()
        {
            if (_cachetable == null) reloadCache();
            DataRow[] drs = _cachetable.Select(" 1=1 ", Express.F_NAME);
            string[] names = new string[drs.Length];
            int index = 0;
            foreach (DataRow dr in drs)
            {
                names[index++] = dr[String.Format("{0}", Express.F_NAME)].ToString();
            }
            return names;
        }

        /// <summary>
        /// Quotes are doubled because the name is embedded as a literal in a DataTable filter
        /// expression. Only the first match is mapped to an Express.
        /// </summary>
        public Express LoadExpressByName(string sName)
        {
            if (string.IsNullOrEmpty(sName)) return null;
            DataRow[] drs = _cachetable.Select(string.Format(" {0}='{1}'  ", Express.F_NAME, sName.Replace("'", "''")), Express.F_NAME);
            if (drs.Length < 1) return null;
            return ExpressDAO.fillObjByDataRow(drs[0]);
        }

        /// <summary>
        /// An ID below 1 returns null without searching. A match is copied into a new Express, so
        /// changes to the result do not touch the cached row.
        /// </summary>
        internal Express LoadExpressById(int id)
        {
            if (id < 1) return null;
            DataRow[] drs = _cachetable.Select(string.Format(" {0}='{1}'  ", ExpressDAO.F_EXPRESSID, id),Express.F_NAME);
            if (drs.Length < 1) return null;
            return ExpressDAO.fillObjByDataRow(drs[0], new Express());
        }

        /// <summary>
        /// An ExpressID of -1 causes the record to be re-read from the database by name, within the
        /// logged-in company, and a null result stops the update. A positive ID refreshes the
        /// cached row with that ID in place, or adds a row when none is cached. Any other ID goes
        /// to insert2Cache.
        /// </summary>
        public void updateCache(Express express)
        {
            if(express.ExpressID==-1)
            {
                express = ExpressDAO.LoadByExpressName(express.Name);
            }
            if (_cachetable == null || express == null) return;
            if (express.ExpressID > 0)
            {
                DataRow[] results = _cachetable.Select(String.Format(" {0}={1} ",
                   Express.F_EXPRESSID, express.ExpressID));
                if (results.Length != 0)
                {
                    ExpressDAO.fillDataRowFromObj(express, results[0]);
                }
                else
                {
                    insert2Cache(express);
                }
            }
            else
            {
                insert2Cache(express);
            }
        }

        /// <summary>
        /// When there is no ID yet, the saved row is fetched by name first. Nothing is added if the
        /// row is not found or is already cached, which also avoids the primary-key conflict.
        /// </summary>
        private void insert2Cache(Express express)
        {
            if(express.ExpressID<1)
            {
                express = ExpressDAO.LoadByExpressName(express.Name);
                if (express == null) return;
                DataRow[] results = _cachetable.Select(String.Format(" {0}={1} ",
                     Express.F_EXPRESSID, express.ExpressID));
                if (results.Length != 0) return;
            }
            DataRow dr = _cachetable.NewRow();
            dr = ExpressDAO.fillDataRowFromObj(express, dr);
            _cachetable.Rows.Add(dr);
        }

        /// <summary>
        /// sID is placed into the filter unquoted. Only the first matching row is removed, and no
        /// match leaves the cache unchanged.
        /// </summary>
        internal void deleteCache(string sID)
        {
            DataRow[] results = _cachetable.Select(String.Format(" {0}={1} ",
                ExpressDAO.F_EXPRESSID, sID));
            if (results.Length != 0)
            {
                _cachetable.Rows.Remove(results[0]);
            }
        }

        /// <summary>
        /// Companies with an empty NumRule are skipped. When a name appears more than once, the
        /// first row's rule is kept. Only cached rows count, and those are loaded for CompanyID 0.
        /// </summary>
        internal Dictionary<string, string> getCompanyNumRulePairs(long companyID=0)
        {
            DataRow[] drs = _cachetable.Select(string.Format(" {0}={1} ",
                Express.F_COMPANYID,companyID));
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (DataRow dr in drs)
            {
                string sName = dr[ExpressDAO.F_NAME].ToString();
                string sNumRule = dr[ExpressDAO.F_NUMRULE].ToString();
                if(string.IsNullOrEmpty(sNumRule))
                {
                    continue;//无单号规则的物流公司，可能是苹果这样的货运方式，
                    //自然也就是不需要进入大批量建包裹的
                }
                if (!dict.Keys.Contains(sName)) dict.Add(sName, sNumRule);
            }
            return dict;
        }

        /// <summary>
        /// Names are returned in Select order, with duplicates dropped.
        /// </summary>
        internal List<string> getExpressCompanys(long companyID=0)
        {
            DataRow[] drs = _cachetable.Select(string.Format(" {0}={1} ",
                Express.F_COMPANYID, companyID));
            List<string> names = new List<string>();
            foreach (DataRow dr in drs)
            {
                string sName = dr[ExpressDAO.F_NAME].ToString();
                if (!names.Contains(sName)) names.Add(sName);
            }
            return names;
        }

        private static ExpressCache _cacheInstance = null;
    }
}
