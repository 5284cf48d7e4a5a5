/*
 * Reads and writes ns_hopdong records through NHibernate, opening a fresh session per method from
 * NHibernateSession.SessionFactory and keeping it in _mySession for the length of its using block.
 * Get_All returns an empty list when there are no rows, while Get_ByID returns null, so callers
 * meet both conventions. Add fills a missing Ma with a new GUID string before saving, SaveOrUpdate
 * picks Save or Update from whether ID is zero, and the delete methods run HQL from ns_hopdongSql.
 * Every write ends with the base class CommitChanges followed by Flush and returns true if nothing
 * throws.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateCor.ServiceImp.Sql;
using nhibernateDa;

#endregion

namespace nhibernateCor.ServiceImp
{
    public class ns_hopdongService : BaseService<ns_hopdong, int>, Ins_hopdongService
    {
        /// <summary>
        /// Every method reassigns this field, and it holds a disposed session once that method's
        /// using block has ended.
        /// </summary>
        private ISession _mySession;

        public ns_hopdongService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }

        /// <summary>
        /// Returns an empty list when the table has no rows.
        /// </summary>
        public IList<ns_hopdong> Get_All()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryString = ns_hopdongSql.Ins_Get_All_ns_hopdong;
                IList<ns_hopdong> result = _mySession.CreateQuery(queryString)
                    .List<ns_hopdong>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                return new List<ns_hopdong>();
            }
        }

        /// <summary>
        /// Unlike Get_All, this returns null when no row has the given ID.
        /// </summary>
        public List<ns_hopdong> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string queryString = ns_hopdongSql.Ins_Get_ByID_ns_hopdong;
                IList<ns_hopdong> result = _mySession.CreateQuery(queryString)
                    .SetParameter("ID", ID)
                    .List<ns_hopdong>();
                if (result.Count > 0)
                {
                    return result.ToList();
                }
                return null;
            }
        }

        public bool Add(IEnumerable<ns_hopdong> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hopdong ns_hopdong in list)
                {
                    // A null or empty Ma receives a new GUID string in its default hyphenated
                    // 36-character form before Save, and a non-empty Ma is kept as given.
                    if (string.IsNullOrEmpty(ns_hopdong.Ma))
                        ns_hopdong.Ma = Guid.NewGuid().ToString();
                    _mySession.Save(ns_hopdong);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool Update(IEnumerable<ns_hopdong> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hopdong ns_hopdong in list)
                {
                    _mySession.Update(ns_hopdong);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool SaveOrUpdate(IEnumerable<ns_hopdong> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_hopdong HopDong in list)
                {
                    // Only an ID of exactly zero is saved as a new row. Any other value, negatives
                    // included, goes to Update, unlike the ID > 0 test in
                    // ns_ds_nghithaisanService.
                    if (HopDong.ID == 0)
                    {
                        _mySession.Save(HopDong);
                    }
                    else
                    {
                        _mySession.Update(HopDong);
                    }
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // All IDs are deleted first, and CommitChanges and Flush run once after the loop.
                // An empty listId still calls both and returns true.
                foreach (int id in listId)
                {
                    IQuery query = _mySession.CreateQuery(ns_hopdongSql.Ins_Delete_By_ID_ns_hopdong);
                    // SetInt32 binds the ID explicitly as an Int32 parameter.
                    query.SetInt32("ID", id);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool DeleteAll()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // One bulk HQL statement removes every row without loading any entities.
                _mySession.CreateQuery(ns_hopdongSql.Ins_Delete_All_ns_hopdong).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
