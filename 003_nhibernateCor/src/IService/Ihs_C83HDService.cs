/*
 * Declares single-record load, add, update and delete by reference id for hs_C83HD.
 */
using nhibernateCor.Domain;
using nhibernateDa;


namespace nhibernateCor.IService
{
    public interface Ihs_C83HDService : IBaseService<hs_C83HD, int>
    {
        hs_C83HD Load_C83HD(int IdRef);

        void Update_C83HD(hs_C83HD hs);

        void Add_C83HD(hs_C83HD hs);

        void Delete_C83HD_ByIDRef(int IdRef);

        /// <summary>
        /// Takes a string ID, unlike the int IdRef in Load_C83HD.
        /// </summary>
        hs_C83HD Load_TTCty(string ID);

    }
}
