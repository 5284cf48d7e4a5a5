/*
 * Each catalogue DAO below is a one-line subclass of DaoBase that binds an entity to its data
 * service, and so gets a shared Instance and a FindAll. Some subclasses add a look-up by code that
 * filters the FindAll result in memory. The self-referencing TDao constraint with new() lets the
 * base create and return the subclass type itself.
 */
using System.Collections.Generic;
using System.Linq;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateDa;
using nhibernateHlp;

namespace nhibernateCor.Dao
{
    /// <summary>
    /// Catalogue look-ups CaseClass reads through XDAO.Instance: the rows of one catalogue,
    /// taken through its data service.
    /// </summary>
    public abstract class DaoBase<TDao, T, TService>
        where TDao : DaoBase<TDao, T, TService>, new()
        where T : class
        where TService : class, IBaseService<T, int>
    {
        /// <summary>
        /// A static field of a generic type exists once per closed type, so each DAO subclass gets
        /// its own single instance, built by the type initializer.
        /// </summary>
        private static readonly TDao instance = new TDao();

        public static TDao Instance
        {
            get { return instance; }
        }

        public List<T> FindAll()
        {
            // The service is resolved from the IoC container on every call, and the whole
            // catalogue is fetched each time.
            return IoC.Resolve<TService>().GetAll();
        }
    }

    /// <summary>
    /// These subclasses add nothing. Instance and FindAll come from DaoBase, typed to the entity
    /// and service named here.
    /// </summary>
    public class benhvienDAO : DaoBase<benhvienDAO, benhvien, IbenhvienService> { }

    public class dm_NganHangDAO : DaoBase<dm_NganHangDAO, dm_NganHang, Idm_NganHangService> { }

    public class danhmuc_cqquanlyBHXHHNDAO : DaoBase<danhmuc_cqquanlyBHXHHNDAO, danhmuc_cqquanlyBHXHHN, Idanhmuc_cqquanlyBHXHHNService> { }

    public class dm_hosoDAO : DaoBase<dm_hosoDAO, dm_hoso, Idm_hosoService> { }

    public class dm_tokhaiDAO : DaoBase<dm_tokhaiDAO, dm_tokhai, Idm_tokhaiService> { }

    public class ns_dantocDAO : DaoBase<ns_dantocDAO, ns_dantoc, Ins_dantocService> { }

    public class ns_tongiaoDAO : DaoBase<ns_tongiaoDAO, ns_tongiao, Ins_tongiaoService> { }

    public class ns_trinhdoDAO : DaoBase<ns_trinhdoDAO, ns_trinhdo, Ins_trinhdoService> { }

    public class phuongxaDAO : DaoBase<phuongxaDAO, phuongxa, IphuongxaService> { }

    public class quanhuyenDAO : DaoBase<quanhuyenDAO, quanhuyen, IquanhuyenService> { }

    public class thanhphoDAO : DaoBase<thanhphoDAO, thanhpho, IthanhphoService> { }

    public class dm_benhvienDAO : DaoBase<dm_benhvienDAO, dm_benhvien, Idm_benhvienService>
    {
        /// <summary>The hospital with this code in this province, or null.</summary>
        public dm_benhvien FindMace(string maBenhVien, string maTinh)
        {
            // Every row is loaded, then filtered. When several rows match, the first in service
            // order wins. String == is ordinal and case-sensitive, so "ab" does not match "AB".
            return FindAll().FirstOrDefault(x => x.ma_bv == maBenhVien && x.ma_tinh == maTinh);
        }
    }

    public class dm_cqBHXHDAO : DaoBase<dm_cqBHXHDAO, dm_cqBHXH, Idm_cqBHXHService>
    {
        /// <summary>The social-insurance office with this code, or null.</summary>
        public dm_cqBHXH FindMace(string maCoQuanBhxh)
        {
            // The same in-memory scan as FindMace above, keyed on the office code alone.
            return FindAll().FirstOrDefault(x => x.ma_co_quan_bhxh == maCoQuanBhxh);
        }
    }

    public class dm_tinhDAO : DaoBase<dm_tinhDAO, dm_tinh, Idm_tinhService>
    {
        /// <summary>The province with this code, or null.</summary>
        public dm_tinh FindByCId(string id)
        {
            // The province, district and commune look-ups below share this pattern, each on its
            // own code field.
            return FindAll().FirstOrDefault(x => x.ma_tinh == id);
        }
    }

    public class dm_huyenDAO : DaoBase<dm_huyenDAO, dm_huyen, Idm_huyenService>
    {
        /// <summary>The district with this code, or null.</summary>
        public dm_huyen FindByCId(string id)
        {
            return FindAll().FirstOrDefault(x => x.ma_huyen == id);
        }
    }

    public class dm_xaDAO : DaoBase<dm_xaDAO, dm_xa, Idm_xaService>
    {
        /// <summary>The commune with this code, or null.</summary>
        public dm_xa FindByCId(string id)
        {
            return FindAll().FirstOrDefault(x => x.ma_xa == id);
        }
    }
}
