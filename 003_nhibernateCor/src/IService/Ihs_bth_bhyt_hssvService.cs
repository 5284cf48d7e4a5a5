/*
 * Extends IBaseService for hs_bth_bhyt_hssv with int keys; the load takes idRef as a string while
 * the delete takes it as an int.
 */
using nhibernateDa;
using nhibernateCor.Domain;
namespace nhibernateCor.IService
{
    public interface Ihs_bth_bhyt_hssvService : IBaseService<hs_bth_bhyt_hssv, int>
    {
        hs_bth_bhyt_hssv Load_hs_bth_bhyt_hssv(string idRef);
        void Add_hs_bth_bhyt_hssv(hs_bth_bhyt_hssv hs_bth_bhyt_hssv);
        void Delete_hs_bth_bhyt_hssv(int idRef);
        void Update_hs_bth_bhyt_hssv(hs_bth_bhyt_hssv hs_bth_bhyt_hssv);
    }
}
