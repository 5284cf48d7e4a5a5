/*
 * Service contract for danhmuc_thongtinmailserver, extending IBaseService with an int type
 * argument.
 */
using nhibernateCor.Domain;
using nhibernateDa;

namespace nhibernateCor.IService
{
    public interface Idanhmuc_thongtinmailserverService : IBaseService<danhmuc_thongtinmailserver, int>
    {
        /// <summary>
        /// Takes no argument and returns one danhmuc_thongtinmailserver.
        /// </summary>
        nhibernateCor.Domain.danhmuc_thongtinmailserver Get();
        /// <summary>
        /// Returns an int.
        /// </summary>
        int AddOrUpdate(nhibernateCor.Domain.danhmuc_thongtinmailserver dm);
    }
}
