/*
 * Lazily builds a single map from handset numbers to shelves, filled on first access from
 * PackageDAO.getAllPersonShelfPair. insertDict adds or overwrites one pair, and Contain looks one
 * up. reloadCache only drops the instance, so the next getInstance call rebuilds it from the
 * database, while existing references keep the old map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelbeTia.DAO;
using VelbeTia.DB;

namespace VelbeTia.DAO
{
    public class PersonShelfCache
    {
        /// <summary>
        /// 存储手机到货位的映射
        /// </summary>
        private Dictionary<string,string> dictPersonShelf=new Dictionary<string,string>();

        private PersonShelfCache()
        {

        }

        /// <summary>
        /// initDict runs only when the instance is first created, so reading the data happens once
        /// per instance.
        /// </summary>
        public static PersonShelfCache getInstance()
        {
            if(_cache==null)
            {
                _cache = new PersonShelfCache();
                _cache.initDict();
            }
            return _cache;
        }

        private void initDict()
        {
            dictPersonShelf=PackageDAO.getAllPersonShelfPair();
        }

        /// <summary>
        /// 对外只允许插入
        /// </summary>
        /// <param name="handset"></param>
        /// <param name="shelf"></param>
        public void insertDict(string handset,string shelf)
        {
            // Pairs with an empty handset or shelf are ignored. An existing handset is reassigned,
            // so each handset keeps exactly one shelf.
            if (string.IsNullOrEmpty(handset) || string.IsNullOrEmpty(shelf)) return;
            if(dictPersonShelf.Keys.Contains(handset))dictPersonShelf[handset] = shelf;
            else
            dictPersonShelf.Add(handset, shelf);
        }

        public static void reloadCache()
        {
            _cache = null;
        }

        public bool Contain(string handset, out string shelf)
        {
            shelf = null;
            if (!string.IsNullOrEmpty(handset))
            {
              // Since inserted shelves are never empty, a null here can only mean the handset is
              // unknown or empty.
              shelf = dictPersonShelf.Keys.Contains(handset) ? dictPersonShelf[handset] : null;
            }
            return shelf!=null;
        }

        private static PersonShelfCache _cache = null;
    }
}
