/*
 * Provides insert, update and lookups for hs_DSK_HSSV_959_ms on top of the inherited BaseService.
 * Each method opens a session from NHibernateSession.SessionFactory into the shared mySession
 * field, works through it and disposes it in a finally block. Writes save or update through that
 * session, then call CommitChanges and then Flush, in that order.
 */
using System.Collections.Generic;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using NHibernate;

namespace nhibernateCor.ServiceImp
{	
	public class hs_DSK_HSSV_959_msService : BaseService<hs_DSK_HSSV_959_ms, int>, Ihs_DSK_HSSV_959_msService
	{
		/// <summary>
		/// Each call overwrites this field, and it never holds a session beyond the call that
		/// opened it.
		/// </summary>
		private ISession mySession;

		public hs_DSK_HSSV_959_msService(string sessionFactoryConfigPath)
			: base(sessionFactoryConfigPath) { }

		/// <summary>
		/// Get hs_DSK_HSSV_959_msById
		/// </summary>
		public IList<hs_DSK_HSSV_959_ms> GetAllByIDRef(int idref)
		{
			mySession = NHibernateSession.SessionFactory.OpenSession();
			
			try
			{
				// Despite the method name, the idref argument is matched against the ID property,
				// not IdRef.
				var rvl = mySession.CreateQuery("FROM hs_DSK_HSSV_959_ms WHERE ID = :idref")
					.SetParameter("idref",idref)
					.List<hs_DSK_HSSV_959_ms>();
				return rvl;
			}
			finally
			{
				if (mySession != null) mySession.Dispose();
			}
		}

		/// <summary>
		/// Add one record into hs_DSK_HSSV_959_ms
		/// </summary>
		/// <param name="hs">hs_DSK_HSSV_959_ms domain object</param>
		public void Add(hs_DSK_HSSV_959_ms hs)
		{
			mySession = NHibernateSession.SessionFactory.OpenSession();
			
			try
			{
				// Save registers the new object with this session before CommitChanges and Flush
				// run.
				mySession.Save(hs);
				CommitChanges();

				mySession.Flush();
			}
			finally
			{
				if (mySession != null) mySession.Dispose();
			}
		}

		/// <summary>
		/// Update one record into hs_DSK_HSSV_959_ms
		/// </summary>
		/// <param name="hsDSKHSSV">hs_DSK_HSSV_959_ms domain object</param>
		public void Update_hs_DSK_HSSV_959_ms(hs_DSK_HSSV_959_ms hsDSKHSSV)
		{
			mySession = NHibernateSession.SessionFactory.OpenSession();
			
			try
			{
				mySession.Update(hsDSKHSSV);
				CommitChanges();
				mySession.Flush();
			}
			finally
			{
				if (mySession != null) mySession.Dispose();
			}
		}


        /// <summary>
        /// Looks up by the reference IdRef and returns a new, unsaved object
        /// instead of null when nothing matches.
        /// </summary>
        public hs_DSK_HSSV_959_ms Get(string idRef)
        {

            mySession = NHibernateSession.SessionFactory.OpenSession();

            try
            {

                var rvl = new hs_DSK_HSSV_959_ms();

                var query =
                       mySession.CreateQuery(@"SELECT DISTINCT tt
											  FROM hs_DSK_HSSV_959_ms tt WHERE tt.IdRef = :sid ")
                              .SetParameter("sid", idRef).List<hs_DSK_HSSV_959_ms>();

                // With several matches, only the first row in list order is returned; with none,
                // the fresh instance created above is returned.
                if (query.Count > 0)
                {
                    rvl = query[0];
                }

                return rvl;
            }
            finally
            {
                if (mySession != null)
                    mySession.Dispose();
            }
        }
	}	
}
