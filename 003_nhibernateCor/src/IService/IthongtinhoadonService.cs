/*
 * Declares the thongtinhoadon service contract on IBaseService with an int key, adding a CongTyId
 * getter and bool-returning add and update.
 */
using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface IthongtinhoadonService : IBaseService<thongtinhoadon, int>
    {
        thongtinhoadon GetHoaDonByCongTyId(string CongTyId);
        bool AddHoaDon(thongtinhoadon tthd);
        bool UpdateHoaDon(thongtinhoadon tthd);
    }
}
