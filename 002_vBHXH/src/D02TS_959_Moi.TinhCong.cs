/*
 * Totals the pay columns of the edited grid rows and writes the sums into summary rows of
 * _tableNhanSu. TinhCong reads the grid's DataTable and groups rows by their CotSua code into
 * increase and decrease types. It keeps one running sum per column for each group. It then copies
 * the increase sums into rows whose CotSua is 199 and the decrease sums into the row whose CotSua
 * is 299. Any exception is logged and swallowed, so callers get no error signal.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using log4net;
using nhibernateCor.Domain;
using nhibernateDa;
using NHibernate.Criterion;
using PerpetuumSoft.Reporting.Components;
using PerpetuumSoft.Reporting.DOM;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH
{
    public partial class D02TS_959_Moi : FunctionControlHasGrid
    {
        /// <summary>
        /// Recomputes the summary rows from scratch on each call, since every sum starts at zero
        /// and nothing carries over between calls.
        /// </summary>
        void TinhCong(bool editGrid = true)
        {
            try
            {
                // Increase totals use the _Tang names and decrease totals the _Giam names, except
                // that the decrease rows' CT40 sum is kept in _TangCT17.
                double _TangCT23_1 = 0, _TangCT23_2 = 0, _TangCT24_1 = 0, _TangCT30 = 0, _GiamCT23_1 = 0, _GiamCT23_2 = 0, _GiamCT24_1 = 0, _TangCT17 = 0;
                D02TS_959_Moi.D02TS959Enum _loaiBieu;
                DataTable dtb = ((DataTable)ugDanhSach.DataSource);
                for (int i = 0; i < dtb.Rows.Count; i++)
                {
                    // Rows that IsColumnEdit rejects are skipped, so only edited rows feed the
                    // sums; for the rest, CotSua is cast straight to the enum.
                    if (CheckEnumD02TS959.IsColumnEdit(dtb.Rows[i]))
                    {
                        _loaiBieu = (D02TS_959_Moi.D02TS959Enum)dtb.Rows[i]["CotSua"];
                        switch (_loaiBieu)
                        {
                            case (D02TS_959_Moi.D02TS959Enum.TangLaoDong):
                            case (D02TS_959_Moi.D02TS959Enum.TangLaoDongMucDong):
                            case (D02TS_959_Moi.D02TS959Enum.TangLaoDongBHYT):
                            case (D02TS_959_Moi.D02TS959Enum.TangLaoDongBHTN):
                                {
                                    // An empty or DBNull cell counts as 0, because
                                    // DBNull.ToString() is empty. Any other text goes through
                                    // Double.Parse with the current culture. Unparsable text
                                    // throws and jumps to the catch before any summary row is
                                    // written. Example: MucDong 5 and 3 on two increase rows give
                                    // _TangCT23_1 = 8.
                                    _TangCT23_1 += !(string.IsNullOrEmpty((dtb.Rows[i])[_mapName.NameProperty(x => x.MucDong)].ToString())) ? Double.Parse((dtb.Rows[i])[_mapName.NameProperty(x => x.MucDong)].ToString()) : 0;
                                    _TangCT23_2 += !(string.IsNullOrEmpty((dtb.Rows[i])[_mapName.NameProperty(x => x.PhuCapCV)].ToString())) ? Double.Parse((dtb.Rows[i])[_mapName.NameProperty(x => x.PhuCapCV)].ToString()) : 0;
                                    _TangCT24_1 += !(string.IsNullOrEmpty((dtb.Rows[i])[_mapName.NameProperty(x => x.PhuCapKhac)].ToString())) ? Double.Parse((dtb.Rows[i])[_mapName.NameProperty(x => x.PhuCapKhac)].ToString()) : 0;
                                    _TangCT30 += !(string.IsNullOrEmpty((dtb.Rows[i])[_mapName.NameProperty(x => x.CT40)].ToString())) ? Double.Parse((dtb.Rows[i])[_mapName.NameProperty(x => x.CT40)].ToString()) : 0;
                                    break;
                                }
                            // CotSua values outside both groups add nothing to any sum.
                            case (D02TS_959_Moi.D02TS959Enum.GiamLaoDong):
                            case (D02TS_959_Moi.D02TS959Enum.GiamLaoDongMucDong):
                            case (D02TS_959_Moi.D02TS959Enum.GiamLaoDongBHTN):
                            case (D02TS_959_Moi.D02TS959Enum.GiamLaoDongBHYT):
                                {
                                    _GiamCT23_1 += !(string.IsNullOrEmpty((dtb.Rows[i])[_mapName.NameProperty(x => x.MucDong)].ToString())) ? Double.Parse((dtb.Rows[i])[_mapName.NameProperty(x => x.MucDong)].ToString()) : 0;
                                    _GiamCT23_2 += !(string.IsNullOrEmpty((dtb.Rows[i])[_mapName.NameProperty(x => x.PhuCapCV)].ToString())) ? Double.Parse((dtb.Rows[i])[_mapName.NameProperty(x => x.PhuCapCV)].ToString()) : 0;
                                    _GiamCT24_1 += !(string.IsNullOrEmpty((dtb.Rows[i])[_mapName.NameProperty(x => x.PhuCapKhac)].ToString())) ? Double.Parse((dtb.Rows[i])[_mapName.NameProperty(x => x.PhuCapKhac)].ToString()) : 0;
                                    _TangCT17 += !(string.IsNullOrEmpty((dtb.Rows[i])[_mapName.NameProperty(x => x.CT40)].ToString())) ? Double.Parse((dtb.Rows[i])[_mapName.NameProperty(x => x.CT40)].ToString()) : 0;
                                    break;
                                }
                        }
                    }
                }
                foreach (DataRow dtbR in _tableNhanSu.Rows)
                {
                    // Equals on the boxed cell matches only when the column holds an Int32 equal
                    // to 199.
                    if (dtbR["CotSua"].Equals(199))
                    {
                        // A sum of exactly 0 is stored as DBNull, so the cell shows empty rather
                        // than 0.
                        dtbR[_mapName.NameProperty(x => x.MucDong)] = _TangCT23_1 == 0 ? DBNull.Value : (object)_TangCT23_1;
                        dtbR[_mapName.NameProperty(x => x.PhuCapCV)] = _TangCT23_2 == 0 ? DBNull.Value : (object)_TangCT23_2;
                        dtbR[_mapName.NameProperty(x => x.PhuCapKhac)] = _TangCT24_1 == 0 ? DBNull.Value : (object)_TangCT24_1;
                        dtbR[_mapName.NameProperty(x => x.CT40)] = _TangCT30 == 0 ? DBNull.Value : (object)_TangCT30;
                    }
                    else
                    {
                        if (dtbR["CotSua"].Equals(299))
                        {
                            dtbR[_mapName.NameProperty(x => x.MucDong)] = _GiamCT23_1 == 0 ? DBNull.Value : (object)_GiamCT23_1;
                            dtbR[_mapName.NameProperty(x => x.PhuCapCV)] = _GiamCT23_2 == 0 ? DBNull.Value : (object)_GiamCT23_2;
                            dtbR[_mapName.NameProperty(x => x.PhuCapKhac)] = _GiamCT24_1 == 0 ? DBNull.Value : (object)_GiamCT24_1;
                            dtbR[_mapName.NameProperty(x => x.CT40)] = _TangCT17 == 0 ? DBNull.Value : (object)_TangCT17;
                            // The loop ends once the first 299 row is filled, so rows after it,
                            // including any 199 rows, keep their old values.
                            break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors are only written to the log file. Summary cells written before a failure
                // keep their new values.
                Utils.LoggerTool.LogToFile(ex);
            }
        }
    }
}
