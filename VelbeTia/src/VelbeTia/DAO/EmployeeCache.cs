/*
 * Keeps one lazily created, process-wide DataTable of the logged-in company's employees, loaded
 * through EmployeeDAO. Callers get the shared instance from getInstance, then remove a single row
 * with deleteCache or refetch the whole table with reloadCache.
 */
using System.Data;

namespace VelbeTia.DAO
{
    /// <summary>
    /// 本单位操作员工缓存
    /// </summary>
    class EmployeeCache
    {
        static EmployeeCache _employeeCache = null;
        DataTable _cachetable = null;

        private EmployeeCache()
        {
            loadEmployeeCache();
        }

        private void loadEmployeeCache()
        {
            _cachetable = EmployeeDAO.loadUserEmployees(VALVOZOConst.LoginUser.CompanyID);
            // The key on ID lets rows be found by ID. It is set again after every load because
            // each load replaces the table.
            _cachetable.PrimaryKey = new DataColumn[] { _cachetable.Columns["ID"] };
        }

        internal static EmployeeCache getInstance()
        {
            if (_employeeCache == null)
            {
                _employeeCache = new EmployeeCache();
            }
            return _employeeCache;
        }

        internal void deleteCache(string id)
        {
            // The id goes into the filter unquoted, so it must be a number-like value. Only the
            // first match is removed, and an id that isn't found leaves the table unchanged.
            DataRow[] drs = _cachetable.Select(string.Format(" {0}={1} ", "ID", id));
            if (drs.Length != 0) _cachetable.Rows.Remove(drs[0]);
        }

        internal void reloadCache()
        {
            loadEmployeeCache();
        }
    }
}
