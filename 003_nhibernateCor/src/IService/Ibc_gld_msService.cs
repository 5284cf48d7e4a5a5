/*
 * Service contract for bc_gld_ms, extending IBaseService with an int type argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface Ibc_gld_msService : IBaseService<bc_gld_ms, int>
    {
        IList<bc_gld_ms> GetAll_bc_gld_ms();

        IList<bc_gld_ms> GetAll_bc_gld_ms_ByIDRef(int Idref);

        /// <summary>
        /// Add returns an int, while Update returns a bool.
        /// </summary>
        int Add_bc_gld_ms(bc_gld_ms hs);

        bool Update_bc_gld_ms(bc_gld_ms hs);

        /// <summary>
        /// Delete takes IdRef as a string and returns an int, while ThongTinHsbc_gld_ms takes idRef
        /// as an int.
        /// </summary>
        int Delete_bc_gld_ms(string IdRef);

        bc_gld_ms ThongTinHsbc_gld_ms(int idRef);

        IList<bc_gld_ms> Get_bc_gld_SoHSBS(string thang, string nam, string idref);
    }
}
