/*
 * Service contract for gdnckphttbhyt: one record read by the int IDref, a void add and update, and
 * Delete by an int ID.
 */
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface IgdnckphttbhytService : IBaseService<gdnckphttbhyt, int>
    {
        gdnckphttbhyt GetAllByIdref(int IDref);

        void AddGiayDeNghi(gdnckphttbhyt hs);

        void UpdateGiayDeNgi(gdnckphttbhyt hs);

        void Delete(int ID);
    }
}
