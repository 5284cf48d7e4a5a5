/*
 * Reads and writes hs_C70aHD_dt rows, which are split into two groups by the NamThuocNhom column
 * holding "1" or "2". GetList and DeleteAll turn a TypeGrid value into one of those strings, then
 * filter by IdRef and that group. Add, Update and Delete work on the given entities or ids without
 * regard to group. Every method opens its own session from NHibernateSession.SessionFactory into
 * _mySession, and the writes call the inherited CommitChanges before flushing it.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Mapping;
using System.Linq;
using System.Runtime.CompilerServices;
using NHibernate.Transform;
using NHibernate.Util;
namespace nhibernateCor.ServiceImp
{
    public class hs_C70aHD_dtService : BaseService<hs_C70aHD_dt, int>, Ihs_C70aHD_dtService
    {
        private ISession _mySession;
        /// <summary>
        /// HSC70AHD and HSC70AHDKyLai share the underlying values of Phan1 (0) and Phan2 (1), so
        /// each compares equal to its counterpart.
        /// </summary>
        public enum TypeGrid
        {
            Phan1,
            Phan2,
            // the names the copy screen gives the two sections
            HSC70AHD = Phan1,
            HSC70AHDKyLai = Phan2
        }

        /// <summary>
        /// These are the values stored in NamThuocNhom. Inside this class the bare names Phan1 and
        /// Phan2 refer to these strings, while TypeGrid.Phan1 names the enum member.
        /// </summary>
        public const string Phan1 = "1";
        public const string Phan2 = "2";
        [MethodImpl(MethodImplOptions.NoInlining)]
        public hs_C70aHD_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<hs_C70aHD_dt> GetList(string idRef, TypeGrid type)
        {
            // The group defaults to "2". Only TypeGrid.Phan1 or its alias HSC70AHD selects "1", so
            // Phan2, HSC70AHDKyLai and any out-of-range cast value all read group "2".
            var namongroup = Phan2;
            if (type == TypeGrid.Phan1)
                namongroup = Phan1;
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                // Rows come back sorted by STT within the chosen group. No match gives an empty
                // List, never null.
                var query = _mySession.CreateQuery("From hs_C70aHD_dt where IdRef =:idVal and NamThuocNhom =:namCopy Order By STT").SetParameter("idVal", idRef).SetString("namCopy", namongroup).List<hs_C70aHD_dt>();
                return query.Count > 0 ? query.ToList() : new List<hs_C70aHD_dt>();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Add(IEnumerable<hs_C70aHD_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var f in list)
                {
                    _mySession.Save(f);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(IEnumerable<hs_C70aHD_dt> list)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var f in list)
                {
                    _mySession.Update(f);
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Delete(IEnumerable<int> listId)
        {
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                foreach (var f in listId)
                {
                    var q = _mySession.CreateQuery("Delete From hs_C70aHD_dt where ID =:idList");
                    // Unlike the sibling services, this binds the id with SetParameter, so
                    // NHibernate infers the parameter type from the int.
                    q.SetParameter("idList", f);
                    q.ExecuteUpdate();
                }
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DeleteAll(int idRef,TypeGrid type)
        {
            // This uses the same mapping as GetList. For example, TypeGrid.HSC70AHD gives "1", so
            // only that group's rows for idRef are deleted and the other group's rows stay.
            var namongroup = Phan2;
            if (type == TypeGrid.Phan1)
                namongroup = Phan1;
            using (_mySession = NHibernateSession.SessionFactory.OpenSession())
            {
                _mySession.CreateQuery("Delete From hs_C70aHD_dt where IdRef =:idVal and NamThuocNhom =:nameCopy")
                .SetParameter("idVal", idRef)
                .SetParameter("nameCopy", namongroup).ExecuteUpdate();
                CommitChanges();
                _mySession.Flush();
            }
            return true;
        }
    }
}
