using System;

namespace vBHXH.FrmUserControl
{
    partial class D03TS_595
    {
        #region Source created by Ultragrid Creator
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void LoadList(Infragistics.Win.UltraWinGrid.UltraGridRow rows)
        {
            string MaHuyen_KS = rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_KS)].Value.ToString();
            if (!rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_KS)].Value.ToString().Contains(".") && MaHuyen_KS != "")
            {
                rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_KS)].Value =
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_KS)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_KS)].Value != DBNull.Value
                        ? rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_KS)].Value
                              .ToString() +
                          "." +
                          rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_KS)].Value
                              .ToString()
                        : (object)DBNull.Value;
            }

            string MaXa_KS = rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_KS)].Value.ToString();
            if (!rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_KS)].Value.ToString()
                    .Contains(".") && MaXa_KS != "")
            {
                rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_KS)].Value =
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_KS)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_KS)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_KS)].Value != DBNull.Value
                        ? rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_KS)].Value
                              .ToString() +
                          "." +
                          rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_KS)].Value
                              .ToString()
                        : (object)DBNull.Value;
            }

            string MaHuyen_NN = rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_NN)].Value.ToString();
            if (!rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_NN)].Value.ToString().Contains(".") && MaHuyen_NN != "")
            {
                rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_NN)].Value =
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_NN)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_NN)].Value != DBNull.Value
                        ? rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_NN)].Value
                              .ToString() +
                          ".".ToString() +
                          rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_NN)].Value
                              .ToString()
                        : (object)DBNull.Value;
            }

            string MaXa_NN = rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_NN)].Value.ToString();
            if (!rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_NN)].Value.ToString()
                    .Contains(".") && MaXa_NN != "")
            {
                rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_NN)].Value =
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_NN)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_NN)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_NN)].Value != DBNull.Value
                        ? rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_NN)].Value
                              .ToString() + "."
                              + rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_NN)].Value
                                  .ToString()
                        : (object)DBNull.Value;
            }
            
            
            string MaHuyen_DangSS = rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_DangSS)].Value.ToString();
            if (!rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_DangSS)].Value.ToString()
                    .Contains(".") && MaHuyen_DangSS != "")
            {
                rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_DangSS)].Value =
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_DangSS)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_DangSS)].Value != DBNull.Value
                        ? rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_DangSS)].Value
                              .ToString() +
                          "." +
                          rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_DangSS)].Value
                              .ToString()
                        : (object)DBNull.Value;
            }

            string MaXa_DangSS = rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_DangSS)].Value.ToString();
            if (!rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_DangSS)].Value.ToString()
                    .Contains(".") && MaXa_DangSS != "")
            {
                rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_DangSS)].Value =
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_DangSS)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_DangSS)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_DangSS)].Value != DBNull.Value
                        ? rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaXa_DangSS)].Value
                              .ToString() +
                          "." +
                          rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaHuyen_DangSS)].Value
                              .ToString()
                        : (object)DBNull.Value;
            }

            string Ma_BV = rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.Ma_BV)].Value.ToString();
            if (!rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.Ma_BV)].Value.ToString()
                    .Contains(".") && Ma_BV != "")
            {
                rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.Ma_BV)].Value =
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.Ma_BV)].Value != DBNull.Value &&
                    rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_BV)].Value != DBNull.Value
                        ? rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.Ma_BV)].Value
                              .ToString() +
                          "." +
                          rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.MaTinh_BV)].Value
                              .ToString()
                        : (object)DBNull.Value;
            }

            if (CheckEnumD03TS595.IsColumnEdit(rows))
            {
                rows.Cells[_mapName.NameProperty((nhibernateCor.Domain.hs_D03TS_595_dt x) => x.PhuLuc)].Value = SharedObject.UserInfo.PhuLucDSTH;
            }
        }
        
        #endregion Source created by Ultragrid Creator
    }
}
