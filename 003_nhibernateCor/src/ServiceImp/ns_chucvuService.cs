/*
 * Reads and writes ns_chucvu rows through NHibernate, each method opening its own session from
 * NHibernateSession.SessionFactory and disposing it before returning. Reads use HQL and return
 * null rather than an empty list when nothing matches. Writes issue saves, updates or bulk deletes
 * in a regular session, then call the base CommitChanges and flush before the session closes. Add
 * fills blank Ma and NhomChucVu values before saving, and updateTenChucVuRong rewrites blank Ten
 * values in one stateless transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.IService;
using NHibernate;
using NHibernate.Linq;
using nhibernateCor.Domain;

namespace nhibernateCor.ServiceImp
{
    public class ns_chucvuService : nhibernateDa.BaseService<ns_chucvu, int>, Ins_chucvuService
    {
        /// <summary>
        /// Holds the session opened by whichever method is running; every method reassigns it in a
        /// using block, so it is disposed at the end of that method and must not be reused
        /// afterwards.
        /// </summary>
        private ISession _mySession;
        #region Constructors
        public ns_chucvuService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {
        }
        #endregion
        public IList<ns_chucvu> Get_All()
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Sorted by NhomChucVu ascending so rows of the same group come out together; an
                // empty table yields null, not an empty list.
                IList<ns_chucvu> LList = _mySession.CreateQuery("from ns_chucvu ND order by NhomChucVu asc ").List<ns_chucvu>();
                if (LList.Count > 0)
                {
                    return LList.ToList();
                }
            }
            return null;
        }
        public List<ns_chucvu> Get_ByTen(string chucvu)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Matches Ten exactly through the bound :chucvu parameter; no match returns null.
                IList<ns_chucvu> LList = _mySession.CreateQuery("from ns_chucvu ns where ns.Ten = :chucvu").SetParameter<string>("chucvu", chucvu).List<ns_chucvu>();
                if (LList.Count > 0)
                {
                    return LList.ToList();
                }
            }
            return null;
        }

        public List<ns_chucvu> Get_ByID(int ID)
        {
            // A stateless session is enough here because the rows are only read and handed back;
            // returns a list rather than a single row, and null when the ID is absent.
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                IList<ns_chucvu> LList = session.CreateQuery("from ns_chucvu  where ID =:id")
                .SetParameter("id", ID).List<ns_chucvu>();
                if (LList.Count > 0)
                {
                    return LList.ToList();
                }
            }
         return null;
        }

        /// <summary>
        /// Returns the first row with the given ID, or null both when none exists and when the
        /// query throws, since the catch hands back lst, which is still null at that point.
        /// </summary>
        public ns_chucvu  getNameByID(int id)
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                ns_chucvu lst = null;
                 try
                {
                     IList<ns_chucvu> LList = session.CreateQuery("from ns_chucvu ncd where ID =:id")
                         .SetParameter("id", id).List<ns_chucvu>();
                     if (LList.Count > 0)
                    {
                        lst = LList.ToList().FirstOrDefault();
                        return lst;
                    }
                   return lst;
             }
            catch (Exception e)
            {
                return lst;
            }  
           }
        }

        public bool Add(IEnumerable<ns_chucvu> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                DateTime maTime = DateTime.Now;
                int blankMa = 0;
                foreach (ns_chucvu item in list)
                {
                    // A blank Ma is filled from the current time to the second, each further blank
                    // item in the same call taking the next second.
                    if(string.IsNullOrEmpty(item.Ma))item.Ma=maTime.AddSeconds(blankMa++).ToString("MM_dd_yyyy_HH_mm_ss").ToString();
                    // A null or empty NhomChucVu gets a fixed default group, so rows added here
                    // always have a value in the column Get_All sorts by.
                    if (item.NhomChucVu == null  ||  string.IsNullOrEmpty(item.NhomChucVu))
                    {
                        item.NhomChucVu = "NKS cấp cao";
                    }
                    _mySession.Save(item);
                }
                // CommitChanges runs before Flush, and the session is disposed right after; with
                // an empty list nothing is saved, but both still run and the method returns true.
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        public bool Add_chucvu(ns_chucvu ns)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.Save(ns);
                CommitChanges();
                _mySession.Flush();

            }
            return true;
        }


        public bool Update(IEnumerable<ns_chucvu> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_chucvu item in list)
                {
                    _mySession.Update(item);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        public bool SaveOrUpdate(IEnumerable<ns_chucvu> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (ns_chucvu item in list)
                {
                    // An ID of 0 marks an unsaved row, which is inserted; any other ID is updated
                    // in place, e.g. ID 7 issues an update of row 7.
                    if (item.ID != 0)
                        _mySession.Update(item);
                    else
                        _mySession.Save(item);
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
                foreach (int id in listId)
                {
                    // Each ID runs its own HQL bulk delete; an ID with no row deletes nothing and
                    // raises no error.
                    IQuery query = _mySession.CreateQuery("delete from ns_chucvu where ID= :id");
                    query.SetInt32("id", id);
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
                _mySession.CreateQuery("delete from ns_chucvu ").ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }


        /// <summary>
        /// Gives every row whose Ten is blank a generated name, returning true when the table is
        /// empty or all updates commit, and false when loading or updating throws.
        /// </summary>
        public bool updateTenChucVuRong()
        {
            using (IStatelessSession session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                bool flag = false;
                List<ns_chucvu> lst = new List<ns_chucvu>();
                 try
                {
                     IList<ns_chucvu> LList = session.CreateQuery("from ns_chucvu order by ID desc")
                          .List<ns_chucvu>();
                    if (LList.Count > 0)
                    {
                        try
                        {
                            lst = LList.ToList();
                            session.BeginTransaction();
                            foreach (ns_chucvu cd in lst)
                            {
                                // Whitespace-only names count as blank, so a row with ID 42 and a
                                // Ten of two spaces becomes CVu_42. A null Ten throws here, which
                                // rolls back every update made so far and returns false.
                                if (cd.Ten.Trim().Length < 1)
                                {
                                    // Native SQL update inside the stateless session's
                                    // transaction, so all renames commit or roll back together.
                                    int row = ((NHibernate.IQuery)session.CreateSQLQuery("update ns_chucvu set Ten=:Ten where ID=:id ")
                                        .SetParameter<string>("Ten", "CVu_"+cd.ID.ToString()))
                                       .SetParameter<int>("id", cd.ID)
                                       .ExecuteUpdate();
                                }
                            }
                            session.Transaction.Commit();
                            flag = true;
                        }
                        catch (Exception e)
                        {
                            session.Transaction.Rollback();
                            flag = false;
                        }

                    }
                    else
                    {
                        flag = true;
                    }
                    return flag;
             }
            catch (Exception e)
            {
                return flag;
            }                
           }
        }
    }
}
