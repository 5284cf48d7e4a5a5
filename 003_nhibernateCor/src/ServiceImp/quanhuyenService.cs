/*
 * Reads quanhuyen rows in several ways (all rows, by ThanhPhoId, Ten, ID or Ma) and inserts or
 * updates one record. The single-record lookups open their own NHibernate session into mySession,
 * return the first match or null, and dispose the session on exit. The list methods go through the
 * inherited GetAll and Query. AddQuanHuyen chooses insert or update from the ID value.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateDa;
using nhibernateCor.Domain;
using nhibernateCor.IService;

namespace nhibernateCor.ServiceImp
{
    public class quanhuyenService: BaseService<quanhuyen, int>, IquanhuyenService
    {
        #region variables
        private NHibernate.ISession mySession;
        #endregion variables
        public quanhuyenService(string sessionFactoryConfigPath)
            : base(sessionFactoryConfigPath)
        {

        }

        #region methods
        /// <summary>
        /// Passes the inherited GetAll result through unchanged.
        /// </summary>
        public IList<quanhuyen> layTatCaQuanHuyen()
        {
            var list = GetAll();
            return list;
        }




        /// <summary>
        /// Matches on ThanhPhoId, returning an empty list when none match.
        /// </summary>
        public IList<quanhuyen> GetQuanHuyenByID(string Mathanhpho)
        {


            return this.Query.Where(ph => ph.ThanhPhoId == Mathanhpho).ToList();
        }
        public quanhuyen AddQuanHuyen(quanhuyen ttct)
        {

            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {

                // ID 0 goes through the inherited CreateNew and CommitChanges instead of the
                // session opened here; any other ID is updated through that session, committed,
                // then flushed.
                if (ttct.ID == 0)
                {
                    quanhuyen p = CreateNew(ttct);

                    CommitChanges();
                }
                else
                {
                    mySession.Update(ttct);
                    CommitChanges();
                    mySession.Flush();
                }


                // Both paths return the object that was passed in, not the value from CreateNew.
                return ttct;

            }
        }

        public quanhuyen layQuanHuyen_TheoTen(string Ten)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Null or empty Ten returns null without a query; otherwise an exact match on Ten,
                // first row or null.
                if (!string.IsNullOrEmpty(Ten))
                {
                    var list = mySession.CreateQuery(" from quanhuyen o where o.Ten =:ten").SetParameter("ten", Ten).List<quanhuyen>();
                    if (list.Count > 0)
                    {
                        return list[0];
                    }
                }
                return null;
            }
        }
        public quanhuyen layquanhuyen_TheoID(string ID)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // The ID arrives as a string and is bound as-is; null or empty returns null.
                if (!string.IsNullOrEmpty(ID))
                {
                    var list = mySession.CreateQuery(" from quanhuyen ns where ns.ID =:id").SetParameter("id", ID).List<quanhuyen>();
                    if (list.Count > 0)
                    {
                        return list[0];
                    }
                }
                return null;
            }
        }
        public quanhuyen layquanhuyen_TheoMa(string Ma)
        {
            using (mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Same pattern as the other lookups: a blank Ma gives null, otherwise the first
                // row with that Ma or null.
                if (!string.IsNullOrEmpty(Ma))
                {
                    var list = mySession.CreateQuery(" from quanhuyen o where o.Ma =:ma").SetParameter("ma", Ma).List<quanhuyen>();
                    if (list.Count > 0)
                    {
                        return list[0];
                    }
                }
                return null;
            }
        }
        #endregion methods



    }
}
