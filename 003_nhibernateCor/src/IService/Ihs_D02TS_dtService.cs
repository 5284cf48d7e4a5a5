using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;
using sdenum;

namespace nhibernateCor.IService
{
    /// <summary>
    /// Service for detail lines of the parent file given by idRef; lines can be read, copied and
    /// changed singly or as a batch.
    /// </summary>
    public interface Ihs_D02TS_dtService : IBaseService<hs_D02TS_dt, int>
    {
        List<hs_D02TS_dt> GetList(string idRef, int type);
        List<hs_D02TS_dt> GetListSaoChep(string idRef, int type);
        IList<hoso> Get_All_hs_d02tsdt();
        /// <summary>
        /// When loai is not given it defaults to Dang_THam_Gian_Bao_Hiem, so callers that leave
        /// it out all get that same category.
        /// </summary>
        List<hs_D02TS_dt> GetAll_hs_d02tsdt_ByIDRef(int Idref, D02TSLoai loai = D02TSLoai.Dang_THam_Gian_Bao_Hiem);
        int Delete_hs_d02tsdt(string ID);
        void Add_hs_d02tsdt(hs_D02TS_dt hs);
        void Update_hs_d02tsdt(hs_D02TS_dt hs);
        void DeleteAll(int idref);
        bool Add(IEnumerable<hs_D02TS_dt> list);
        bool Update(IEnumerable<hs_D02TS_dt> list);
        bool Delete(IEnumerable<int> listId);
        bool DeleteByMa(string ma);
        /// <summary>
        /// Applies the listed adds or updates and the deletes by id in one call; the bool reports
        /// whether the batch succeeded.
        /// </summary>
        bool AddUpdateDelete(IEnumerable<hs_D02TS_dt> list, IEnumerable<int> listId);
        bool DeleteAll(int idRef, int type);
    }
}
