/*
 * Shows one hs_PGN_601 record, linked to the host's IdRef, as a four-tab form of text editors and
 * two check boxes, and writes edits back through an Ihs_PGN_601Service. The constructor builds the
 * controls, resolves the service from IoC and starts with a fresh entity. LoadData copies the
 * first stored record for IdRef into the controls and keeps it in _hs_PGN_601, so a later Save
 * fills and sends that same object. Save and Delete show any exception and return false, otherwise
 * true. Every text editor has a KeyPress handler that drops typed characters other than digits and
 * control keys.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using nhibernateCor.Domain;
using nhibernateCor.IService;
using nhibernateHlp;
using qualaza;
using vBHXH.Base;
using vBHXH.Frm;
using vBHXH.Properties;
using vBHXH.Utils;

namespace vBHXH.FrmUserControl
{
   /// <summary>
   /// Fills the FunctionControl hooks LoadData, Save, Delete and ValidateData. LoadData, Save and
   /// Delete all parse the inherited IdRef string with int.Parse, so it must hold an integer. If it
   /// does not, the FormatException lands in each method's catch.
   /// </summary>
   public class PhieuGiaoNhan_601 : FunctionControl
   {
       /// <summary>
       /// Resolved once in the constructor and used for three calls: reading records by IdRef,
       /// updating the entity, and deleting by IdRef.
       /// </summary>
       private readonly Ihs_PGN_601Service _hs_PGN_601Srv;
       /// <summary>
       /// Holds the record being edited. It starts as an empty entity and is replaced only when
       /// LoadData finds a stored record. Delete leaves it pointing at whatever object it held
       /// before.
       /// </summary>
       private hs_PGN_601 _hs_PGN_601;
       /// <summary>
       /// Designer container. Dispose releases it only when it is not null.
       /// </summary>
       private IContainer components = null;
       /// <summary>
       /// Docked to fill the control. It holds four pages, and each page is bound to one of the
       /// UltraTab objects created in InitializeComponent.
       /// </summary>
       private UltraTabControl ultraTabControl1;
       private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
       private UltraTabPageControl ultraTabPageControl1;
       /// <summary>
       /// Saved as the string form of CheckedValue. LoadData reads it back through the entity's
       /// CheckUSBBool.
       /// </summary>
       private UltraCheckEditor checkUSB;
       /// <summary>
       /// Saved as the string form of CheckedValue. LoadData reads it back through the entity's
       /// CheckMailBool.
       /// </summary>
       private UltraCheckEditor checkEmail;
       private UltraLabel lblA2;
       private UltraLabel lblA1;
       private UltraLabel lblSoLuongA;
       private UltraLabel lblLoaiHoSoA;
       private UltraTabPageControl ultraTabPageControl2;
       private UltraTextEditor txtB2;
       private UltraTextEditor txtB12;
       private UltraTextEditor txtB11;
       private UltraLabel ultraLabel6;
       private UltraLabel ultraLabel5;
       private UltraLabel ultraLabel4;
       private UltraLabel ultraLabel3;
       private UltraLabel ultraLabel2;
       private UltraLabel ultraLabel1;
       private UltraTabPageControl ultraTabPageControl3;
       private UltraTabPageControl ultraTabPageControl4;
       private UltraLabel ultraLabel21;
       private UltraLabel ultraLabel20;
       private UltraLabel ultraLabel19;
       private UltraLabel ultraLabel17;
       private UltraLabel ultraLabel16;
       private UltraLabel ultraLabel15;
       private UltraLabel ultraLabel14;
       /// <summary>
       /// Sits on the third tab page, which has AutoScroll set. Its editors reach y = 1179 on a
       /// page 1274 high.
       /// </summary>
       private UltraTextEditor txtC11;
       private UltraLabel ultraLabel13;
       private UltraLabel ultraLabel12;
       private UltraLabel ultraLabel11;
       private UltraLabel ultraLabel10;
       private UltraLabel ultraLabel9;
       private UltraLabel ultraLabel8;
       private UltraLabel ultraLabel7;
       private UltraLabel ultraLabel34;
       private UltraLabel ultraLabel33;
       private UltraLabel ultraLabel32;
       private UltraLabel ultraLabel31;
       private UltraLabel ultraLabel30;
       private UltraLabel ultraLabel29;
       private UltraLabel ultraLabel28;
       private UltraLabel ultraLabel27;
       private UltraLabel ultraLabel26;
       private UltraLabel ultraLabel25;
       private UltraLabel ultraLabel24;
       private UltraLabel ultraLabel23;
       private UltraLabel ultraLabel22;
       private UltraLabel ultraLabel35;
       private UltraLabel ultraLabel39;
       private UltraLabel ultraLabel38;
       private UltraLabel ultraLabel37;
       private UltraLabel ultraLabel36;
       /// <summary>
       /// The C-section editors are named by row, such as C62 and its sub-rows C621 to C624. The
       /// entity properties run on instead: C63 to C66 for those sub-rows. LoadData and Save apply
       /// the same pairing.
       /// </summary>
       private UltraTextEditor txtC624;
       private UltraTextEditor txtC722;
       private UltraTextEditor txtC71;
       private UltraTextEditor txtC72;
       private UltraTextEditor txtC721;
       private UltraTextEditor txtC62;
       private UltraTextEditor txtC621;
       private UltraTextEditor txtC622;
       private UltraTextEditor txtC623;
       private UltraTextEditor txtC43;
       private UltraTextEditor txtC51;
       private UltraTextEditor txtC52;
       private UltraTextEditor txtC61;
       private UltraTextEditor txtC223;
       private UltraTextEditor txtC224;
       private UltraTextEditor txtC222;
       private UltraTextEditor txtC221;
       private UltraTextEditor txtC22;
       private UltraTextEditor txtC225;
       private UltraTextEditor txtC31;
       private UltraTextEditor txtC41;
       private UltraTextEditor txtC42;
       private UltraTextEditor txtC21;
       /// <summary>
       /// The D editors map to entity properties D71, D72 and D73, not to D1, D2 and D3.
       /// </summary>
       private UltraTextEditor txtD2;
       private UltraTextEditor txtD3;
       private UltraTextEditor txtD1;
       private UltraLabel ultraLabel45;
       private UltraLabel ultraLabel44;
       private UltraLabel ultraLabel43;
       private UltraLabel ultraLabel42;
       private UltraLabel ultraLabel41;
       private UltraLabel ultraLabel40;
       private UltraLabel ultraLabel46;
       private UltraTextEditor txtC723;
       private UltraTextEditor txtA2;
       private UltraTextEditor txtA1;
       private UltraLabel lblSoLuong;
       private UltraLabel ultraLabel18;

       /// <summary>
       /// InitializeComponent runs first, so every editor exists before any hook touches it. The
       /// fresh entity means Save has an object to fill even when LoadData finds no stored record.
       /// </summary>
       public PhieuGiaoNhan_601()
       {
           InitializeComponent();
           _hs_PGN_601Srv = IoC.Resolve<Ihs_PGN_601Service>();
           _hs_PGN_601 = new hs_PGN_601();
       }

       /// <summary>
       /// Passes ValidateHighlight an empty control map, so no control is registered for checking
       /// here. The result is whatever TextBox returns for that empty map.
       /// </summary>
       public override bool ValidateData()
       {
           Dictionary<Control, InputType> list = new Dictionary<Control, InputType>();

           return ValidateHighlight.TextBox(list);
       }

       /// <summary>
       /// Copies the stored record into the controls. When nothing is found, it changes nothing, so
       /// the controls keep their current text and _hs_PGN_601 stays the fresh entity.
       /// </summary>
       protected override void LoadData()
       {
           try
           {
               thongtincongty OCongTy = DangNhap.ThongTinCongTy;
               // int.Parse throws on an empty or non-numeric IdRef. For example, IdRef "12"
               // queries records linked to 12, while "" jumps straight to the catch.
               IList<hs_PGN_601> lsthsPGN_601 = _hs_PGN_601Srv.GetAll_hs_PGN_601_ByIDRef(int.Parse(IdRef));
               // Only element 0 is used when several records share the IdRef. The rest are neither
               // shown nor touched by Save.
               if (lsthsPGN_601.Count > 0)
               {
                   // Keeping the loaded object, not a copy of its values, is what lets Save update
                   // this record in place.
                   _hs_PGN_601 = lsthsPGN_601[0];
                   txtA1.Text = _hs_PGN_601.A1;
                   txtA2.Text = _hs_PGN_601.A2;
                   txtB11.Text = _hs_PGN_601.B11;
                   txtB12.Text = _hs_PGN_601.B12;
                   txtB2.Text = _hs_PGN_601.B2;
                   txtC11.Text = _hs_PGN_601.C11;
                   txtC21.Text = _hs_PGN_601.C21;
                   txtC22.Text = _hs_PGN_601.C22;
                   // This is where control names and property names part ways. txtC221 to txtC225
                   // show C23 to C27. For example, the C25 value appears in txtC223.
                   txtC221.Text = _hs_PGN_601.C23;
                   txtC222.Text = _hs_PGN_601.C24;
                   txtC223.Text = _hs_PGN_601.C25;
                   txtC224.Text = _hs_PGN_601.C26;
                   txtC225.Text = _hs_PGN_601.C27;
                   txtC31.Text = _hs_PGN_601.C31;
                   txtC41.Text = _hs_PGN_601.C41;
                   txtC42.Text = _hs_PGN_601.C42;
                   txtC43.Text = _hs_PGN_601.C43;
                   txtC51.Text = _hs_PGN_601.C51;
                   txtC52.Text = _hs_PGN_601.C52;
                   txtC61.Text = _hs_PGN_601.C61;
                   txtC62.Text = _hs_PGN_601.C62;
                   // txtC621 to txtC624 show C63 to C66. For example, the C65 value appears in
                   // txtC623.
                   txtC621.Text = _hs_PGN_601.C63;
                   txtC622.Text = _hs_PGN_601.C64;
                   txtC623.Text = _hs_PGN_601.C65;
                   txtC624.Text = _hs_PGN_601.C66;
                   txtC71.Text = _hs_PGN_601.C71;
                   txtC72.Text = _hs_PGN_601.C72;
                   // txtC721 to txtC723 show C73 to C75.
                   txtC721.Text = _hs_PGN_601.C73;
                   txtC722.Text = _hs_PGN_601.C74;
                   txtC723.Text = _hs_PGN_601.C75;
                   // txtD1 to txtD3 show D71 to D73.
                   txtD1.Text = _hs_PGN_601.D71;
                   txtD2.Text = _hs_PGN_601.D72;
                   txtD3.Text = _hs_PGN_601.D73;
                   // Check boxes are set from the entity's Bool properties, not from the CheckMail
                   // and CheckUSB strings that Save writes.
                   checkEmail.CheckedValue = _hs_PGN_601.CheckMailBool;
                   checkUSB.CheckedValue = _hs_PGN_601.CheckUSBBool;
               }
           }
           catch (Exception ex)
           {
               // The exception is shown and not rethrown. If it arises partway through the copy,
               // the controls above the failing line already hold the new values.
               ex.ShowException(false);
           }
       }

       /// <summary>
       /// Copies every control back into _hs_PGN_601 using the same pairing as LoadData, then sends
       /// it to the service in one update call. Any change to that pairing has to be made in
       /// LoadData, Save and Delete together.
       /// </summary>
       protected override bool Save()
       {
           try
           {
               // IdRef is written on every save. This is what links a fresh entity, one never
               // loaded, to the host record.
               _hs_PGN_601.IdRef = int.Parse(IdRef);
               _hs_PGN_601.A1 = txtA1.Text;
               _hs_PGN_601.A2 = txtA2.Text;
               // The check box values are stored as text. For a checked box,
               // CheckedValue.ToString() gives "True".
               _hs_PGN_601.CheckMail = checkEmail.CheckedValue.ToString();
               _hs_PGN_601.CheckUSB = checkUSB.CheckedValue.ToString();
               _hs_PGN_601.B11 = txtB11.Text;
               _hs_PGN_601.B12 = txtB12.Text;
               _hs_PGN_601.B2 = txtB2.Text;
               _hs_PGN_601.C11 = txtC11.Text;
               _hs_PGN_601.C21 = txtC21.Text;
               _hs_PGN_601.C22 = txtC22.Text;
               // This mirrors the LoadData line txtC221.Text = C23. Swapping one side alone would
               // make the value move to a different box after a save and reload.
               _hs_PGN_601.C23 = txtC221.Text;
               _hs_PGN_601.C24 = txtC222.Text;
               _hs_PGN_601.C25 = txtC223.Text;
               _hs_PGN_601.C26 = txtC224.Text;
               _hs_PGN_601.C27 = txtC225.Text;
               _hs_PGN_601.C31 = txtC31.Text;
               _hs_PGN_601.C41 = txtC41.Text;
               _hs_PGN_601.C42 = txtC42.Text;
               _hs_PGN_601.C43 = txtC43.Text;
               _hs_PGN_601.C51 = txtC51.Text;
               _hs_PGN_601.C52 = txtC52.Text;
               _hs_PGN_601.C61 = txtC61.Text;
               _hs_PGN_601.C62 = txtC62.Text;
               // txtC621 to txtC624 are written to C63 to C66, matching LoadData.
               _hs_PGN_601.C63 = txtC621.Text;
               _hs_PGN_601.C64 = txtC622.Text;
               _hs_PGN_601.C65 = txtC623.Text;
               _hs_PGN_601.C66 = txtC624.Text;
               _hs_PGN_601.C71 = txtC71.Text;
               _hs_PGN_601.C72 = txtC72.Text;
               _hs_PGN_601.C73 = txtC721.Text;
               _hs_PGN_601.C74 = txtC722.Text;
               _hs_PGN_601.C75 = txtC723.Text;
               // txtD1 to txtD3 are written to D71 to D73, matching LoadData.
               _hs_PGN_601.D71 = txtD1.Text;
               _hs_PGN_601.D72 = txtD2.Text;
               _hs_PGN_601.D73 = txtD3.Text;
               // This is the only persistence call. If it throws, the method returns false, but
               // the entity already holds the edited values.
               _hs_PGN_601Srv.Update_hs_PGN_601(_hs_PGN_601);
           }
           catch (Exception ex)
           {
               ex.ShowException(false);
               return false;
           }
           return true;
       }

       /// <summary>
       /// Deletes by IdRef through the service, then blanks the form. The return value tells the
       /// host whether both steps ran without an exception.
       /// </summary>
       protected override bool Delete()
       {
           try
           {
               // Clearing follows the service call. If the delete throws, the controls keep their
               // text and the method returns false.
               _hs_PGN_601Srv.DeleteByIdRef(int.Parse(IdRef));
               txtA1.Text = "";
               txtA2.Text = "";
               // Check boxes are reset to false rather than left indeterminate.
               checkEmail.CheckedValue = false;
               checkUSB.CheckedValue = false;
               txtB11.Text = "";
               txtB12.Text = "";
               txtB2.Text = "";
               txtC11.Text = "";
               txtC21.Text = "";
               txtC22.Text = "";
               txtC221.Text = "";
               txtC222.Text = "";
               txtC223.Text = "";
               txtC224.Text = "";
               txtC225.Text = "";
               txtC31.Text = "";
               txtC41.Text = "";
               txtC42.Text = "";
               txtC43.Text = "";
               txtC51.Text = "";
               txtC52.Text = "";
               txtC61.Text = "";
               txtC62.Text = "";
               txtC621.Text = "";
               txtC622.Text = "";
               txtC623.Text = "";
               txtC624.Text = "";
               txtC71.Text = "";
               txtC72.Text = "";
               txtC721.Text = "";
               txtC722.Text = "";
               txtC723.Text = "";
               txtD1.Text = "";
               txtD2.Text = "";
               txtD3.Text = "";
           }
           catch (Exception ex)
           {
               ex.ShowException(false);
               return false;
           }
           return true;
       }

       private void ultraLabel19_Click(object sender, EventArgs e)
       {

       }

       private void ultraLabel29_Click(object sender, EventArgs e)
       {

       }

       /// <summary>
       /// Marking the event Handled stops the editor from inserting the character. For example,
       /// typing '7' or pressing Backspace passes through, while 'a' or '.' is dropped.
       /// Char.IsDigit also accepts non-Latin decimal digits.
       /// </summary>
       private void txtA1_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       /// <summary>
       /// Same digit-and-control-key filter, applied to txtA2.
       /// </summary>
       private void txtA2_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       /// <summary>
       /// B section filter for txtB11. It is wired to the editor's KeyPress in InitializeComponent.
       /// </summary>
       private void txtB11_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtB12_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtB2_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       /// <summary>
       /// C section filters begin here, one handler per editor, each wired in InitializeComponent.
       /// Renaming an editor means renaming its handler and its wiring line together.
       /// </summary>
       private void txtC11_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC21_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC22_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       /// <summary>
       /// Filter for txtC221. That editor holds entity property C23.
       /// </summary>
       private void txtC221_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC222_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC223_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC224_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC225_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC31_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC41_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC42_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC43_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC51_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC52_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC61_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC62_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       /// <summary>
       /// Filter for txtC621. That editor holds entity property C63.
       /// </summary>
       private void txtC621_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC622_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC623_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC624_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC71_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC72_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       /// <summary>
       /// Filter for txtC721. That editor holds entity property C73.
       /// </summary>
       private void txtC721_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC722_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtC723_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       /// <summary>
       /// D section filters begin here. They cover the editors for D71, D72 and D73.
       /// </summary>
       private void txtD1_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtD2_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void txtD3_KeyPress(object sender, KeyPressEventArgs e)
       {
           if (!(Char.IsDigit(e.KeyChar)) && (!(Char.IsControl(e.KeyChar))))
           {
               e.Handled = true;
           }
       }

       private void ultraLabel36_Click(object sender, EventArgs e)
       {

       }

       /// <summary>
       /// When disposing is true, releases the designer container if one was created, then lets the
       /// base class dispose the child controls.
       /// </summary>
       protected override void Dispose(bool disposing)
       {
           if (disposing && components != null)
           {
               components.Dispose();
           }
           base.Dispose(disposing);
       }

       /// <summary>
       /// Builds a font in the system default family at the given size in points. For example,
       /// LabelFont(10F, FontStyle.Bold) gives a 10-point bold label font. Each call creates a new
       /// Font object.
       /// </summary>
       private static Font LabelFont(float size, FontStyle style)
       {
           return new Font(SystemFonts.DefaultFont.FontFamily, size, style, GraphicsUnit.Point);
       }

       /// <summary>
       /// Creates every editor and label and gives each one a position, size and tab index. It
       /// wires the KeyPress filters, puts the four pages into the tab control and docks it.
       /// BeginInit and SuspendLayout are called before any property is set, and EndInit and
       /// ResumeLayout after, so the editors and pages apply their settings as one batch. Pages
       /// other than the fourth are placed at -10000, off-screen.
       /// </summary>
       private void InitializeComponent()
       {
           UltraTab tabA = new UltraTab();
           UltraTab tabB = new UltraTab();
           UltraTab tabC = new UltraTab();
           UltraTab tabD = new UltraTab();
           this.ultraTabPageControl1 = new UltraTabPageControl();
           this.txtA2 = new UltraTextEditor();
           this.txtA1 = new UltraTextEditor();
           this.checkUSB = new UltraCheckEditor();
           this.checkEmail = new UltraCheckEditor();
           this.lblA2 = new UltraLabel();
           this.lblA1 = new UltraLabel();
           this.lblSoLuongA = new UltraLabel();
           this.lblLoaiHoSoA = new UltraLabel();
           this.ultraTabPageControl2 = new UltraTabPageControl();
           this.ultraLabel46 = new UltraLabel();
           this.txtB2 = new UltraTextEditor();
           this.txtB12 = new UltraTextEditor();
           this.txtB11 = new UltraTextEditor();
           this.ultraLabel6 = new UltraLabel();
           this.ultraLabel5 = new UltraLabel();
           this.ultraLabel4 = new UltraLabel();
           this.ultraLabel3 = new UltraLabel();
           this.ultraLabel2 = new UltraLabel();
           this.ultraLabel1 = new UltraLabel();
           this.ultraTabPageControl3 = new UltraTabPageControl();
           this.lblSoLuong = new UltraLabel();
           this.ultraLabel18 = new UltraLabel();
           this.txtC723 = new UltraTextEditor();
           this.txtC624 = new UltraTextEditor();
           this.txtC722 = new UltraTextEditor();
           this.txtC71 = new UltraTextEditor();
           this.txtC72 = new UltraTextEditor();
           this.txtC721 = new UltraTextEditor();
           this.txtC62 = new UltraTextEditor();
           this.txtC621 = new UltraTextEditor();
           this.txtC622 = new UltraTextEditor();
           this.txtC623 = new UltraTextEditor();
           this.txtC43 = new UltraTextEditor();
           this.txtC51 = new UltraTextEditor();
           this.txtC52 = new UltraTextEditor();
           this.txtC61 = new UltraTextEditor();
           this.txtC223 = new UltraTextEditor();
           this.txtC224 = new UltraTextEditor();
           this.txtC222 = new UltraTextEditor();
           this.txtC221 = new UltraTextEditor();
           this.txtC22 = new UltraTextEditor();
           this.txtC225 = new UltraTextEditor();
           this.txtC31 = new UltraTextEditor();
           this.txtC41 = new UltraTextEditor();
           this.txtC42 = new UltraTextEditor();
           this.txtC21 = new UltraTextEditor();
           this.ultraLabel39 = new UltraLabel();
           this.ultraLabel38 = new UltraLabel();
           this.ultraLabel37 = new UltraLabel();
           this.ultraLabel36 = new UltraLabel();
           this.ultraLabel35 = new UltraLabel();
           this.ultraLabel34 = new UltraLabel();
           this.ultraLabel33 = new UltraLabel();
           this.ultraLabel32 = new UltraLabel();
           this.ultraLabel31 = new UltraLabel();
           this.ultraLabel30 = new UltraLabel();
           this.ultraLabel29 = new UltraLabel();
           this.ultraLabel28 = new UltraLabel();
           this.ultraLabel27 = new UltraLabel();
           this.ultraLabel26 = new UltraLabel();
           this.ultraLabel25 = new UltraLabel();
           this.ultraLabel24 = new UltraLabel();
           this.ultraLabel23 = new UltraLabel();
           this.ultraLabel22 = new UltraLabel();
           this.ultraLabel21 = new UltraLabel();
           this.ultraLabel20 = new UltraLabel();
           this.ultraLabel19 = new UltraLabel();
           this.ultraLabel17 = new UltraLabel();
           this.ultraLabel16 = new UltraLabel();
           this.ultraLabel15 = new UltraLabel();
           this.ultraLabel14 = new UltraLabel();
           this.txtC11 = new UltraTextEditor();
           this.ultraLabel13 = new UltraLabel();
           this.ultraLabel12 = new UltraLabel();
           this.ultraLabel11 = new UltraLabel();
           this.ultraLabel10 = new UltraLabel();
           this.ultraLabel9 = new UltraLabel();
           this.ultraLabel8 = new UltraLabel();
           this.ultraLabel7 = new UltraLabel();
           this.ultraTabPageControl4 = new UltraTabPageControl();
           this.txtD2 = new UltraTextEditor();
           this.txtD3 = new UltraTextEditor();
           this.txtD1 = new UltraTextEditor();
           this.ultraLabel45 = new UltraLabel();
           this.ultraLabel44 = new UltraLabel();
           this.ultraLabel43 = new UltraLabel();
           this.ultraLabel42 = new UltraLabel();
           this.ultraLabel41 = new UltraLabel();
           this.ultraLabel40 = new UltraLabel();
           this.ultraTabControl1 = new UltraTabControl();
           this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
           this.ultraTabPageControl1.SuspendLayout();
           ((ISupportInitialize)(this.txtA2)).BeginInit();
           ((ISupportInitialize)(this.txtA1)).BeginInit();
           ((ISupportInitialize)(this.checkUSB)).BeginInit();
           ((ISupportInitialize)(this.checkEmail)).BeginInit();
           this.ultraTabPageControl2.SuspendLayout();
           ((ISupportInitialize)(this.txtB2)).BeginInit();
           ((ISupportInitialize)(this.txtB12)).BeginInit();
           ((ISupportInitialize)(this.txtB11)).BeginInit();
           this.ultraTabPageControl3.SuspendLayout();
           ((ISupportInitialize)(this.txtC723)).BeginInit();
           ((ISupportInitialize)(this.txtC624)).BeginInit();
           ((ISupportInitialize)(this.txtC722)).BeginInit();
           ((ISupportInitialize)(this.txtC71)).BeginInit();
           ((ISupportInitialize)(this.txtC72)).BeginInit();
           ((ISupportInitialize)(this.txtC721)).BeginInit();
           ((ISupportInitialize)(this.txtC62)).BeginInit();
           ((ISupportInitialize)(this.txtC621)).BeginInit();
           ((ISupportInitialize)(this.txtC622)).BeginInit();
           ((ISupportInitialize)(this.txtC623)).BeginInit();
           ((ISupportInitialize)(this.txtC43)).BeginInit();
           ((ISupportInitialize)(this.txtC51)).BeginInit();
           ((ISupportInitialize)(this.txtC52)).BeginInit();
           ((ISupportInitialize)(this.txtC61)).BeginInit();
           ((ISupportInitialize)(this.txtC223)).BeginInit();
           ((ISupportInitialize)(this.txtC224)).BeginInit();
           ((ISupportInitialize)(this.txtC222)).BeginInit();
           ((ISupportInitialize)(this.txtC221)).BeginInit();
           ((ISupportInitialize)(this.txtC22)).BeginInit();
           ((ISupportInitialize)(this.txtC225)).BeginInit();
           ((ISupportInitialize)(this.txtC31)).BeginInit();
           ((ISupportInitialize)(this.txtC41)).BeginInit();
           ((ISupportInitialize)(this.txtC42)).BeginInit();
           ((ISupportInitialize)(this.txtC21)).BeginInit();
           ((ISupportInitialize)(this.txtC11)).BeginInit();
           this.ultraTabPageControl4.SuspendLayout();
           ((ISupportInitialize)(this.txtD2)).BeginInit();
           ((ISupportInitialize)(this.txtD3)).BeginInit();
           ((ISupportInitialize)(this.txtD1)).BeginInit();
           ((ISupportInitialize)(this.ultraTabControl1)).BeginInit();
           this.ultraTabControl1.SuspendLayout();
           this.SuspendLayout();
           // 
           // ultraTabPageControl1
           // 
           this.ultraTabPageControl1.Controls.Add(this.txtA2);
           this.ultraTabPageControl1.Controls.Add(this.txtA1);
           this.ultraTabPageControl1.Controls.Add(this.checkUSB);
           this.ultraTabPageControl1.Controls.Add(this.checkEmail);
           this.ultraTabPageControl1.Controls.Add(this.lblA2);
           this.ultraTabPageControl1.Controls.Add(this.lblA1);
           this.ultraTabPageControl1.Controls.Add(this.lblSoLuongA);
           this.ultraTabPageControl1.Controls.Add(this.lblLoaiHoSoA);
           this.ultraTabPageControl1.Location = new Point(-10000, -10000);
           this.ultraTabPageControl1.Name = "ultraTabPageControl1";
           this.ultraTabPageControl1.Size = new Size(1131, 1274);
           // 
           // txtA2
           // 
           this.txtA2.Location = new Point(681, 158);
           this.txtA2.Name = "txtA2";
           this.txtA2.Size = new Size(100, 21);
           this.txtA2.TabIndex = 9;
           this.txtA2.KeyPress += new KeyPressEventHandler(this.txtA2_KeyPress);
           // 
           // txtA1
           // 
           this.txtA1.Location = new Point(681, 92);
           this.txtA1.Name = "txtA1";
           this.txtA1.Size = new Size(100, 21);
           this.txtA1.TabIndex = 8;
           this.txtA1.KeyPress += new KeyPressEventHandler(this.txtA1_KeyPress);
           // 
           // checkUSB
           // 
           this.checkUSB.Location = new Point(564, 79);
           this.checkUSB.Name = "checkUSB";
           this.checkUSB.Size = new Size(33, 36);
           this.checkUSB.TabIndex = 7;
           // 
           // checkEmail
           // 
           this.checkEmail.Location = new Point(369, 79);
           this.checkEmail.Name = "checkEmail";
           this.checkEmail.Size = new Size(20, 36);
           this.checkEmail.TabIndex = 6;
           // 
           // lblA2
           // 
           this.lblA2.Font = LabelFont(10F, FontStyle.Regular);
           this.lblA2.Location = new Point(193, 158);
           this.lblA2.Name = "lblA2";
           this.lblA2.Size = new Size(392, 63);
           this.lblA2.TabIndex = 3;
           // 
           // lblA1
           // 
           this.lblA1.Font = LabelFont(10F, FontStyle.Regular);
           this.lblA1.Location = new Point(193, 92);
           this.lblA1.Name = "lblA1";
           this.lblA1.Size = new Size(392, 47);
           this.lblA1.TabIndex = 2;
           // 
           // lblSoLuongA
           // 
           this.lblSoLuongA.Font = LabelFont(10F, FontStyle.Bold);
           this.lblSoLuongA.Location = new Point(681, 35);
           this.lblSoLuongA.Name = "lblSoLuongA";
           this.lblSoLuongA.Size = new Size(100, 23);
           this.lblSoLuongA.TabIndex = 1;
           // 
           // lblLoaiHoSoA
           // 
           this.lblLoaiHoSoA.Font = LabelFont(10F, FontStyle.Bold);
           this.lblLoaiHoSoA.Location = new Point(318, 35);
           this.lblLoaiHoSoA.Name = "lblLoaiHoSoA";
           this.lblLoaiHoSoA.Size = new Size(100, 23);
           this.lblLoaiHoSoA.TabIndex = 0;
           // 
           // ultraTabPageControl2
           // 
           this.ultraTabPageControl2.Controls.Add(this.ultraLabel46);
           this.ultraTabPageControl2.Controls.Add(this.txtB2);
           this.ultraTabPageControl2.Controls.Add(this.txtB12);
           this.ultraTabPageControl2.Controls.Add(this.txtB11);
           this.ultraTabPageControl2.Controls.Add(this.ultraLabel6);
           this.ultraTabPageControl2.Controls.Add(this.ultraLabel5);
           this.ultraTabPageControl2.Controls.Add(this.ultraLabel4);
           this.ultraTabPageControl2.Controls.Add(this.ultraLabel3);
           this.ultraTabPageControl2.Controls.Add(this.ultraLabel2);
           this.ultraTabPageControl2.Controls.Add(this.ultraLabel1);
           this.ultraTabPageControl2.Location = new Point(-10000, -10000);
           this.ultraTabPageControl2.Name = "ultraTabPageControl2";
           this.ultraTabPageControl2.Size = new Size(1131, 1274);
           // 
           // ultraLabel46
           // 
           this.ultraLabel46.Font = LabelFont(10F, FontStyle.Bold);
           this.ultraLabel46.Location = new Point(572, 84);
           this.ultraLabel46.Name = "ultraLabel46";
           this.ultraLabel46.Size = new Size(100, 23);
           this.ultraLabel46.TabIndex = 11;
           // 
           // txtB2
           // 
           this.txtB2.Location = new Point(572, 311);
           this.txtB2.Name = "txtB2";
           this.txtB2.Size = new Size(100, 21);
           this.txtB2.TabIndex = 10;
           this.txtB2.KeyPress += new KeyPressEventHandler(this.txtB2_KeyPress);
           // 
           // txtB12
           // 
           this.txtB12.Location = new Point(572, 207);
           this.txtB12.Name = "txtB12";
           this.txtB12.Size = new Size(100, 21);
           this.txtB12.TabIndex = 8;
           this.txtB12.KeyPress += new KeyPressEventHandler(this.txtB12_KeyPress);
           // 
           // txtB11
           // 
           this.txtB11.Location = new Point(572, 159);
           this.txtB11.Name = "txtB11";
           this.txtB11.Size = new Size(100, 21);
           this.txtB11.TabIndex = 7;
           this.txtB11.KeyPress += new KeyPressEventHandler(this.txtB11_KeyPress);
           // 
           // ultraLabel6
           // 
           this.ultraLabel6.Font = LabelFont(10F, FontStyle.Regular);
           this.ultraLabel6.Location = new Point(114, 299);
           this.ultraLabel6.Name = "ultraLabel6";
           this.ultraLabel6.Size = new Size(416, 49);
           this.ultraLabel6.TabIndex = 6;
           // 
           // ultraLabel5
           // 
           this.ultraLabel5.Font = LabelFont(10F, FontStyle.Bold);
           this.ultraLabel5.Location = new Point(174, 84);
           this.ultraLabel5.Name = "ultraLabel5";
           this.ultraLabel5.Size = new Size(100, 23);
           this.ultraLabel5.TabIndex = 5;
           // 
           // ultraLabel4
           // 
           this.ultraLabel4.Font = LabelFont(10F, FontStyle.Regular);
           this.ultraLabel4.Location = new Point(114, 207);
           this.ultraLabel4.Name = "ultraLabel4";
           this.ultraLabel4.Size = new Size(416, 40);
           this.ultraLabel4.TabIndex = 4;
           // 
           // ultraLabel3
           // 
           this.ultraLabel3.Font = LabelFont(10F, FontStyle.Regular);
           this.ultraLabel3.Location = new Point(114, 159);
           this.ultraLabel3.Name = "ultraLabel3";
           this.ultraLabel3.Size = new Size(354, 46);
           this.ultraLabel3.TabIndex = 3;
           // 
           // ultraLabel2
           // 
           this.ultraLabel2.Font = LabelFont(10F, FontStyle.Bold);
           this.ultraLabel2.Location = new Point(114, 130);
           this.ultraLabel2.Name = "ultraLabel2";
           this.ultraLabel2.Size = new Size(346, 23);
           this.ultraLabel2.TabIndex = 2;
           // 
           // ultraLabel1
           // 
           this.ultraLabel1.Font = LabelFont(10F, FontStyle.Bold);
           this.ultraLabel1.Location = new Point(114, 270);
           this.ultraLabel1.Name = "ultraLabel1";
           this.ultraLabel1.Size = new Size(278, 23);
           this.ultraLabel1.TabIndex = 1;
           // 
           // ultraTabPageControl3
           // 
           this.ultraTabPageControl3.AutoScroll = true;
           this.ultraTabPageControl3.Controls.Add(this.lblSoLuong);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel18);
           this.ultraTabPageControl3.Controls.Add(this.txtC723);
           this.ultraTabPageControl3.Controls.Add(this.txtC624);
           this.ultraTabPageControl3.Controls.Add(this.txtC722);
           this.ultraTabPageControl3.Controls.Add(this.txtC71);
           this.ultraTabPageControl3.Controls.Add(this.txtC72);
           this.ultraTabPageControl3.Controls.Add(this.txtC721);
           this.ultraTabPageControl3.Controls.Add(this.txtC62);
           this.ultraTabPageControl3.Controls.Add(this.txtC621);
           this.ultraTabPageControl3.Controls.Add(this.txtC622);
           this.ultraTabPageControl3.Controls.Add(this.txtC623);
           this.ultraTabPageControl3.Controls.Add(this.txtC43);
           this.ultraTabPageControl3.Controls.Add(this.txtC51);
           this.ultraTabPageControl3.Controls.Add(this.txtC52);
           this.ultraTabPageControl3.Controls.Add(this.txtC61);
           this.ultraTabPageControl3.Controls.Add(this.txtC223);
           this.ultraTabPageControl3.Controls.Add(this.txtC224);
           this.ultraTabPageControl3.Controls.Add(this.txtC222);
           this.ultraTabPageControl3.Controls.Add(this.txtC221);
           this.ultraTabPageControl3.Controls.Add(this.txtC22);
           this.ultraTabPageControl3.Controls.Add(this.txtC225);
           this.ultraTabPageControl3.Controls.Add(this.txtC31);
           this.ultraTabPageControl3.Controls.Add(this.txtC41);
           this.ultraTabPageControl3.Controls.Add(this.txtC42);
           this.ultraTabPageControl3.Controls.Add(this.txtC21);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel39);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel38);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel37);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel36);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel35);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel34);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel33);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel32);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel31);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel30);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel29);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel28);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel27);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel26);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel25);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel24);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel23);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel22);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel21);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel20);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel19);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel17);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel16);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel15);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel14);
           this.ultraTabPageControl3.Controls.Add(this.txtC11);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel13);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel12);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel11);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel10);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel9);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel8);
           this.ultraTabPageControl3.Controls.Add(this.ultraLabel7);
           this.ultraTabPageControl3.Location = new Point(-10000, -10000);
           this.ultraTabPageControl3.Name = "ultraTabPageControl3";
           this.ultraTabPageControl3.Size = new Size(1131, 1274);
           // 
           // lblSoLuong
           // 
           this.lblSoLuong.Font = LabelFont(10F, FontStyle.Bold);
           this.lblSoLuong.Location = new Point(840, 52);
           this.lblSoLuong.Name = "lblSoLuong";
           this.lblSoLuong.Size = new Size(100, 23);
           this.lblSoLuong.TabIndex = 66;
           // 
           // ultraLabel18
           // 
           this.ultraLabel18.Font = LabelFont(10F, FontStyle.Bold);
           this.ultraLabel18.Location = new Point(291, 52);
           this.ultraLabel18.Name = "ultraLabel18";
           this.ultraLabel18.Size = new Size(100, 23);
           this.ultraLabel18.TabIndex = 65;
           // 
           // txtC723
           // 
           this.txtC723.Location = new Point(840, 1179);
           this.txtC723.Name = "txtC723";
           this.txtC723.Size = new Size(100, 21);
           this.txtC723.TabIndex = 64;
           this.txtC723.KeyPress += new KeyPressEventHandler(this.txtC723_KeyPress);
           // 
           // txtC624
           // 
           this.txtC624.Location = new Point(840, 947);
           this.txtC624.Name = "txtC624";
           this.txtC624.Size = new Size(100, 21);
           this.txtC624.TabIndex = 63;
           this.txtC624.KeyPress += new KeyPressEventHandler(this.txtC624_KeyPress);
           // 
           // txtC722
           // 
           this.txtC722.Location = new Point(840, 1136);
           this.txtC722.Name = "txtC722";
           this.txtC722.Size = new Size(100, 21);
           this.txtC722.TabIndex = 62;
           this.txtC722.KeyPress += new KeyPressEventHandler(this.txtC722_KeyPress);
           // 
           // txtC71
           // 
           this.txtC71.Location = new Point(840, 1015);
           this.txtC71.Name = "txtC71";
           this.txtC71.Size = new Size(100, 21);
           this.txtC71.TabIndex = 61;
           this.txtC71.KeyPress += new KeyPressEventHandler(this.txtC71_KeyPress);
           // 
           // txtC72
           // 
           this.txtC72.Location = new Point(840, 1051);
           this.txtC72.Name = "txtC72";
           this.txtC72.Size = new Size(100, 21);
           this.txtC72.TabIndex = 60;
           this.txtC72.KeyPress += new KeyPressEventHandler(this.txtC72_KeyPress);
           // 
           // txtC721
           // 
           this.txtC721.Location = new Point(840, 1092);
           this.txtC721.Name = "txtC721";
           this.txtC721.Size = new Size(100, 21);
           this.txtC721.TabIndex = 59;
           this.txtC721.KeyPress += new KeyPressEventHandler(this.txtC721_KeyPress);
           // 
           // txtC62
           // 
           this.txtC62.Location = new Point(840, 802);
           this.txtC62.Name = "txtC62";
           this.txtC62.Size = new Size(100, 21);
           this.txtC62.TabIndex = 58;
           this.txtC62.KeyPress += new KeyPressEventHandler(this.txtC62_KeyPress);
           // 
           // txtC621
           // 
           this.txtC621.Location = new Point(840, 833);
           this.txtC621.Name = "txtC621";
           this.txtC621.Size = new Size(100, 21);
           this.txtC621.TabIndex = 57;
           this.txtC621.KeyPress += new KeyPressEventHandler(this.txtC621_KeyPress);
           // 
           // txtC622
           // 
           this.txtC622.Location = new Point(840, 871);
           this.txtC622.Name = "txtC622";
           this.txtC622.Size = new Size(100, 21);
           this.txtC622.TabIndex = 56;
           this.txtC622.KeyPress += new KeyPressEventHandler(this.txtC622_KeyPress);
           // 
           // txtC623
           // 
           this.txtC623.Location = new Point(840, 912);
           this.txtC623.Name = "txtC623";
           this.txtC623.Size = new Size(100, 21);
           this.txtC623.TabIndex = 55;
           this.txtC623.KeyPress += new KeyPressEventHandler(this.txtC623_KeyPress);
           // 
           // txtC43
           // 
           this.txtC43.Location = new Point(840, 614);
           this.txtC43.Name = "txtC43";
           this.txtC43.Size = new Size(100, 21);
           this.txtC43.TabIndex = 54;
           this.txtC43.KeyPress += new KeyPressEventHandler(this.txtC43_KeyPress);
           // 
           // txtC51
           // 
           this.txtC51.Location = new Point(840, 684);
           this.txtC51.Name = "txtC51";
           this.txtC51.Size = new Size(100, 21);
           this.txtC51.TabIndex = 53;
           this.txtC51.KeyPress += new KeyPressEventHandler(this.txtC51_KeyPress);
           // 
           // txtC52
           // 
           this.txtC52.Location = new Point(840, 713);
           this.txtC52.Name = "txtC52";
           this.txtC52.Size = new Size(100, 21);
           this.txtC52.TabIndex = 52;
           this.txtC52.KeyPress += new KeyPressEventHandler(this.txtC52_KeyPress);
           // 
           // txtC61
           // 
           this.txtC61.Location = new Point(840, 767);
           this.txtC61.Name = "txtC61";
           this.txtC61.Size = new Size(100, 21);
           this.txtC61.TabIndex = 51;
           this.txtC61.KeyPress += new KeyPressEventHandler(this.txtC61_KeyPress);
           // 
           // txtC223
           // 
           this.txtC223.Location = new Point(840, 330);
           this.txtC223.Name = "txtC223";
           this.txtC223.Size = new Size(100, 21);
           this.txtC223.TabIndex = 50;
           this.txtC223.KeyPress += new KeyPressEventHandler(this.txtC223_KeyPress);
           // 
           // txtC224
           // 
           this.txtC224.Location = new Point(840, 369);
           this.txtC224.Name = "txtC224";
           this.txtC224.Size = new Size(100, 21);
           this.txtC224.TabIndex = 49;
           this.txtC224.KeyPress += new KeyPressEventHandler(this.txtC224_KeyPress);
           // 
           // txtC222
           // 
           this.txtC222.Location = new Point(840, 283);
           this.txtC222.Name = "txtC222";
           this.txtC222.Size = new Size(100, 21);
           this.txtC222.TabIndex = 48;
           this.txtC222.KeyPress += new KeyPressEventHandler(this.txtC222_KeyPress);
           // 
           // txtC221
           // 
           this.txtC221.Location = new Point(840, 254);
           this.txtC221.Name = "txtC221";
           this.txtC221.Size = new Size(100, 21);
           this.txtC221.TabIndex = 47;
           this.txtC221.KeyPress += new KeyPressEventHandler(this.txtC221_KeyPress);
           // 
           // txtC22
           // 
           this.txtC22.Location = new Point(840, 223);
           this.txtC22.Name = "txtC22";
           this.txtC22.Size = new Size(100, 21);
           this.txtC22.TabIndex = 46;
           this.txtC22.KeyPress += new KeyPressEventHandler(this.txtC22_KeyPress);
           // 
           // txtC225
           // 
           this.txtC225.Location = new Point(840, 414);
           this.txtC225.Name = "txtC225";
           this.txtC225.Size = new Size(100, 21);
           this.txtC225.TabIndex = 45;
           this.txtC225.KeyPress += new KeyPressEventHandler(this.txtC225_KeyPress);
           // 
           // txtC31
           // 
           this.txtC31.Location = new Point(840, 484);
           this.txtC31.Name = "txtC31";
           this.txtC31.Size = new Size(100, 21);
           this.txtC31.TabIndex = 44;
           this.txtC31.KeyPress += new KeyPressEventHandler(this.txtC31_KeyPress);
           // 
           // txtC41
           // 
           this.txtC41.Location = new Point(840, 552);
           this.txtC41.Name = "txtC41";
           this.txtC41.Size = new Size(100, 21);
           this.txtC41.TabIndex = 42;
           this.txtC41.KeyPress += new KeyPressEventHandler(this.txtC41_KeyPress);
           // 
           // txtC42
           // 
           this.txtC42.Location = new Point(840, 585);
           this.txtC42.Name = "txtC42";
           this.txtC42.Size = new Size(100, 21);
           this.txtC42.TabIndex = 41;
           this.txtC42.KeyPress += new KeyPressEventHandler(this.txtC42_KeyPress);
           // 
           // txtC21
           // 
           this.txtC21.Location = new Point(840, 194);
           this.txtC21.Name = "txtC21";
           this.txtC21.Size = new Size(100, 21);
           this.txtC21.TabIndex = 40;
           this.txtC21.KeyPress += new KeyPressEventHandler(this.txtC21_KeyPress);
           // 
           // ultraLabel39
           // 
           this.ultraLabel39.Location = new Point(56, 1183);
           this.ultraLabel39.Name = "ultraLabel39";
           this.ultraLabel39.Size = new Size(725, 32);
           this.ultraLabel39.TabIndex = 39;
           // 
           // ultraLabel38
           // 
           this.ultraLabel38.Location = new Point(56, 1136);
           this.ultraLabel38.Name = "ultraLabel38";
           this.ultraLabel38.Size = new Size(750, 32);
           this.ultraLabel38.TabIndex = 38;
           // 
           // ultraLabel37
           // 
           this.ultraLabel37.Location = new Point(56, 1096);
           this.ultraLabel37.Name = "ultraLabel37";
           this.ultraLabel37.Size = new Size(725, 34);
           this.ultraLabel37.TabIndex = 37;
           // 
           // ultraLabel36
           // 
           this.ultraLabel36.Location = new Point(56, 1055);
           this.ultraLabel36.Name = "ultraLabel36";
           this.ultraLabel36.Size = new Size(671, 35);
           this.ultraLabel36.TabIndex = 36;
           this.ultraLabel36.Click += new EventHandler(this.ultraLabel36_Click);
           // 
           // ultraLabel35
           // 
           this.ultraLabel35.Location = new Point(56, 1015);
           this.ultraLabel35.Name = "ultraLabel35";
           this.ultraLabel35.Size = new Size(741, 34);
           this.ultraLabel35.TabIndex = 35;
           // 
           // ultraLabel34
           // 
           this.ultraLabel34.Font = LabelFont(8.25F, FontStyle.Bold);
           this.ultraLabel34.Location = new Point(56, 986);
           this.ultraLabel34.Name = "ultraLabel34";
           this.ultraLabel34.Size = new Size(716, 23);
           this.ultraLabel34.TabIndex = 34;
           // 
           // ultraLabel33
           // 
           this.ultraLabel33.Location = new Point(56, 951);
           this.ultraLabel33.Name = "ultraLabel33";
           this.ultraLabel33.Size = new Size(750, 29);
           this.ultraLabel33.TabIndex = 33;
           // 
           // ultraLabel32
           // 
           this.ultraLabel32.Location = new Point(56, 916);
           this.ultraLabel32.Name = "ultraLabel32";
           this.ultraLabel32.Size = new Size(741, 29);
           this.ultraLabel32.TabIndex = 32;
           // 
           // ultraLabel31
           // 
           this.ultraLabel31.Location = new Point(56, 684);
           this.ultraLabel31.Name = "ultraLabel31";
           this.ultraLabel31.Size = new Size(716, 23);
           this.ultraLabel31.TabIndex = 31;
           // 
           // ultraLabel30
           // 
           this.ultraLabel30.Font = LabelFont(8.25F, FontStyle.Bold);
           this.ultraLabel30.Location = new Point(56, 649);
           this.ultraLabel30.Name = "ultraLabel30";
           this.ultraLabel30.Size = new Size(741, 37);
           this.ultraLabel30.TabIndex = 30;
           // 
           // ultraLabel29
           // 
           this.ultraLabel29.Location = new Point(56, 707);
           this.ultraLabel29.Name = "ultraLabel29";
           this.ultraLabel29.Size = new Size(741, 27);
           this.ultraLabel29.TabIndex = 29;
           this.ultraLabel29.Click += new EventHandler(this.ultraLabel29_Click);
           // 
           // ultraLabel28
           // 
           this.ultraLabel28.Font = LabelFont(8.25F, FontStyle.Bold);
           this.ultraLabel28.Location = new Point(56, 738);
           this.ultraLabel28.Name = "ultraLabel28";
           this.ultraLabel28.Size = new Size(741, 23);
           this.ultraLabel28.TabIndex = 28;
           // 
           // ultraLabel27
           // 
           this.ultraLabel27.Location = new Point(56, 767);
           this.ultraLabel27.Name = "ultraLabel27";
           this.ultraLabel27.Size = new Size(741, 41);
           this.ultraLabel27.TabIndex = 27;
           // 
           // ultraLabel26
           // 
           this.ultraLabel26.Location = new Point(56, 842);
           this.ultraLabel26.Name = "ultraLabel26";
           this.ultraLabel26.Size = new Size(741, 27);
           this.ultraLabel26.TabIndex = 26;
           // 
           // ultraLabel25
           // 
           this.ultraLabel25.Location = new Point(56, 806);
           this.ultraLabel25.Name = "ultraLabel25";
           this.ultraLabel25.Size = new Size(741, 34);
           this.ultraLabel25.TabIndex = 25;
           // 
           // ultraLabel24
           // 
           this.ultraLabel24.Location = new Point(56, 882);
           this.ultraLabel24.Name = "ultraLabel24";
           this.ultraLabel24.Size = new Size(741, 28);
           this.ultraLabel24.TabIndex = 24;
           // 
           // ultraLabel23
           // 
           this.ultraLabel23.Location = new Point(56, 614);
           this.ultraLabel23.Name = "ultraLabel23";
           this.ultraLabel23.Size = new Size(689, 27);
           this.ultraLabel23.TabIndex = 23;
           // 
           // ultraLabel22
           // 
           this.ultraLabel22.Location = new Point(56, 585);
           this.ultraLabel22.Name = "ultraLabel22";
           this.ultraLabel22.Size = new Size(716, 23);
           this.ultraLabel22.TabIndex = 22;
           // 
           // ultraLabel21
           // 
           this.ultraLabel21.Location = new Point(56, 484);
           this.ultraLabel21.Name = "ultraLabel21";
           this.ultraLabel21.Size = new Size(716, 23);
           this.ultraLabel21.TabIndex = 21;
           // 
           // ultraLabel20
           // 
           this.ultraLabel20.Font = LabelFont(8.25F, FontStyle.Bold);
           this.ultraLabel20.Location = new Point(56, 513);
           this.ultraLabel20.Name = "ultraLabel20";
           this.ultraLabel20.Size = new Size(764, 23);
           this.ultraLabel20.TabIndex = 20;
           // 
           // ultraLabel19
           // 
           this.ultraLabel19.Location = new Point(56, 556);
           this.ultraLabel19.Name = "ultraLabel19";
           this.ultraLabel19.Size = new Size(741, 23);
           this.ultraLabel19.TabIndex = 19;
           this.ultraLabel19.Click += new EventHandler(this.ultraLabel19_Click);
           // 
           // ultraLabel17
           // 
           this.ultraLabel17.Location = new Point(56, 369);
           this.ultraLabel17.Name = "ultraLabel17";
           this.ultraLabel17.Size = new Size(716, 39);
           this.ultraLabel17.TabIndex = 17;
           // 
           // ultraLabel16
           // 
           this.ultraLabel16.Location = new Point(56, 414);
           this.ultraLabel16.Name = "ultraLabel16";
           this.ultraLabel16.Size = new Size(716, 35);
           this.ultraLabel16.TabIndex = 16;
           // 
           // ultraLabel15
           // 
           this.ultraLabel15.Font = LabelFont(8.25F, FontStyle.Bold);
           this.ultraLabel15.Location = new Point(56, 455);
           this.ultraLabel15.Name = "ultraLabel15";
           this.ultraLabel15.Size = new Size(716, 23);
           this.ultraLabel15.TabIndex = 15;
           // 
           // ultraLabel14
           // 
           this.ultraLabel14.Location = new Point(56, 320);
           this.ultraLabel14.Name = "ultraLabel14";
           this.ultraLabel14.Size = new Size(741, 43);
           this.ultraLabel14.TabIndex = 14;
           // 
           // txtC11
           // 
           this.txtC11.Location = new Point(840, 132);
           this.txtC11.Name = "txtC11";
           this.txtC11.Size = new Size(100, 21);
           this.txtC11.TabIndex = 9;
           this.txtC11.KeyPress += new KeyPressEventHandler(this.txtC11_KeyPress);
           // 
           // ultraLabel13
           // 
           this.ultraLabel13.Location = new Point(56, 283);
           this.ultraLabel13.Name = "ultraLabel13";
           this.ultraLabel13.Size = new Size(741, 34);
           this.ultraLabel13.TabIndex = 7;
           // 
           // ultraLabel12
           // 
           this.ultraLabel12.Location = new Point(56, 252);
           this.ultraLabel12.Name = "ultraLabel12";
           this.ultraLabel12.Size = new Size(716, 23);
           this.ultraLabel12.TabIndex = 6;
           // 
           // ultraLabel11
           // 
           this.ultraLabel11.Location = new Point(56, 223);
           this.ultraLabel11.Name = "ultraLabel11";
           this.ultraLabel11.Size = new Size(716, 23);
           this.ultraLabel11.TabIndex = 5;
           // 
           // ultraLabel10
           // 
           this.ultraLabel10.Location = new Point(56, 194);
           this.ultraLabel10.Name = "ultraLabel10";
           this.ultraLabel10.Size = new Size(716, 23);
           this.ultraLabel10.TabIndex = 4;
           // 
           // ultraLabel9
           // 
           this.ultraLabel9.Font = LabelFont(8.25F, FontStyle.Bold);
           this.ultraLabel9.Location = new Point(56, 165);
           this.ultraLabel9.Name = "ultraLabel9";
           this.ultraLabel9.Size = new Size(434, 23);
           this.ultraLabel9.TabIndex = 3;
           // 
           // ultraLabel8
           // 
           this.ultraLabel8.Location = new Point(56, 136);
           this.ultraLabel8.Name = "ultraLabel8";
           this.ultraLabel8.Size = new Size(741, 23);
           this.ultraLabel8.TabIndex = 2;
           // 
           // ultraLabel7
           // 
           this.ultraLabel7.Font = LabelFont(8.25F, FontStyle.Bold);
           this.ultraLabel7.Location = new Point(56, 98);
           this.ultraLabel7.Name = "ultraLabel7";
           this.ultraLabel7.Size = new Size(716, 43);
           this.ultraLabel7.TabIndex = 0;
           // 
           // ultraTabPageControl4
           // 
           this.ultraTabPageControl4.Controls.Add(this.txtD2);
           this.ultraTabPageControl4.Controls.Add(this.txtD3);
           this.ultraTabPageControl4.Controls.Add(this.txtD1);
           this.ultraTabPageControl4.Controls.Add(this.ultraLabel45);
           this.ultraTabPageControl4.Controls.Add(this.ultraLabel44);
           this.ultraTabPageControl4.Controls.Add(this.ultraLabel43);
           this.ultraTabPageControl4.Controls.Add(this.ultraLabel42);
           this.ultraTabPageControl4.Controls.Add(this.ultraLabel41);
           this.ultraTabPageControl4.Controls.Add(this.ultraLabel40);
           this.ultraTabPageControl4.Font = LabelFont(10F, FontStyle.Regular);
           this.ultraTabPageControl4.Location = new Point(1, 23);
           this.ultraTabPageControl4.Name = "ultraTabPageControl4";
           this.ultraTabPageControl4.Size = new Size(1131, 1274);
           // 
           // txtD2
           // 
           this.txtD2.Location = new Point(826, 189);
           this.txtD2.Name = "txtD2";
           this.txtD2.Size = new Size(100, 24);
           this.txtD2.TabIndex = 8;
           this.txtD2.KeyPress += new KeyPressEventHandler(this.txtD2_KeyPress);
           // 
           // txtD3
           // 
           this.txtD3.Location = new Point(826, 287);
           this.txtD3.Name = "txtD3";
           this.txtD3.Size = new Size(100, 24);
           this.txtD3.TabIndex = 7;
           this.txtD3.KeyPress += new KeyPressEventHandler(this.txtD3_KeyPress);
           // 
           // txtD1
           // 
           this.txtD1.Location = new Point(826, 104);
           this.txtD1.Name = "txtD1";
           this.txtD1.Size = new Size(100, 24);
           this.txtD1.TabIndex = 6;
           this.txtD1.KeyPress += new KeyPressEventHandler(this.txtD1_KeyPress);
           // 
           // ultraLabel45
           // 
           this.ultraLabel45.Font = LabelFont(10F, FontStyle.Bold);
           this.ultraLabel45.Location = new Point(826, 16);
           this.ultraLabel45.Name = "ultraLabel45";
           this.ultraLabel45.Size = new Size(100, 23);
           this.ultraLabel45.TabIndex = 5;
           // 
           // ultraLabel44
           // 
           this.ultraLabel44.Font = LabelFont(10F, FontStyle.Bold);
           this.ultraLabel44.Location = new Point(378, 16);
           this.ultraLabel44.Name = "ultraLabel44";
           this.ultraLabel44.Size = new Size(100, 23);
           this.ultraLabel44.TabIndex = 4;
           // 
           // ultraLabel43
           // 
           this.ultraLabel43.Location = new Point(101, 175);
           this.ultraLabel43.Name = "ultraLabel43";
           this.ultraLabel43.Size = new Size(637, 79);
           this.ultraLabel43.TabIndex = 3;
           // 
           // ultraLabel42
           // 
           this.ultraLabel42.Location = new Point(101, 251);
           this.ultraLabel42.Name = "ultraLabel42";
           this.ultraLabel42.Size = new Size(628, 74);
           this.ultraLabel42.TabIndex = 2;
           // 
           // ultraLabel41
           // 
           this.ultraLabel41.Location = new Point(101, 93);
           this.ultraLabel41.Name = "ultraLabel41";
           this.ultraLabel41.Size = new Size(468, 76);
           this.ultraLabel41.TabIndex = 1;
           // 
           // ultraLabel40
           // 
           this.ultraLabel40.Font = LabelFont(10F, FontStyle.Bold);
           this.ultraLabel40.Location = new Point(101, 59);
           this.ultraLabel40.Name = "ultraLabel40";
           this.ultraLabel40.Size = new Size(648, 39);
           this.ultraLabel40.TabIndex = 0;
           // 
           // ultraTabControl1
           // 
           this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
           this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
           this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
           this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
           this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
           this.ultraTabControl1.Dock = DockStyle.Fill;
           this.ultraTabControl1.Location = new Point(0, 0);
           this.ultraTabControl1.Name = "ultraTabControl1";
           this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
           this.ultraTabControl1.Size = new Size(1135, 1300);
           this.ultraTabControl1.TabIndex = 25;
           tabA.TabPage = this.ultraTabPageControl1;
           tabB.TabPage = this.ultraTabPageControl2;
           tabC.TabPage = this.ultraTabPageControl3;
           tabD.TabPage = this.ultraTabPageControl4;
           this.ultraTabControl1.Tabs.AddRange(new UltraTab[] { tabA, tabB, tabC, tabD });
           // 
           // ultraTabSharedControlsPage1
           // 
           this.ultraTabSharedControlsPage1.Location = new Point(-10000, -10000);
           this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
           this.ultraTabSharedControlsPage1.Size = new Size(1131, 1274);
           // 
           // PhieuGiaoNhan_601
           // 
           this.AutoScaleDimensions = new SizeF(6F, 13F);
           this.AutoScaleMode = AutoScaleMode.Font;
           this.Controls.Add(this.ultraTabControl1);
           this.Name = "PhieuGiaoNhan_601";
           this.Size = new Size(1135, 1300);
           this.ultraTabPageControl1.ResumeLayout(false);
           this.ultraTabPageControl1.PerformLayout();
           ((ISupportInitialize)(this.txtA2)).EndInit();
           ((ISupportInitialize)(this.txtA1)).EndInit();
           ((ISupportInitialize)(this.checkUSB)).EndInit();
           ((ISupportInitialize)(this.checkEmail)).EndInit();
           this.ultraTabPageControl2.ResumeLayout(false);
           this.ultraTabPageControl2.PerformLayout();
           ((ISupportInitialize)(this.txtB2)).EndInit();
           ((ISupportInitialize)(this.txtB12)).EndInit();
           ((ISupportInitialize)(this.txtB11)).EndInit();
           this.ultraTabPageControl3.ResumeLayout(false);
           this.ultraTabPageControl3.PerformLayout();
           ((ISupportInitialize)(this.txtC723)).EndInit();
           ((ISupportInitialize)(this.txtC624)).EndInit();
           ((ISupportInitialize)(this.txtC722)).EndInit();
           ((ISupportInitialize)(this.txtC71)).EndInit();
           ((ISupportInitialize)(this.txtC72)).EndInit();
           ((ISupportInitialize)(this.txtC721)).EndInit();
           ((ISupportInitialize)(this.txtC62)).EndInit();
           ((ISupportInitialize)(this.txtC621)).EndInit();
           ((ISupportInitialize)(this.txtC622)).EndInit();
           ((ISupportInitialize)(this.txtC623)).EndInit();
           ((ISupportInitialize)(this.txtC43)).EndInit();
           ((ISupportInitialize)(this.txtC51)).EndInit();
           ((ISupportInitialize)(this.txtC52)).EndInit();
           ((ISupportInitialize)(this.txtC61)).EndInit();
           ((ISupportInitialize)(this.txtC223)).EndInit();
           ((ISupportInitialize)(this.txtC224)).EndInit();
           ((ISupportInitialize)(this.txtC222)).EndInit();
           ((ISupportInitialize)(this.txtC221)).EndInit();
           ((ISupportInitialize)(this.txtC22)).EndInit();
           ((ISupportInitialize)(this.txtC225)).EndInit();
           ((ISupportInitialize)(this.txtC31)).EndInit();
           ((ISupportInitialize)(this.txtC41)).EndInit();
           ((ISupportInitialize)(this.txtC42)).EndInit();
           ((ISupportInitialize)(this.txtC21)).EndInit();
           ((ISupportInitialize)(this.txtC11)).EndInit();
           this.ultraTabPageControl4.ResumeLayout(false);
           this.ultraTabPageControl4.PerformLayout();
           ((ISupportInitialize)(this.txtD2)).EndInit();
           ((ISupportInitialize)(this.txtD3)).EndInit();
           ((ISupportInitialize)(this.txtD1)).EndInit();
           ((ISupportInitialize)(this.ultraTabControl1)).EndInit();
           this.ultraTabControl1.ResumeLayout(false);
           this.ResumeLayout(false);
       }
    }
}
