/*
 * Service contract for hoso, made up only of reads that each return an IList of hoso.
 */
using nhibernateCor.Domain;
using nhibernateDa;
using System.Collections.Generic;

namespace nhibernateCor.IService
{
    public interface IhosoService : IBaseService<hoso, int>
    {
        /// <summary>
        /// The first five reads take no parameter.
        /// </summary>
        IList<hoso> layTatCaHoSo_DKBHXH_101();
        IList<nhibernateCor.Domain.hoso> layTatCaHoSo_ThuBHXH_103();
        IList<nhibernateCor.Domain.hoso> layTatCaHoSo_ThuBHYT_HSSV_104();
        IList<nhibernateCor.Domain.hoso> layTatCaHoSo_TraThe_105();
        IList<nhibernateCor.Domain.hoso> layTatCaHoSo_ThuBHYT_HSSV_104_2();
        /// <summary>
        /// This and GetAll_TheoLoai take loai as a string, while layTatCa_DinhKem takes it as an
        /// int.
        /// </summary>
        IList<nhibernateCor.Domain.hoso> layTatCaHoSo_TheoLoai(string loai);
        IList<hoso> GetAll_TheoLoai(string loai);
        IList<nhibernateCor.Domain.hoso> layTatCa_DinhKem(int loai);
        /// <summary>
        /// Takes no parameter, while layTatCaHoSo below takes a string loai.
        /// </summary>
        IList<nhibernateCor.Domain.hoso> layTatCaHoSo_XacNhanDong_301();
        IList<nhibernateCor.Domain.hoso> layTatCaHoSo(string loai);
    }
}
