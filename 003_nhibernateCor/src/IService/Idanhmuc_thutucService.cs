/*
 * Service contract for danhmuc_thutuc: a list read by the int TTDangKyChungThuSoID and a void
 * SaveOrUpdate over a List.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Idanhmuc_thutucService: IBaseService<danhmuc_thutuc, int>
    {
        List<danhmuc_thutuc> GetAll_ByTTDangKyChungThuSoID(int TTDangKyChungThuSoID);
        void SaveOrUpdate(List<danhmuc_thutuc> listdanhmuc_thutuc);
    }
}
