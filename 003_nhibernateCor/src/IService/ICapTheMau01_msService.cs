using nhibernateCor.Domain;

namespace nhibernateCor.IService
{
    public interface ICapTheMau01_msService : nhibernateDa.IBaseService<CapTheMau01_ms, int>
    {
        /// <summary>
        /// Get đối tượng tham gia bhyt theo idref
        /// </summary>
        /// <param name="IdRef"></param>
        /// <returns></returns>
        CapTheMau01_ms GetAllByIdRef(int IdRef);

        /// <summary>
        /// Returns a single record per IdRef for reads, yet deletion here removes every row under
        /// the IdRef.
        /// </summary>
        bool DeleteAll(int IdRef);
    }
}
