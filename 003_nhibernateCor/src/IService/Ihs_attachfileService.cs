/*
 * Extends IBaseService for hs_attachfile with int keys: reads, single and list add and update,
 * deletes by string ID, int list or IDref, and status updates addressed by int id.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;
namespace nhibernateCor.IService
{
    public interface Ihs_attachfileService : IBaseService<hs_attachfile, int>
    {
        IList<hs_attachfile> GetAll_hs_attachfile();
        IList<hs_attachfile> GetAll_hs_attachfile_ByIDRef(int Idref);
        IList<hs_attachfile> GetAll_hs_attachfile_ByIDRefandCongtyID(int Idref, string Congtyid);
        IList<hs_attachfile> GetAll_attachfileExcel(string Congtyid, string loaihoso);
        void Update_hs_attachfile(hs_attachfile hs);
        void Update_hs_attachfile(List<hs_attachfile> lsths);
        void Add_hs_attachfile(hs_attachfile hs);
        void Add_hs_attachfile(List<hs_attachfile> lsths);
        int Delete_hs_attachfile(string ID);
        /// <summary>
        /// The string overload returns int and this int-list overload returns bool.
        /// </summary>
        bool Delete_hs_attachfile(IEnumerable<int> listID);
        void Delete_IDref(int IDref);
        bool Update_SendDocument(int id);
        /// <summary>
        /// The optional trangthai and soHoSo values are declared here; C# takes defaults from the
        /// type a call is made through, so callers using this interface get these values whatever
        /// the implementing class declares.
        /// </summary>
        void Update_hs_attachfile_Sign(int id, string pathSign, bool trangthai = true, string soHoSo = "");
        bool Update_hs_attachfile_Send(int id, bool trangthai = true);
        bool updateDuongDan();
    }
}
