/*
 * Keeps an in-memory DataTable of the logged-in user's recipients and answers lookups from it
 * without querying the database. The single instance is created on the first getInstance call,
 * which loads the table and keys it by PersonID; reloadCache loads it again from the database.
 * Searches build DataTable.Select filters with quotes doubled and LIKE wildcards bracketed, and
 * return "Name$Phone" strings or a LocalPerson. updateCache, insert2Cache and deleteCache keep the
 * table in step after the caller changes the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

namespace VelbeTia.DAO
{
	class LocalPersonCache
	{
		static LocalPersonCache _localPersonCache = null;
		DataTable _cachetable = null;
		private LocalPersonCache()
		{
			loadLocalPersonCache();
		}

		private void loadLocalPersonCache()
		{
			_cachetable = LocalPersonDAO.loadUserLocalPerson(VALVOZOConst.LoginUser.UserID);
			// Keying the table by PersonID makes Rows.Add reject a second row with the same id.
			_cachetable.PrimaryKey = new DataColumn[] { _cachetable.Columns["PersonID"] };

		}

		private static string escapeFilterValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		//like 中的通配符与方括号按字面匹配
		private static string escapeLikeValue(string value)
		{
			// Quotes are doubled first, then each [, ], * and % is wrapped in brackets, so "50%"
			// becomes "50[%]" and matches a literal percent sign.
			return Regex.Replace(escapeFilterValue(value), @"[\[\]\*%]", "[$0]");
		}

		/// <summary>
		/// 获取本地收件人缓存实例
		/// </summary>
		/// <returns></returns>
		internal static LocalPersonCache getInstance()
		{
			if (_localPersonCache == null)
			{
				_localPersonCache = new LocalPersonCache();
			}
			return _localPersonCache;
		}
		internal DataTable seachAll()
		{
			return _cachetable;
		}
		internal List<string> searchByPhone(string sKey)
		{//电话只支持从左至右模糊，只支持后4位/后N位含N位/至N位
			List<string> rst = new List<string>();
			// Keys shorter than four characters return an empty list without searching.
			if (_cachetable == null || _cachetable.Rows.Count == 0 || sKey.Length < 4) return rst;
			DataRow[] drs = null;
			string sSafeKey = escapeFilterValue(sKey);
			if (sKey.Length == 4)
			{
				// A key of exactly four characters matches phones ending with it, so "1234"
				// matches 13800001234.
				drs = _cachetable.Select(string.Format("{0} like '%{1}'", LocalPerson.F_PHONE, escapeLikeValue(sKey)));
			}
			else
			{  //后N
				// A longer key containing * must equal the stored phone exactly; any other longer
				// key may match anywhere in the phone.
				if (sKey.Contains("*"))
				 drs = _cachetable.Select(string.Format("{0} = '{1}'", LocalPerson.F_PHONE, sSafeKey));
				else
				drs = _cachetable.Select(string.Format("{0} like '%{1}%'", LocalPerson.F_PHONE, escapeLikeValue(sKey)));
			}
			foreach (DataRow dr in drs)
			{
				rst.Add(dr[string.Format("{0}", LocalPerson.F_PERSONNAME)].ToString() + "$" + dr[string.Format("{0}", LocalPerson.F_PHONE)].ToString());
			}
			return rst;
		}
		internal List<string> searchByReceiver(string sKey)
		{
			//忽略大小写,不支持特殊符号，只支持Name/PYCode,从左至右.根据查出联系方式

			List<string> rst = new List<string>();
			if (_cachetable == null || _cachetable.Rows.Count == 0) return rst;
			string sSafeKey = escapeFilterValue(sKey);
			// Matches an exact pinyin code or a name containing the key, with results sorted by
			// PersonName.
			DataRow[] drs = _cachetable.Select(string.Format(" {0}='{1}' or {2} like '%{3}%'", LocalPerson.F_PINYINCODE, sSafeKey, LocalPerson.F_PERSONNAME, escapeLikeValue(sKey)), LocalPerson.F_PERSONNAME);

			foreach (DataRow dr in drs)
			{
				rst.Add(dr[string.Format("{0}", LocalPerson.F_PERSONNAME)].ToString() + "$" + dr[string.Format("{0}", LocalPerson.F_PHONE)].ToString());
			}
			return rst;
		}


		/// <summary>
		/// 根据姓名加联系电话搜索
		/// </summary>
		/// <param name="Name">收货人姓名</param>
		/// <param name="Phone">联系电话</param>
		/// <returns></returns>
		internal LocalPerson loadByReceiverAndPhone(string Name, string Phone)
		{
			LocalPerson rst = null;
			if (_cachetable == null || _cachetable.Rows.Count == 0) return rst;
			// Name and phone must both match exactly, and only the first matching row is
			// converted.
			DataRow[] drs = _cachetable.Select(string.Format(" {0}='{1}' and {2}='{3}' ", LocalPerson.F_PERSONNAME, escapeFilterValue(Name), LocalPerson.F_PHONE, escapeFilterValue(Phone)));
			if (drs.Length != 0)
			{
				rst = LocalPersonDAO.DataRow2Obj(drs[0]);
			}
			return rst;
		}



		internal void updateCache(LocalPerson person)
		{
			if (_cachetable == null) return;
			// A known id overwrites the cached row in place, or adds a row if the cache has none
			// for it.
			if (person.PersonID > 0)
			{
				DataRow[] drs = _cachetable.Select(string.Format(" {0}={1} ", LocalPerson.F_PERSONID, person.PersonID));
				if (drs.Length != 0)
				{
					LocalPersonDAO.Object2DataRow(person, drs[0]);
				}
				else
				{
					insert2Cache(person);
				}

			}
			else
			{ //没有id的，只能尝试新增和取出id后再更新.
				insert2Cache(person);
			}
		}

		private void insert2Cache(LocalPerson person)
		{  //没有人员id的再使用人员姓名和编号查询可能的人员id
			if (person.PersonID < 1)
			{
				// Without an id, the person is reloaded from the database by name and phone, and
				// the row is built from the database values, not the caller's object. Nothing is
				// added if no record is found or its id is already cached.
				person = LocalPersonDAO.loadByPersonNameAndPhone(person.PersonName, person.Phone);
				if (person == null) return;
				//判断，防止重复
				DataRow[] drs = _cachetable.Select(string.Format(" {0}={1} ", LocalPerson.F_PERSONID, person.PersonID));
				if (drs.Length != 0) return;
			}

			//新增
			DataRow dr = _cachetable.NewRow();
			LocalPersonDAO.Object2DataRow(person, dr);
			_cachetable.Rows.Add(dr);
		}


		internal void deleteCache(string personID)
		{
			DataRow[] drs = _cachetable.Select(string.Format(" {0}={1} ", LocalPerson.F_PERSONID, personID));
			if (drs.Length != 0)
			{
				_cachetable.Rows.Remove(drs[0]);
			}
		}

		internal void reloadCache()
		{
			loadLocalPersonCache();
		}
	}
}
