/*
 * Manages ns_phongban records, which link into a tree through DVTrucThuoc and are grouped by
 * CongTyId, with queries by key, code, parent and company. Most methods open a session into the
 * shared _mySession field and end with the inherited CommitChanges and a flush. Add and
 * UpdateCongtyId run their own transactions instead. GetTree walks a subtree by calling
 * Get_ByDVTrucThuoc once per node, so each node opens a new session. Reads return null instead of
 * an empty list, and the tree walk relies on that null to stop.
 */
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Linq;
using NHibernate.Type;
using System;
using System.Collections.Generic;
using System.Linq;

namespace nhibernateCor.ServiceImp
{
    public class ns_phongbanService : BaseService<ns_phongban,
        System.Int32>, Ins_phongbanService
    {
        private ISession _mySession;

        public ns_phongbanService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {

        }

        /// <summary>
        /// Uses a local stateless session that shadows the _mySession field, so the rows are not
        /// tracked by a session. Contyid is matched against CongTyId, and results follow viTri.
        /// </summary>
        public List<ns_phongban> Get_All(string Contyid)
        {
            using (var _mySession = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                var models = _mySession.CreateQuery("from ns_phongban where CongTyId=:pCongTy order by viTri")
                    .SetParameter("pCongTy", Contyid)
                    .List<ns_phongban>();
                if (models.Count > 0)
                {
                    return models.ToList();
                }
                return null;
            }
        }
        public List<ns_phongban> Get_ByID(int ID)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var models = _mySession.CreateQuery("from ns_phongban where ID=:pID")
                    .SetParameter("pID", ID)
                    .List<ns_phongban>();
                if (models.Count > 0)
                {
                    return models.ToList();
                }
                return null;
            }

        }

        /// <summary>
        /// Returns every row whose MaPhongBan equals MaPB, or null when none do.
        /// </summary>
        public List<ns_phongban> Get_ByMaPhongBan(string MaPB)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var models = _mySession.CreateQuery("from ns_phongban where MaPhongBan=:pMaPhongBan")
                    .SetParameter("pMaPhongBan", MaPB)
                    .List<ns_phongban>();
                if (models.Count > 0)
                {
                    return models.ToList();
                }
                return null;
            }

        }
        /// <summary>
        /// Lists the direct children of unit ChaId in viTri order, or null when there are none.
        /// GetTree depends on that null to end a branch.
        /// </summary>
        public List<ns_phongban> Get_ByDVTrucThuoc(int ChaId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var models = _mySession.CreateQuery("from ns_phongban where DVTrucThuoc=:pDVTrucThuoc order by viTri")
                    .SetParameter("pDVTrucThuoc", ChaId)
                    .List<ns_phongban>();
                if (models.Count > 0)
                {
                    return models.ToList();
                }
                return null;
            }

        }
        /// <summary>
        /// Unlike the other writes, this commits its own transaction. Any exception during the
        /// saves rolls it back and returns false instead of throwing.
        /// </summary>
        public bool Add(IEnumerable<ns_phongban> list)
        {
            using (var sess = NHibernateSession.SessionFactory.OpenSession())
            {
                using (var tx = sess.BeginTransaction())
                {
                    try
                    {
                        // The counter advances only for items that receive a generated Ma. Three
                        // such items saved in the same second get that second's timestamp followed
                        // by 1, 2 and 3.
                        var i = 1;
                        foreach (var item in list)
                        {
                            if (string.IsNullOrEmpty(item.Ma))
                                item.Ma = string.Format("{0}{1}", DateTime.Now.ToString("yyyyMMddHHmmss").ToString(), i++);
                            sess.Save(item);
                        }

                        tx.Commit();
                        return true;
                    }
                    catch (Exception)
                    {
                        tx.Rollback();
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the stored row's ID. A positive ID means an update and is returned unchanged;
        /// otherwise the entity is inserted and the identifier from Save is returned.
        /// </summary>
        public int AddOrUpdate(ns_phongban hs)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                int idTraVe = 0;
                if (hs.ID > 0)//update
                {
                    _mySession.Update(hs);
                    idTraVe = hs.ID;
                }
                else
                {
                    if(string.IsNullOrEmpty(hs.Ma))
                    {
                        // Tries suffixes 0 to 99 and keeps the first key no existing row uses as
                        // Ma. DateTime.Now is read again on each try, so the timestamp part can
                        // change mid-loop. If all 100 keys are taken, Ma stays empty and the
                        // insert still runs.
                        for (int i = 0; i < 100; i++)
                        {
                            string key = string.Format("{0}{1}", DateTime.Now.ToString("yyyyMMddHHmmss").ToString(), i);
                            if (!Query.Any(x => x.Ma.Equals(key)))
                            {
                                hs.Ma = key;
                                break;
                            }
                        }
                    }
                    idTraVe = (int)_mySession.Save(hs);

                }
                CommitChanges();
                _mySession.Flush();
                return idTraVe;
            }
        }

        /// <summary>
        /// Calls Update on every item whatever its ID, unlike AddOrUpdate, so items are never
        /// inserted here.
        /// </summary>
        public bool Update(IEnumerable<ns_phongban> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    _mySession.Update(item);
                }

                CommitChanges();
                _mySession.Flush();
            }


            return true;

        }

        public bool Delete_ByID(int listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                string hqlDelete = "DELETE from ns_phongban t where t.ID = :id";

                _mySession.CreateQuery(hqlDelete)
                       .SetParameter("id", listId)
                       .ExecuteUpdate();

                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool DeleteAll()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.CreateQuery("DELETE FROM ns_phongban")
                    .ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

		/// <summary>
		/// SetParameterList expands MaPB into the IN clause. The result is every row whose code is
		/// in the list, or null if none are.
		/// </summary>
		public List<ns_phongban> Get_ByMaPhongBan(List<string> MaPB)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var models = _mySession.CreateQuery("from ns_phongban where MaPhongBan in (:pMaPhongBan)")
                    .SetParameterList("pMaPhongBan", MaPB)
                    .List<ns_phongban>();
                if (models.Count > 0)
                {
                    return models.ToList();
                }
                return null;
            }

		}
		
        /// <summary>
        /// Collects rootId and all its descendants depth-first, each node before its children. Root
        /// 1 with children 2 and 3, where 2 has child 4, yields 1, 2, 4, 3.
        /// </summary>
        public List<ns_phongban> GetTree(int rootId)
        {
            var root = Getbykey(rootId);
            var lstTree = new List<ns_phongban>();
            GetTree(root, lstTree);
            return lstTree;
        }

        private void GetTree(ns_phongban phongBan, List<ns_phongban> lstTree)
        {
            lstTree.Add(phongBan);
            var lstChild = Get_ByDVTrucThuoc(phongBan.ID);
            if(lstChild==null || lstChild.Count==0)
            {
                return;
            }
            else
            {
                foreach (var item in lstChild)
                {
                    GetTree(item, lstTree);
                }
            }
        }

        /// <summary>
        /// Gives congtyId to every row whose CongTyId is null, in one transaction that is rolled
        /// back and rethrown on failure. If no such rows exist, nothing is begun or flushed.
        /// </summary>
        public void UpdateCongtyId(string congtyId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var models = _mySession.CreateQuery("from ns_phongban where CongTyId is null")
                  .List<ns_phongban>();
                if (models.Count > 0)
                {
                    var lstKhoa = models.ToList();
                    _mySession.Transaction.Begin();
                    try
                    {
                        foreach (var khoa in lstKhoa)
                        {
                            khoa.CongTyId = congtyId;
                            _mySession.Update(khoa);
                        }
                        _mySession.Transaction.Commit();
                    }
                    catch (Exception)
                    {
                        _mySession.Transaction.Rollback();
                        throw;
                    }
                    _mySession.Flush();
                }
            }



        }
    }
}
