/*
 * Declares the service contract for thongtincongty records on IBaseService with a string key,
 * adding update, add and Get_All calls.
 */
using System.Collections.Generic;
using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface IthongtincongtyService : IBaseService<thongtincongty, string>
    {
        bool UpdateDonVi(thongtincongty ttct);
        //Them donvi
        thongtincongty AddDonVi(thongtincongty ttct);
        List<thongtincongty> Get_All(string Masothue);
    }
}
