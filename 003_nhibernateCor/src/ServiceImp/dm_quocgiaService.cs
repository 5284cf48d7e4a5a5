/*
 * Maintains the dm_quocgia country list, which is keyed by the string ma_quoc_gia. It reads all
 * rows or the rows with one code, adds rows, bulk-deletes rows, and saves batches in which rows
 * without a code get a generated GUID string as their key. Most methods open a fresh session into
 * mySession and call the inherited CommitChanges before flushing. AddQuocGia and GetListMaQG work
 * through the inherited CreateNew and Query instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using NHibernate;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate.Transform;

namespace nhibernateCor.ServiceImp
{
    public class dm_quocgiaService : BaseService<dm_quocgia, int>, Idm_quocgiaService
    {
        private ISession mySession = null;
        public dm_quocgiaService(String sessionFactoryConfigPath) : base(sessionFactoryConfigPath) { }

        public IList<dm_quocgia> Get_All()
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<dm_quocgia> temp = mySession.CreateQuery("from dm_quocgia").List<dm_quocgia>();
                // ToList builds a new list from the loaded results before the session is disposed.
                return temp.ToList<dm_quocgia>();
            }
        }

        /// <summary>
        /// Returns a list rather than a single row; the list is empty when no country has code ma.
        /// </summary>
        public IList<dm_quocgia> GetTenTheoMa(string ma)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                IList<dm_quocgia> temp = mySession.CreateQuery("from dm_quocgia where ma_quoc_gia = :ma").SetParameter("ma", ma).List<dm_quocgia>();
                return temp.ToList<dm_quocgia>();
            }
        }

        public dm_quocgia AddQuocGia(dm_quocgia add)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                dm_quocgia temp = CreateNew(add);
                CommitChanges();
                return temp;
            }
        }

        /// <summary>
        /// Deletes by country code with one bulk statement per code; codes with no row are ignored.
        /// </summary>
        public bool Delete(IEnumerable<String> listId)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in listId)
                {
                    var query = mySession.CreateQuery("delete from dm_quocgia e where e.ma_quoc_gia = :id ");
                    query.SetParameter("id", item);
                    query.ExecuteUpdate();
                }
                CommitChanges();
                mySession.Flush();
                return true;
            }
        }
        /// <summary>
        /// Removes every country row in one bulk statement and returns true even when the table was
        /// already empty.
        /// </summary>
        public bool DeleteAll()
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                var query = mySession.CreateQuery("delete from dm_quocgia");
                query.ExecuteUpdate();
                CommitChanges();
                mySession.Flush();
                return true;
            }
        }
        public bool SaveOrUpdate(IEnumerable<dm_quocgia> list)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var item in list)
                {
                    // A non-empty code is taken to mean the row exists, so it is updated; a null
                    // or empty code is replaced by a new 36-character GUID string and the row is
                    // inserted.
                    if (item.ma_quoc_gia != "" && item.ma_quoc_gia != null)
                        mySession.Update(item);
                    else
                    {
                        item.ma_quoc_gia = Guid.NewGuid().ToString();	
                        mySession.Save(item);
                    }
                }
                CommitChanges();
                mySession.Flush();
                return true;
            }
        }

        /// <summary>
        /// Returns every country code as a plain string in ascending order, read through the
        /// inherited Query rather than through a local session.
        /// </summary>
        public IList<string> GetListMaQG()
        {
            IList<string> temp = (from item in Query
                                  orderby item.ma_quoc_gia ascending
                                   select item.ma_quoc_gia).ToList();
            return temp;
           
        }

    }
}
