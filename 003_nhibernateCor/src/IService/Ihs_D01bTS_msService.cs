/*
 * Declares load, add, update and delete for hs_D01bTS_ms records, found by an int reference id
 * with a loai string or by a string id.
 */
using nhibernateCor.Domain;
using nhibernateDa;


namespace nhibernateCor.IService
{
    public interface Ihs_D01bTS_msService : IBaseService<hs_D01bTS_ms, int>
    {
        hs_D01bTS_ms Load_ThongTinHoSo(int IDref, string loai);

        hs_D01bTS_ms Get_D01bTS_ByIDref(string IDref);

        void UpDate_ThongTinHoSo(hs_D01bTS_ms ttdk);

        void Add_ThongTinHoSo(hs_D01bTS_ms ttdk);

        hs_D01bTS_ms Load_Thongtincty(string ID);

        void Xoa_ThongTinHoSo(int id);
        /// <summary>
        /// Takes no argument and returns an int.
        /// </summary>
        int XoaTatCa();

    }
}
