/*
 * Keeps the address and hospital dropdowns of the TK01 grid matched to the parent code already
 * entered in the same row, and runs the personnel data import through a link dialog. When a cell
 * becomes active, the handler reads the row's parent province or district code, filters the cached
 * catalogue list by it, stores the result in a shared field and builds that cell's ValueList from
 * it. A button click shows the link dialog modally, shows a loading form while LayDuLieu_HSNS
 * receives that dialog, and then closes the loading form and disposes the dialog in a finally
 * block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using nhibernateCor.Domain;
using vBHXH.Base;
using vBHXH.Frm;
using System.Data;
using NHibernate;
using NHibernate.Criterion;
using nhibernateCor;
using System.ServiceProcess;
using qualaza;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using PerpetuumSoft.Reporting.DOM;
using log4net;
using Infragistics.Win.UltraWinEditors;
using PerpetuumSoft.Reporting.Export.OpenXML.Presentation.Drawing;
using SD.Ivan.Signning;
using Infragistics.Win;
using System.Net.NetworkInformation;
using System.Xml.XPath;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
    public partial class TK01_TS_959 : FunctionControlHasGrid
    {
        private void uG_TK01_959_AfterCellActivate(object sender, EventArgs e)
        {
            // The column key decides which parent column supplies the filter; keys not listed in
            // the switch fall through and leave the cell's list as it was.
            string strCaption = uG_TK01_959.ActiveCell.Column.Key;
            // A new empty ValueList is built on every activation and used only when the parent
            // code is empty, so the dropdown offers no choices until a parent is picked.
            Infragistics.Win.ValueList newValueList = new Infragistics.Win.ValueList();
            string MaTinh;


            // Kiểm tra cột đang active có nằm trong danh sách các cột tỉnh, huyện, xã ko
            switch (strCaption)
            {
                #region Nơi sinh, nơi đăng ký khai sinh
                case "MaHuyen_KS":

                    // Only the birth-registration province of the same row is read; for example, a
                    // row whose MaTinh_KS is "01" gets just the districts whose MaTinh equals
                    // "01".
                    MaTinh = uG_TK01_959.ActiveCell.Row.Cells[mapName.NameProperty(o => o.MaTinh_KS)].Value.ToString();
                    if (MaTinh == "")
                    {
                        uG_TK01_959.ActiveCell.Row.Cells[mapName.NameProperty(o => o.MaHuyen_KS)].ValueList = newValueList;
                    }
                    else
                    {
                        // The filtered list is kept in the class field dmHuyen as well as turned
                        // into the ValueList, so the most recent filtered set stays on the
                        // instance after the handler returns.
                        dmHuyen = CaseClass.Lstdm_huyens.Where(x => x.MaTinh == MaTinh).ToList();
                        uG_TK01_959.ActiveCell.Row.Cells["MaHuyen_KS"].ValueList = CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                    }
                    break;
                case "MaHuyen_HK":
                    MaTinh = uG_TK01_959.ActiveCell.Row.Cells[mapName.NameProperty(o => o.MaTinh_HK)].Value.ToString();
                    if (MaTinh == "")
                    {
                        uG_TK01_959.ActiveCell.Row.Cells[mapName.NameProperty(o => o.MaHuyen_HK)].ValueList = newValueList;
                    }
                    else
                    {
                        dmHuyen = CaseClass.Lstdm_huyens.Where(x => x.MaTinh == MaTinh).ToList();
                        uG_TK01_959.ActiveCell.Row.Cells["MaHuyen_HK"].ValueList = CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                    }
                    break;
                case "MaHuyen_LH":
                    MaTinh = uG_TK01_959.ActiveCell.Row.Cells[mapName.NameProperty(o => o.MaTinh_LH)].Value.ToString();
                    if (MaTinh == "")
                    {
                        uG_TK01_959.ActiveCell.Row.Cells[mapName.NameProperty(o => o.MaHuyen_LH)].ValueList = newValueList;
                    }
                    else
                    {
                        dmHuyen = CaseClass.Lstdm_huyens.Where(x => x.MaTinh == MaTinh).ToList();
                        uG_TK01_959.ActiveCell.Row.Cells["MaHuyen_LH"].ValueList = CaseClass.Vlstdm_huyenAlls2(dmHuyen);
                    }
                    break;

                case "MaXa_KS":

                    // For commune columns the variable MaTinh holds the district code of the
                    // matching group (KS, HK or LH), and communes are matched on their MaHuyen
                    // rather than on a province.
                    MaTinh = uG_TK01_959.ActiveCell.Row.Cells[mapName.NameProperty(o => o.MaHuyen_KS)].Value.ToString();
                    if (MaTinh == "")
                    {
                        uG_TK01_959.ActiveCell.Row.Cells[mapName.NameProperty(o => o.MaXa_KS)].ValueList = newValueList;
                    }
                    else
                    {
                        dmXa = CaseClass.Lstdm_xas.Where(x => x.MaHuyen == MaTinh).ToList();
                        uG_TK01_959.ActiveCell.Row.Cells["MaXa_KS"].ValueList = CaseClass.Vlstdm_xaAlls2(dmXa);
                    }
                    break;
                case "MaXa_HK":
                    MaTinh = uG_TK01_959.ActiveCell.Row.Cells[mapName.NameProperty(o => o.MaHuyen_HK)].Value.ToString();
                    if (MaTinh == "")
                    {
                        uG_TK01_959.ActiveCell.Row.Cells[mapName.NameProperty(o => o.MaXa_HK)].ValueList = newValueList;
                    }
                    else
                    {
                        dmXa = CaseClass.Lstdm_xas.Where(x => x.MaHuyen == MaTinh).ToList();
                        uG_TK01_959.ActiveCell.Row.Cells["MaXa_HK"].ValueList = CaseClass.Vlstdm_xaAlls2(dmXa);
                    }
                    break;
                case "MaXa_LH":
                    MaTinh = uG_TK01_959.ActiveCell.Row.Cells[mapName.NameProperty(o => o.MaHuyen_LH)].Value.ToString();
                    if (MaTinh == "")
                    {
                        uG_TK01_959.ActiveCell.Row.Cells[mapName.NameProperty(o => o.MaXa_LH)].ValueList = newValueList;
                    }
                    else
                    {
                        dmXa = CaseClass.Lstdm_xas.Where(x => x.MaHuyen == MaTinh).ToList();
                        uG_TK01_959.ActiveCell.Row.Cells["MaXa_LH"].ValueList = CaseClass.Vlstdm_xaAlls2(dmXa);
                    }
                    break;
                #endregion

                #region Bệnh viện đăng ký
                case "MaBenhVien":

                    // Here the cell's Text rather than its Value is read, so the filter compares
                    // the displayed string of MaTinhBenhVien with each hospital's MaTinh.
                    MaTinh = uG_TK01_959.ActiveCell.Row.Cells[mapName.NameProperty(o => o.MaTinhBenhVien)].Text.ToString();
                    if (MaTinh == "")
                    {
                        uG_TK01_959.ActiveCell.Row.Cells[mapName.NameProperty(o => o.NoiDangKCBBanDau)].ValueList = newValueList;
                    }
                    else
                    {
                        dmBenhVien = CaseClass.Lstdm_benhviens.Where(x => x.MaTinh == MaTinh).ToList();
                        uG_TK01_959.ActiveCell.Row.Cells["MaBenhVien"].ValueList = CaseClass.GetVlstdm_benhvienAlls2(dmBenhVien);
                    }
                    break;
                #endregion
            }
        }

        private void btnLayDuLieu_HSNS_Click(object sender, EventArgs e)
        {
            FrmLinkDataHSNS_TK01 frmLinkData = null;
            try
            {
                frmLinkData = new FrmLinkDataHSNS_TK01();
                // ShowDialog blocks until the user closes the link dialog, so its settings are
                // complete before the loading form appears and the data is fetched.
                frmLinkData.ShowDialog();
                ZThreadLoadingFrm.ShowForm("Đang lấy dữ liệu", 0);
                LayDuLieu_HSNS(frmLinkData);
            }
            catch (Exception ee)
            {
                // Any failure while creating the dialog or loading data is reported through
                // FormatProcess.ShowException instead of leaving the click handler.
                FormatProcess.ShowException(ee, false, "");
            }
            finally
            {
                // The loading form is closed and the dialog disposed only after LayDuLieu_HSNS has
                // returned, so the dialog object stays usable for the whole import; the null check
                // covers a failure in its constructor.
                ZThreadLoadingFrm.CloseForm();
                if (frmLinkData != null)
                    frmLinkData.Dispose();
            }
        }
    }
}
