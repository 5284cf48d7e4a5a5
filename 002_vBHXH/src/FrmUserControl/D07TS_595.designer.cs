using System;
using System.Linq;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    partial class D07TS_595
    {
        void uG_D07TS_AfterCellActivate(object sender, EventArgs e)
        {
            if (TrangThaiShowTK01)
            {
                uG_D07TS.UpdateData();
                String temp = uG_D07TS.ActiveCell.Column.Key;
                // Tỉnh
                Infragistics.Win.ValueList vlst = new Infragistics.Win.ValueList();
                switch (temp)
                {
                    case "HangKS":
                        if (uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaTinh_KS)].Text.ToString() == "")
                        {
                            uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_KS)].ValueList = vlst;
                        }
                        else
                        {
                            dmHuyen = Base.CaseClass.Lstdm_huyens.Where(_=> _.MaTinh == uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaTinh_KS)].Text.ToString()).ToList<nhibernateCor.Domain.dm_huyen>();
                            uG_D07TS.ActiveCell.Row.Cells["HangKS"].ValueList = Base.CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                        }
                        break;
                    case "HangNN":
                        if (uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaTinh_NN)].Text.ToString() == "")
                        {
                            uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_NN)].ValueList = vlst;
                        }
                        else
                        {
                            dmHuyen = Base.CaseClass.Lstdm_huyens.Where(_ => _.MaTinh == uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaTinh_NN)].Text.ToString()).ToList<nhibernateCor.Domain.dm_huyen>();
                            uG_D07TS.ActiveCell.Row.Cells["HangNN"].ValueList = Base.CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                        }
                        break;
                    case "HangHK":
                        if (uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaTinh_HK)].Text.ToString() == "")
                        {
                            uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_HK)].ValueList = vlst;
                        }
                        else
                        {
                            dmHuyen = Base.CaseClass.Lstdm_huyens.Where(_ => _.MaTinh == uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaTinh_HK)].Text.ToString()).ToList<nhibernateCor.Domain.dm_huyen>();
                            uG_D07TS.ActiveCell.Row.Cells["HangHK"].ValueList = Base.CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                        }
                        break;
                    // Huyện
                    case "HangHuyenKS":
                        if (uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_KS)].Value.ToString() == "")
                        {
                            uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaXa_KS)].ValueList = vlst;
                        }
                        else
                        {
                            dmXa = Base.CaseClass.Lstdm_xas.Where(_ => _.MaHuyen == uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_KS)].Value.ToString()).ToList<nhibernateCor.Domain.dm_xa>();
                            uG_D07TS.ActiveCell.Row.Cells["HangHuyenKS"].ValueList = Base.CaseClass.Vlstdm_xaAlls2(dmXa);
                        }
                        break;
                    case "HangHuyenNN":
                        if (uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_NN)].Value.ToString() == "")
                        {
                            uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaXa_NN)].ValueList = vlst;
                        }
                        else
                        {
                            dmXa = Base.CaseClass.Lstdm_xas.Where(_ => _.MaHuyen == uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_NN)].Value.ToString()).ToList<nhibernateCor.Domain.dm_xa>();
                            uG_D07TS.ActiveCell.Row.Cells["HangHuyenNN"].ValueList = Base.CaseClass.Vlstdm_xaAlls2(dmXa);
                        }
                        break;
                    case "HangHuyenHK":
                        if (uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_HK)].Value.ToString() == "")
                        {
                            uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaXa_HK)].ValueList = vlst;
                        }
                        else
                        {
                            dmXa = Base.CaseClass.Lstdm_xas.Where(_ => _.MaHuyen == uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaHuyen_HK)].Value.ToString()).ToList<nhibernateCor.Domain.dm_xa>();
                            uG_D07TS.ActiveCell.Row.Cells["HangHuyenHK"].ValueList = Base.CaseClass.Vlstdm_xaAlls2(dmXa);
                        }
                        break;
                    // Bệnh viện
                    case "HangTinh_BV":

                        if (uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaTinh_BV)].Value.ToString() == "")
                        {
                            uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.Ma_BV)].ValueList = vlst;
                        }
                        else
                        {
                            dmBenhVien = Base.CaseClass.Lstdm_benhviens.Where(_ => _.tinh == uG_D07TS.ActiveCell.Row.Cells[_mapName.NameProperty(_ => _.MaTinh_BV)].Value.ToString()).ToList<nhibernateCor.Domain.dm_benhvien>();
                            uG_D07TS.ActiveCell.Row.Cells["HangTinh_BV"].ValueList = Base.CaseClass.Vlstdm_benhvienAlls2(dmBenhVien);
                        }
                        break;
                    default:
                        break;
                }
            }
            


        }
        void uG_D07TS_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            try
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow row = e.Cell.Row;
                String key = e.Cell.Column.Key;
                if (key == _mapName.NameProperty(_ => _.PhuLuc))
                {
                    if (e.Cell.Row.Cells[_mapName.NameProperty(_ => _.HoTen)].Value.IsNotNullOrEmpty())
                    {
                        bool DaCoPhuLuc = row.Cells[_mapName.NameProperty(_ => _.DaCoPhuLuc)].Value.ToBool();

                        ClickPhuLuc(row, _mapName.Name(_ => _.MaNV), _mapName.Name(_ => _.ID_TK01), ref DaCoPhuLuc);
                        row.Cells["PhuLuc"].Value = true;
                        row.Cells[_mapName.NameProperty(_ => _.DaCoPhuLuc)].Value = DaCoPhuLuc;
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ShowException();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
