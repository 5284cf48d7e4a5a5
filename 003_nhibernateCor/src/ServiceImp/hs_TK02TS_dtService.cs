/*
 * Reads and writes TK2-TS list rows. The Loai enum picks one list by its stored Loai text, or
 * every list with Loai.Null. Add, Update and Delete all go through AddUpdateDelete, which runs
 * deletes and then saves in one stateless-session transaction. DeleteByMa and DeleteAll run a
 * single bulk delete in their own stateless session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;

namespace nhibernateCor.ServiceImp
{
    /// <summary>
    /// Rows of the TK2-TS lists. One declaration holds several lists, told apart by the row's
    /// Loai, the text LayLoai gives for the list; Loai.Null reads all lists. Ma is the staff
    /// code, kept in HoTen.
    /// </summary>
    public class hs_TK02TS_dtService : BaseService<hs_TK02TS_dt, int>, Ihs_TK02TS_dtService
    {
        /// <summary>
        /// A row's Loai column stores the member name as text, for example Loai.Con is stored as
        /// "Con". Null is not stored; it means every list.
        /// </summary>
        public enum Loai { Null, DonVi, Khoi, NoiElbevoXuyen, Cha, Con, Vo, VoHuu, TK, MS_KetQua, KyKeGiamTrungGiamHo, TK02_TS }

        public hs_TK02TS_dtService(string sessionFactoryConfigPath) : base(sessionFactoryConfigPath)
        {
        }

        public static string LayLoai(Loai loai)
        {
            // Loai.Null gives null, and the callers read that as no filter on Loai.
            return loai == Loai.Null ? null : loai.ToString();
        }

        public List<hs_TK02TS_dt> GetList(string idRef, Loai loai)
        {
            int id = int.Parse(idRef);
            string ten = LayLoai(loai);
            // When ten is null the Loai test is always true. So GetList("12", Loai.Null) returns
            // every row of declaration 12, and GetList("12", Loai.Vo) returns only its "Vo" rows.
            return Query.Where(x => x.IdRef == id && (ten == null || x.Loai == ten)).ToList();
        }

        public bool Add(IEnumerable<hs_TK02TS_dt> list)
        {
            // Add and Update make the same call. Each row's ID decides between insert and update,
            // so existing rows passed to Add are updated.
            return AddUpdateDelete(list, new int[0]);
        }

        public int Add(hs_TK02TS_dt hs)
        {
            AddUpdateDelete(new[] { hs }, new int[0]);
            // After the insert, hs.ID holds the identifier the stateless session assigned.
            return hs.ID;
        }

        public bool Update(IEnumerable<hs_TK02TS_dt> list)
        {
            return AddUpdateDelete(list, new int[0]);
        }

        public bool Delete(IEnumerable<int> listId)
        {
            // An empty save list reuses the transactional path for deletes only.
            return AddUpdateDelete(new hs_TK02TS_dt[0], listId);
        }

        public bool DeleteByMa(string ma)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                // Removes rows of that staff code from every declaration and every list.
                session.CreateQuery("delete hs_TK02TS_dt where HoTen=:Ma").SetParameter("Ma", ma).ExecuteUpdate();
            }
            return true;
        }

        /// <summary>
        /// Deletes the rows listId, then inserts the rows with no ID yet and updates the others,
        /// in one transaction.
        /// </summary>
        public bool AddUpdateDelete(IEnumerable<hs_TK02TS_dt> listAddOrUpdate, IEnumerable<int> listId)
        {
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                session.BeginTransaction();
                try
                {
                    // The deletes run first, in the same transaction as the saves, so a failure in
                    // either undoes both.
                    foreach (int item in listId)
                    {
                        session.CreateQuery("delete hs_TK02TS_dt where ID=:ID").SetInt32("ID", item).ExecuteUpdate();
                    }
                    foreach (hs_TK02TS_dt item in listAddOrUpdate)
                    {
                        // An ID above zero is updated, zero or less is inserted.
                        if (item.ID > 0) session.Update(item);
                        else session.Insert(item);
                    }
                    session.Transaction.Commit();
                }
                catch (Exception)
                {
                    session.Transaction.Rollback();
                    throw;
                }
            }
            return true;
        }

        public bool DeleteAll(int idRef, Loai loai)
        {
            string ten = LayLoai(loai);
            using (var session = NHibernateSession.SessionFactory.OpenStatelessSession())
            {
                // A separate query handles the no-filter case, because binding a null Loai would
                // match no rows. DeleteAll(12, Loai.Vo) removes declaration 12's "Vo" rows, while
                // Loai.Null removes all of its lists.
                var query = ten == null
                    ? session.CreateQuery("delete hs_TK02TS_dt where IdRef=:IdRef")
                    : session.CreateQuery("delete hs_TK02TS_dt where IdRef=:IdRef and Loai=:Loai").SetParameter("Loai", ten);
                query.SetInt32("IdRef", idRef).ExecuteUpdate();
            }
            return true;
        }
    }
}
