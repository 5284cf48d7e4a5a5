/*
 * Lists hs_C04TS records by string reference and loads one by int reference or by string ID.
 * Records are added, updated or removed one at a time.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ihs_C04TSService:IBaseService<hs_C04TS, int>
    {
        List<hs_C04TS> GetList(string idRef);
        hs_C04TS Load_Hopdong_Bh(int IDRef);
        void Add_HopDong_BaoHiem(hs_C04TS hdbh);
        void Update_HopDong_BaoHiem(hs_C04TS hdbh);
        hs_C04TS Load_ThongTin_CongTy(String ID);
        void Xoa_HopDong_BaoHiem(int id);
    }
}
