/*
 * Runs the shared delete, reload and refresh commands for tabbed declaration screens, and applies
 * a common layout to UltraGrid grids. Every tab command first fills the static _list through
 * GetControlUltraTabControl. Each entry pairs a tab page with the form found inside its Panel. The
 * list is rebuilt when a different UltraTabControl is passed or the list is empty; otherwise only
 * the active entry is marked again. The command then calls methods on those forms by name through
 * reflection, wraps the work in ZThreadLoadingFrm, and writes forms whose method was missing or
 * failed to a trace log. FixGrid and FixGridDK04 set column formats and key mappings, and attach
 * the static KeyDown, Error and CellDataError handlers, which drive in-cell navigation and
 * translated error messages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using nhibernateCor.IService;
using Infragistics.Win;
using nhibernateHlp;
using vBHXH.Frm;
using vBHXH.Base;
using vBHXH.Utils;

namespace vBHXH
{
    public static class BaseClass
    {
        /// <summary>
        /// The class is static, so this one list is shared by every screen: it holds one entry per
        /// form found in the tabs of _controlDangcheck. The delete commands clear it after a
        /// success, which makes the next call scan the tabs again.
        /// </summary>
        private static List<UltraTabPageControlUserControl> _list = new List<UltraTabPageControlUserControl>();

        /// <summary>
        /// Column and field key names. Keys are compared with ==, which is case-sensitive, so ID
        /// and Id name different columns.
        /// </summary>
        public const string TrangThaiSua = "TrangThaiSua";
        public const string STT = "STT";
        public const string HoTen = "HoTen";
        public const string HoTen2 = "CT02";
        public const string SoCMND = "SoCMND";
        public const string ID = "ID";
        public const string GioiTinh = "GioiTinh";
        public const string Id = "Id";

        /// <summary>
        /// The tab control the cached list was built from. It starts as a fresh instance that no
        /// screen owns, so on the first call the ReferenceEquals test fails and the tabs are
        /// scanned.
        /// </summary>
        private static UltraTabControl _controlDangcheck = new UltraTabControl();
        /// <summary>
        /// Deletes the data of every visible tab, or closes the declaration, depending on check.
        /// Without check it skips the tab titled TK1.3 and stops at the first form whose delete
        /// fails. With check it deletes on every visible tab, shows success, clears the cache and
        /// then calls UpdateByID with idref as an int and 0.
        /// </summary>
        public static bool XoaJustFor636(string idref, UltraTabControl control, bool check = false)
        {
            // Both flags start true, so declining the prompt, finding no tab or catching an
            // exception still returns true. Only a failed delete in the path without check returns
            // false.
            var ktDong = true;
            var ktThanhCong = true;
            var log = new Dictionary<int, string>();
            // Routine names tried in this order on each form by XoaDSType. The second is used only
            // when the first is missing or returns false.
            var listFunction = new List<string>() { "Xoa", "Xoa_danhsachhoso" };
            // Cache step shared by every tab command. When the list is kept, only TabActive is
            // updated, by matching the ActiveTab page Name. TabVisible and TabText keep the values
            // read at the last scan.
            if (!ReferenceEquals(_controlDangcheck, control) || _list.Count <= 0)
            {
                _controlDangcheck = control;
                _list = GetControlUltraTabControl(control);
            }
            else
            {
                var dangChon = control.ActiveTab;
                foreach (var item in _list)
                {
                    item.TabActive = dangChon.TabPage.Name == item.UltraTabPageControl.Name;
                }
            }

            if (!check)
            {
                // With no cached forms nothing is asked and nothing is deleted.
                if (_list.Count > 0)
                {
                    if (ZMessageNotify.YesNoInQuestionFoscusNo("Xóa toàn bộ dữ liệu ?", "Thông báo") == DialogResult.Yes)
                    {
                        ZThreadLoadingFrm.ShowForm("Đang thực thi", 0);

                        try
                        {
                            // Only tabs that were visible at the last scan are deleted. They are
                            // taken in the order their pages appear in the control's Controls
                            // collection.
                            foreach (var item in _list.Where(c => c.TabVisible))
                            {
                                // The tab titled TK1.3 is skipped only here; the closing path
                                // below runs the delete on it too.
                                if (item.TabText != "TK1.3")
                                {
                                    // ktDong is overwritten for each tab. Because a failure breaks
                                    // the loop, ktDong ends false exactly when some tab failed.
                                    if (XoaDSType(item.UserControl, listFunction))
                                    {
                                        ktDong = true;
                                    }
                                    else
                                    {
                                        ktDong = false;
                                        // The log key is the tab's index in _list, so each failing
                                        // tab gets its own entry. The text is the form's type name
                                        // followed directly by the routine names, with no
                                        // separator, for example
                                        // "FormXXoa,Xoa_danhsachhoso".
                                        log.Add(_list.IndexOf(item), item.UserControl.GetType().Name + listFunction.Aggregate((x, y) => x + "," + y));
                                        ktThanhCong = false;
                                        break;
                                    }
                                }

                            }

                            ZThreadLoadingFrm.CloseForm();
                            // The cache is cleared and success is shown only when no form failed.
                            // On a failure the loading form closes with no message, and the entry
                            // reaches the trace log at the end.
                            if (ktDong)
                            {
                                _list.Clear();
                                ZMessageNotify.OkInformation("Xóa thành công!", "Thông báo");
                            }
                        }
                        catch (Exception ex)
                        {
                            ZThreadLoadingFrm.CloseForm();
                            FormatProcess.ShowException(ex);
                        }
                    }
                }
            }
            else
            {
                // Closing path. Every visible tab is deleted; a failure is logged but stops
                // neither the loop nor the success message.
                if (ZMessageNotify.YesNoInQuestion("Đóng mẫu tờ khai ?", "Thông báo") == DialogResult.Yes)
                {
                    try
                    {
                        ZThreadLoadingFrm.ShowForm("Đang thực thi", 0);

                        // Resolved before any delete runs, so a resolution error reaches the catch
                        // before any form is touched.
                        var _kyKhaiService = IoC.Resolve<IkykekhaiService>();
                        foreach (var item in _list.Where(c => c.TabVisible))
                        {
                            ktDong = XoaDSType(item.UserControl, listFunction);
                            if (!ktDong)
                            {
                                log.Add(_list.IndexOf(item), item.UserControl.GetType().Name + listFunction.Aggregate((x, y) => x + "," + y));
                            }
                        }

                        ZThreadLoadingFrm.CloseForm();
                        ZMessageNotify.OkInformation("Đóng mẫu tờ khai thành công!", "Thông báo");

                        ktThanhCong = true;
                        _list.Clear();
                        // Runs after the success message and the cache clear. Convert.ToInt32
                        // returns 0 for a null idref and throws for text that is not a whole
                        // number. Such an exception lands in the catch after success was already
                        // shown.
                        _kyKhaiService.UpdateByID(Convert.ToInt32(idref), 0);

                    }
                    catch (Exception ex)
                    {
                        ZThreadLoadingFrm.CloseForm();
                        FormatProcess.ShowException(ex);
                    }
                }
            }

            // Joins the logged entries with commas into one trace line; with failures logged for
            // two tabs, the line holds both entries one after the other.
            if (!ktDong)
            {
                log2File.LogToFile(log2File.LogFileType.TRACE, log.Values.Aggregate((i, j) => i + "," + j));
            }
            return ktThanhCong;
        }
        /// <summary>
        /// Deletes the active tab's data, or, with check, closes the declaration by running the
        /// delete on every visible tab. Returns true only when the user confirms and the single
        /// delete succeeds, or when the closing path ends without an exception. Unlike XoaHSG and
        /// Xoa595, it makes no service update after closing.
        /// </summary>
        public static bool Xoa(UltraTabControl control, bool check = false)
        {
            var ktThanhCong = false;
            var ktDong = true;
            var log = new Dictionary<int, string>();
            var listFunction = new List<string>() { "Xoa", "Xoa_danhsachhoso" };
            if (!ReferenceEquals(_controlDangcheck, control) || _list.Count <= 0)
            {
                _controlDangcheck = control;
                _list = GetControlUltraTabControl(control);
            }
            else
            {
                var dangChon = control.ActiveTab;
                foreach (var item in _list)
                {
                    item.TabActive = dangChon.TabPage.Name == item.UltraTabPageControl.Name;
                }
            }

            if (!check)
            {
                // Takes the first cached entry marked active. With none, nothing is asked and
                // false is returned.
                var tab = _list.FirstOrDefault(c => c.TabActive);
                // Text used in the prompts: a tab titled TK1 is named "tờ khai", and any other
                // title is shown as is. A tab whose title is a single space is not deleted.
                var tabText = tab == null ? null : tab.TabText == "TK1" ? "tờ khai" : tab.TabText;
                if (tab != null && tabText != " ")
                {

                    if (ZMessageNotify.YesNoInQuestion("Xóa " + tabText + " ?", "Thông báo") == DialogResult.Yes)
                    {
                        try
                        {
                            ZThreadLoadingFrm.ShowForm("Đang thực thi", 0);
                            // XoaDSType runs Xoa, or Xoa_danhsachhoso when Xoa is absent or
                            // returns false. A success clears the cache so the next command scans
                            // again.
                            if (XoaDSType(tab.UserControl, listFunction))
                            {
                                ZThreadLoadingFrm.CloseForm();
                                ZMessageNotify.OkInformation("Đã Xóa " + tabText + "!", "Thông báo");
                                ktThanhCong = true;
                                _list.Clear();
                            }
                            else
                            {
                                ZThreadLoadingFrm.CloseForm();
                                ktDong = false;
                                // Logged under key 1 with only the first routine name, although
                                // both names were tried, for example "FormXXoa".
                                log.Add(1, tab.UserControl.GetType().Name + listFunction[0]);
                            }
                        }
                        catch (Exception ex)
                        {
                            ZThreadLoadingFrm.CloseForm();
                            FormatProcess.ShowException(ex);
                        }

                    }
                }


            }
            else
            {
                if (ZMessageNotify.YesNoInQuestion("Đóng mẫu tờ khai ?", "Thông báo") == DialogResult.Yes)
                {
                    try
                    {
                        ZThreadLoadingFrm.ShowForm("Đang thực thi", 0);

                        var _kyKhaiService = IoC.Resolve<IkykekhaiService>();
                        // Each visible tab is deleted in turn. A failure is logged and the loop
                        // goes on, and the success message follows whatever the results.
                        foreach (var item in _list.Where(c => c.TabVisible))
                        {
                            ktDong = XoaDSType(item.UserControl, listFunction);

                            if (!ktDong)
                            {
                                log.Add(_list.IndexOf(item), item.UserControl.GetType().Name + listFunction.Aggregate((x, y) => x + "," + y));
                            }
                        }

                        ZThreadLoadingFrm.CloseForm();
                        ZMessageNotify.OkInformation("Đóng mẫu tờ khai thành công!", "Thông báo");
                        ktThanhCong = true;
                        _list.Clear();
                    }
                    catch (Exception ex)
                    {
                        ZThreadLoadingFrm.CloseForm();
                        FormatProcess.ShowException(ex);
                    }
                }
            }

            if (!ktDong)
            {
                log2File.LogToFile(log2File.LogFileType.TRACE, log.Values.Aggregate((i, j) => i + "," + j));
            }
            return ktThanhCong;
        }

        /// <summary>
        /// Same flow as Xoa, with one addition: after closing, it calls UpdateByID on
        /// IkykekhaiService with _idref as an int and 0. That call comes after the success message
        /// and before ktThanhCong is set. If the conversion or the update throws, the user has seen
        /// success but the method returns false.
        /// </summary>
        public static bool XoaHSG(string _idref, UltraTabControl control, bool check = false)
        {
            var ktThanhCong = false;
            var ktDong = true;
            var log = new Dictionary<int, string>();
            var listFunction = new List<string>() { "Xoa", "Xoa_danhsachhoso" };
            if (!ReferenceEquals(_controlDangcheck, control) || _list.Count <= 0)
            {
                _controlDangcheck = control;
                _list = GetControlUltraTabControl(control);
            }
            else
            {
                var dangChon = control.ActiveTab;
                foreach (var item in _list)
                {
                    item.TabActive = dangChon.TabPage.Name == item.UltraTabPageControl.Name;
                }
            }

            if (!check)
            {
                var tab = _list.FirstOrDefault(c => c.TabActive);
                var tabText = tab == null ? null : tab.TabText == "TK1" ? "tờ khai" : tab.TabText;
                if (tab != null && tabText != " ")
                {

                    if (ZMessageNotify.YesNoInQuestion("Xóa " + tabText + " ?", "Thông báo") == DialogResult.Yes)
                    {
                        try
                        {
                            ZThreadLoadingFrm.ShowForm("Đang thực thi", 0);
                            if (XoaDSType(tab.UserControl, listFunction))
                            {
                                ZThreadLoadingFrm.CloseForm();
                                ZMessageNotify.OkInformation("Đã Xóa " + tabText + "!", "Thông báo");
                                ktThanhCong = true;
                                _list.Clear();
                            }
                            else
                            {
                                ZThreadLoadingFrm.CloseForm();
                                ktDong = false;
                                log.Add(1, tab.UserControl.GetType().Name + listFunction[0]);
                            }
                        }
                        catch (Exception ex)
                        {
                            ZThreadLoadingFrm.CloseForm();
                            FormatProcess.ShowException(ex);
                        }

                    }
                }


            }
            else
            {
                if (ZMessageNotify.YesNoInQuestion("Đóng mẫu tờ khai ?", "Thông báo") == DialogResult.Yes)
                {
                    try
                    {
                        ZThreadLoadingFrm.ShowForm("Đang thực thi", 0);

                        var _kyKhaiService = IoC.Resolve<IkykekhaiService>();
                        foreach (var item in _list.Where(c => c.TabVisible))
                        {
                            ktDong = XoaDSType(item.UserControl, listFunction);

                            if (!ktDong)
                            {
                                log.Add(_list.IndexOf(item), item.UserControl.GetType().Name + listFunction.Aggregate((x, y) => x + "," + y));

                            }
                        }

                        ZThreadLoadingFrm.CloseForm();
                        ZMessageNotify.OkInformation("Đóng mẫu tờ khai thành công!", "Thông báo");
                        _kyKhaiService.UpdateByID(Convert.ToInt32(_idref), 0);
                        ktThanhCong = true;
                        _list.Clear();


                    }
                    catch (Exception ex)
                    {
                        ZThreadLoadingFrm.CloseForm();
                        FormatProcess.ShowException(ex);
                    }
                }
            }

            if (!ktDong)
            {
                log2File.LogToFile(log2File.LogFileType.TRACE, log.Values.Aggregate((i, j) => i + "," + j));
            }
            return ktThanhCong;
        }

        /// <summary>
        /// Same flow as XoaHSG, with two differences: it first repaints the tab control, and it
        /// asks both questions through YesNoInQuestionFoscusNo instead of YesNoInQuestion.
        /// </summary>
        public static bool Xoa595(string _idref, UltraTabControl control, bool check = false)
        {
            // Control.Update paints any invalidated area at once, before the dialogs and the
            // loading form appear.
            control.Update();

            var ktThanhCong = false;
            var ktDong = true;
            var log = new Dictionary<int, string>();
            var listFunction = new List<string>() { "Xoa", "Xoa_danhsachhoso" };
            if (!ReferenceEquals(_controlDangcheck, control) || _list.Count <= 0)
            {
                _controlDangcheck = control;
                _list = GetControlUltraTabControl(control);
            }
            else
            {
                var dangChon = control.ActiveTab;
                foreach (var item in _list)
                {
                    item.TabActive = dangChon.TabPage.Name == item.UltraTabPageControl.Name;
                }
            }

            if (!check)
            {
                var tab = _list.FirstOrDefault(c => c.TabActive);
                var tabText = tab == null ? null : tab.TabText == "TK1" ? "tờ khai" : tab.TabText;
                if (tab != null && tabText != " ")
                {

                    if (ZMessageNotify.YesNoInQuestionFoscusNo("Xóa " + tabText + " ?", "Thông báo") == DialogResult.Yes)
                    {
                        try
                        {
                            ZThreadLoadingFrm.ShowForm("Đang thực thi", 0);
                            if (XoaDSType(tab.UserControl, listFunction))
                            {
                                ZThreadLoadingFrm.CloseForm();
                                ZMessageNotify.OkInformation("Đã Xóa " + tabText + "!", "Thông báo");
                                ktThanhCong = true;
                                _list.Clear();
                            }
                            else
                            {
                                ZThreadLoadingFrm.CloseForm();
                                ktDong = false;
                                log.Add(1, tab.UserControl.GetType().Name + listFunction[0]);
                            }
                        }
                        catch (Exception ex)
                        {
                            ZThreadLoadingFrm.CloseForm();
                            FormatProcess.ShowException(ex);
                        }

                    }
                }


            }
            else
            {
                if (ZMessageNotify.YesNoInQuestionFoscusNo("Đóng mẫu tờ khai ?", "Thông báo") == DialogResult.Yes)
                {
                    try
                    {
                        ZThreadLoadingFrm.ShowForm("Đang thực thi", 0);

                        var _kyKhaiService = IoC.Resolve<IkykekhaiService>();
                        foreach (var item in _list.Where(c => c.TabVisible))
                        {
                            ktDong = XoaDSType(item.UserControl, listFunction);

                            if (!ktDong)
                            {
                                log.Add(_list.IndexOf(item), item.UserControl.GetType().Name + listFunction.Aggregate((x, y) => x + "," + y));

                            }
                        }

                        ZThreadLoadingFrm.CloseForm();
                        ZMessageNotify.OkInformation("Đóng mẫu tờ khai thành công!", "Thông báo");
                        _kyKhaiService.UpdateByID(Convert.ToInt32(_idref), 0);
                        ktThanhCong = true;
                        _list.Clear();


                    }
                    catch (Exception ex)
                    {
                        ZThreadLoadingFrm.CloseForm();
                        FormatProcess.ShowException(ex);
                    }
                }
            }

            if (!ktDong)
            {
                log2File.LogToFile(log2File.LogFileType.TRACE, log.Values.Aggregate((i, j) => i + "," + j));
            }
            return ktThanhCong;
        }

        /// <summary>
        /// Tries each routine name on the form in list order and stops at the first one that
        /// succeeds. With the delete list, a form whose Xoa returns true never has Xoa_danhsachhoso
        /// called. If Xoa returns false or does not exist, Xoa_danhsachhoso decides the result. An
        /// empty list gives false.
        /// </summary>
        private static bool XoaDSType(Control control, List<string> listFunction)
        {
            foreach (var item in listFunction)
            {
                if (XoaToKhai(control, item))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Calls the form's public method of that name with no arguments. A missing method gives
        /// false. A void method, or one that returns null, counts as success, because Invoke yields
        /// null. Any other result goes through ConvertProcess.ToBool.
        /// </summary>
        private static bool XoaToKhai(Control control, string nameFunction)
        {
            // GetMethod without a type list matches by name only. If the form has several public
            // overloads of that name it throws AmbiguousMatchException, which the callers' catch
            // blocks show.
            var method = control.GetType().GetMethod(nameFunction);
            if (method != null)
            {
                // A null argument array fits only a method without parameters; for a method with
                // parameters, Invoke throws.
                var kq = method.Invoke(control, null);
                return kq == null || ConvertProcess.ToBool(kq);
            }

            return false;
        }

        /// <summary>
        /// Extension that calls a public method on any object by name and returns its result.
        /// typeParameters selects the overload by parameter types; when left null, only a
        /// parameterless overload is found. Null comes back for a missing method as well as for a
        /// void or null-returning one, so the result alone does not tell them apart.
        /// </summary>
        public static object ExcuteFunction(this object obj, string method, Type[] typeParameters = null, object[] parameters = null)
        {
            var methodInfo = obj.GetType().GetMethod(method, typeParameters ?? Type.EmptyTypes);

            if (methodInfo == null)
                return null;

            return methodInfo.Invoke(obj, parameters);
        }

        /// <summary>
        /// Reloads forms through reflection. Without check, it reloads only the active tab after
        /// confirmation: TK1 and TK1.1 call Loaddata, and other tabs call Refresh. With check, it
        /// goes through every cached form, visible or not, calling Refresh, or refresh when Refresh
        /// is not found. Returns true when at least one method was found and invoked.
        /// </summary>
        public static bool LamMoi(UltraTabControl control, bool check = false)
        {
            var ktThanhCong = false;
            var listFunction = new List<string>() { "Loaddata", "refresh" };
            // GetMethod is case-sensitive, so Refresh and refresh are separate lookups. Control
            // itself declares a public Refresh, so that lookup can resolve to the inherited
            // repaint when a form declares none of its own.
            var listFunction1 = new List<string>() { "Refresh", "refresh" };
            if (!ReferenceEquals(_controlDangcheck, control) || _list.Count <= 0)
            {
                _controlDangcheck = control;
                _list = GetControlUltraTabControl(control);
            }
            else
            {
                var dangChon = control.ActiveTab;
                foreach (var item in _list)
                {
                    item.TabActive = dangChon.TabPage.Name == item.UltraTabPageControl.Name;
                }
            }
            var log = new Dictionary<int, string>();
            bool ktDong = true;

            if (!check)
            {
                var tab = _list.FirstOrDefault(c => c.TabActive);
                var tabText = tab == null ? null : tab.TabText == "TK1" || tab.TabText == "TK1.1" ? "tờ khai" : tab.TabText;
                // With no active entry, nothing is asked and false is returned.
                if (tab != null &&
                    MessageBox.Show(@"Bạn chắc chắn làm mới lại " + tabText + @" ?", @"Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The finally below closes the loading form even when a reload throws. The
                    // exception then leaves this method, whereas the delete commands catch it and
                    // show it.
                    ZThreadLoadingFrm.ShowForm("Đang thực thi", 0);
                    try
                    {
                    // Runs every entry still marked active, which is normally one tab.
                    foreach (var item in _list.Where(c => c.TabActive))
                    {
                        if (item.TabText == "TK1" || item.TabText == "TK1.1")
                        {
                            var kq = item.UserControl.GetType().GetMethod(listFunction[0]);
                            if (kq != null)
                            {
                                kq.Invoke(item.UserControl, new object[] { });
                                ktThanhCong = true;
                            }
                            else
                            {
                                // A form without Loaddata is only recorded here; when it is the
                                // only active tab, the method returns false.
                                log.Add(1, item.UserControl.GetType().Name + listFunction[0]);

                            }
                        }
                        else
                        {
                            var kq = item.UserControl.GetType().GetMethod(listFunction1[0]);
                            if (kq != null)
                            {
                                kq.Invoke(item.UserControl, new object[] { });
                                ktThanhCong = true;
                            }
                            else
                            {
                                log.Add(1, item.UserControl.GetType().Name + listFunction1[0]);

                            }
                        }

                    }

                    }
                    finally
                    {
                        ZThreadLoadingFrm.CloseForm();
                    }
                }
            }
            else
            {
                if (MessageBox.Show(@"Bạn chắc chắn cập nhật toàn bộ tờ khai ?", @"Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ZThreadLoadingFrm.ShowForm("Đang thực thi", 0);
                    try
                    {
                    // Goes through all cached forms, hidden tabs included.
                    foreach (var item in _list)
                    {

                        // Stops at the first of Refresh and refresh that exists. ktDong is set to
                        // false after each miss. If neither name exists, the form is logged with
                        // both names, for example "FormXRefresh,refresh".
                        foreach (var str in listFunction1)
                        {
                            var kq = item.UserControl.GetType().GetMethod(str);
                            if (kq != null)
                            {
                                kq.Invoke(item.UserControl, new object[] { });
                                ktDong = true;
                                ktThanhCong = true;
                                break;
                            }

                            ktDong = false;
                        }
                        if (!ktDong)
                        {
                            log.Add(_list.IndexOf(item), item.UserControl.GetType().Name + listFunction1.Aggregate((x, y) => x + "," + y));
                        }
                    }
                    }
                    finally
                    {
                        ZThreadLoadingFrm.CloseForm();
                    }
                }
            }
            if (!ktDong)
            {
                log2File.LogToFile(log2File.LogFileType.TRACE, log.Values.Aggregate((i, j) => i + "," + j));

            }
            return ktThanhCong;
        }

        /// <summary>
        /// Calls Refresh, or refresh when Refresh is missing, on every cached form after one
        /// confirmation. check changes only the wording of the question; both answers refresh the
        /// same forms. Returns false when the user declines, when any form has neither method, or
        /// when an exception occurs. An exception is written to the log file, not shown to the
        /// user.
        /// </summary>
        public static bool RefreshOnlyFor636(UltraTabControl control, bool check = false)
        {
            var ktThanhCong = true;
            var listFunction1 = new List<string>() { "Refresh", "refresh" };
            if (!ReferenceEquals(_controlDangcheck, control) || _list.Count <= 0)
            {
                _controlDangcheck = control;
                _list = GetControlUltraTabControl(control);
            }
            else
            {
                var dangChon = control.ActiveTab;
                foreach (var item in _list)
                {
                    item.TabActive = dangChon.TabPage.Name == item.UltraTabPageControl.Name;
                }
            }
            var log = new Dictionary<int, string>();
            bool ktDong = false;
            string tabText;
            if (!check)
            {
                tabText = "tờ khai";
            }
            else
            {
                tabText = "TẤT CẢ";
            }
            if (MessageBox.Show(@"Bạn chắc chắn cập nhật " + tabText + @" ?", @"Xác nhận", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    ZThreadLoadingFrm.ShowForm("Đang thực thi", 0);
                    foreach (var item in _list)
                    {
                        // Reset for each form, so one form's success does not cover the next
                        // form's miss.
                        ktDong = false;
                        foreach (var str in listFunction1)
                        {
                            var kq = item.UserControl.GetType().GetMethod(str);
                            // A missing method is skipped through ConvertProcess.IsNullOrEmpty,
                            // and the next name is tried.
                            if (ConvertProcess.IsNullOrEmpty(kq))
                            {
                                continue;
                            }
                            kq.Invoke(item.UserControl, new object[] { });
                            ktDong = true;
                            break;
                        }
                        if (!ktDong)
                        {
                            log.Add(_list.IndexOf(item), item.UserControl.GetType().Name + listFunction1.Aggregate((x, y) => x + "," + y));
                            ktThanhCong = false;
                        }
                    }
                    ZThreadLoadingFrm.CloseForm();
                }
                catch (Exception ex)
                {
                    log2File.LogExceptionToFile(ex);
                    ZThreadLoadingFrm.CloseForm();
                    ktThanhCong = false;
                }
            }
            else
            {
                // Declining returns false at once, before any trace logging.
                return false;
            }

            if (!ktDong && log.Count > 0)
            {
                log2File.LogToFile(log2File.LogFileType.TRACE, log.Values.Aggregate((i, j) => i + "," + j));
            }
            return ktThanhCong;
        }

        /// <summary>
        /// Selects the currently selected tab of the given control again. When the cache is
        /// rebuilt, because the control is new or the cache is empty, it only scans and returns.
        /// Otherwise it marks the active entries, tolerating a null ActiveTab, and then assigns
        /// SelectedTab again.
        /// </summary>
        public static void MoveTab(UltraTabControl control)
        {
            if (!ReferenceEquals(_controlDangcheck, control) || _list.Count <= 0)
            {
                _controlDangcheck = control;
                _list = GetControlUltraTabControl(control);
            }
            else
            {
                var dangChon = control.ActiveTab;
                foreach (var item in _list)
                {
                    item.TabActive = dangChon != null && dangChon.TabPage.Name == item.UltraTabPageControl.Name;
                }
                // Nothing is selected again when either SelectedTab or ActiveTab is null.
                if (control.SelectedTab == null || control.ActiveTab == null)
                    return;

                // The index comes from the selected tab itself, so it is normally in range; the
                // first tab is the fallback when it is past the end. With three tabs and the third
                // one selected, index 2 is less than 3, so Tabs[2] is selected again.
                var index = control.SelectedTab.Index;
                if (control.Tabs.Count > index)
                {
                    control.SelectedTab = control.Tabs[index];
                }
                else
                {
                    control.SelectedTab = control.Tabs[0];
                }

            }
        }


        /// <summary>
        /// Collects the forms inside each tab page: tab page, then a Panel, then a control whose
        /// direct base type is UserControl, FunctionControl or FunctionControlHasGrid. Types are
        /// compared by Name only, so an exact type match is needed, and a form two levels below
        /// UserControl is not found, except the project's plain forms: their generic base is skipped.
        /// </summary>
        private static List<UltraTabPageControlUserControl> GetControlUltraTabControl(UltraTabControl control)
        {
            var result = new List<UltraTabPageControlUserControl>();
            foreach (Control item in control.Controls)
            {
                // The shared-controls page holds no forms of its own, so only real tab pages are
                // searched.
                if (item.GetType().Name == typeof(UltraTabSharedControlsPage).Name) continue;
                if (item.GetType().Name == typeof(UltraTabPageControl).Name)
                {
                    var ultratabpageControl = (UltraTabPageControl)item;
                    foreach (Control panel in item.Controls)
                    {
                        if (panel.GetType().Name == typeof(Panel).Name)
                        {
                            foreach (Control subPanel in panel.Controls)
                            {
                                var type = subPanel.GetType().BaseType;
                                if (type != null && type.IsGenericType) type = type.BaseType;
                                if (type != null && (type.Name == typeof(UserControl).Name || type.Name == typeof(FunctionControl).Name || type.Name == typeof(FunctionControlHasGrid).Name))
                                {
                                    // One entry per matching control, so a Panel holding two forms
                                    // adds two entries for the same tab. TabActive, TabVisible and
                                    // TabText are copied now. After that, only TabActive is
                                    // updated by the commands until the next scan.
                                    result.Add(new UltraTabPageControlUserControl()
                                    {
                                        UltraTabPageControl = ultratabpageControl,
                                        UserControl = subPanel,
                                        TabActive = ultratabpageControl.Tab.Active,
                                        TabVisible = ultratabpageControl.Tab.Visible,
                                        TabText = ultratabpageControl.Tab.Text,
                                        Panel = panel
                                    });
                                }
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Searches one tab page with the same Panel and base-type rules as
        /// GetControlUltraTabControl. Returns the first matching control, or null when there is
        /// none. The result is typed object, so callers must cast it.
        /// </summary>
        public static object GetUserControlInTab(UltraTabPageControl tab)
        {
            foreach (Control panel in tab.Controls)
            {
                if (panel.GetType().Name == typeof(Panel).Name)
                {
                    foreach (Control subPanel in panel.Controls)
                    {
                        var type = subPanel.GetType().BaseType;
                        if (type != null && type.IsGenericType) type = type.BaseType;
                        if (type != null && (type.Name == typeof(UserControl).Name || type.Name == typeof(FunctionControl).Name || type.Name == typeof(FunctionControlHasGrid).Name))
                        {
                            return subPanel;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>The shared grid layout for the health-card screens: the same as FixGrid.</summary>
        public static void FixGridCapThe(this UltraGrid ultGrid, bool themDongMoi = true, bool hienSTT = false)
        {
            FixGrid(ultGrid, themDongMoi, hienSTT);
        }

        /// <summary>
        /// Applies the common layout to the grid's first band and wires the shared handlers.
        /// themDongMoi adds a fixed new-row line on top and shrinks the STT column, relying on
        /// row-selector numbers instead. hienSTT turns on row-selector numbers alone. Only Bands[0]
        /// is changed, so child bands keep their settings.
        /// </summary>
        public static void FixGrid(this UltraGrid ultGrid, bool themDongMoi = true, bool hienSTT = false)
        {
            ultGrid.DisplayLayout.Override.RowSelectorAppearance.ForeColor = Color.Black;
            ultGrid.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = DefaultableBoolean.True;

            foreach (var item in ultGrid.DisplayLayout.Bands[0].Columns)
            {
                // DateTime columns get a day/month/year display format and input mask, centred
                // text, and literals included in both display and data modes.
                var sw = item.DataType;
                if (sw == typeof(DateTime))
                {
                    //gán format
                    item.Format = "dd/MM/yyyy";
                    item.MaskInput = "dd/mm/yyyy";
                    item.CellAppearance.TextHAlign = HAlign.Center;
                    item.CellAppearance.TextVAlign = VAlign.Middle;
                    item.MaskDisplayMode = MaskMode.IncludeLiterals;
                    item.MaskDataMode = MaskMode.IncludeLiterals;
                }


                // Keys are matched case-sensitively, so a column keyed "Id" is not hidden by the
                // ID rule.
                if (item.Key == "STT")
                {
                    item.CellActivation = Activation.NoEdit;
                    item.CellAppearance.BackColor = Color.LightCyan;
                    item.Header.Fixed = true;

                    // With the new-row line on, STT is cut to width 1 and the row selector shows
                    // the number. Otherwise STT is fixed at a width of 35.
                    if (themDongMoi)
                    {
                        item.MinWidth = 1;
                        item.MaxWidth = 1;
                        item.Width = 1;
                    }
                    else
                    {
                        item.MaxWidth = 35;
                        item.MinWidth = 35;
                        item.Width = 35;
                    }
                }
                else if (item.Key == "ID")
                {
                    item.Hidden = true;
                }


            }

            //Màu error
            ultGrid.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            // With RowsAndCells set just above, a cell with a data error gets red text and its row
            // a red selector.
            ultGrid.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            ultGrid.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            ultGrid.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;

            //Cố định cột
            ultGrid.DisplayLayout.UseFixedHeaders = true;
            // Fixed headers let STT stay in place while scrolling. The grid is limited to a single
            // column scroll region and a single row scroll region.
            ultGrid.DisplayLayout.MaxColScrollRegions = 1;
            ultGrid.DisplayLayout.MaxRowScrollRegions = 1;

            //Xóa bỏ chức năng dùng phím del để xóa dòng
            var mapNeedRemoves =
                ultGrid.KeyActionMappings.Cast<GridKeyActionMapping>()
                    .Where(c => c.KeyCode == Keys.Delete)
                    .ToList();

            // The matches are copied to a list first, because the mapping collection is changed
            // while they are removed.
            foreach (var item in mapNeedRemoves)
                ultGrid.KeyActionMappings.Remove(item);

            //đặt các sự kiện cho grid
            ultGrid.KeyDown -= ultGrid_KeyDown;
            // Removing a handler before adding it keeps repeated calls from attaching it twice;
            // Error is handled the same way.
            ultGrid.KeyDown += ultGrid_KeyDown;
            ultGrid.Error -= ugDanhSach_Error;
            ultGrid.Error += ugDanhSach_Error;
            // ugDanhSach_CellDataError sends invalid cell input on to the Error event, where
            // ugDanhSach_Error replaces the message.
            ultGrid.CellDataError += ugDanhSach_CellDataError;

            // The new-row template is fixed on top with its prompt text, and rows are numbered by
            // their list position.
            if (themDongMoi)
            {
                ultGrid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.ListIndex;
                ultGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
                ultGrid.DisplayLayout.Override.TemplateAddRowPrompt = "Dòng mới";
                ultGrid.DisplayLayout.Override.SpecialRowSeparator = SpecialRowSeparator.Default;

            }

            if (hienSTT)
            {
                ultGrid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.ListIndex;
            }
        }

        /// <summary>
        /// Same as FixGrid, plus two column rules: STT moves to visible position 1, and SoCMND is
        /// formatted by FormatProcess.FormatCMND.
        /// </summary>
        public static void FixGridDK04(this UltraGrid ultGrid, bool themDongMoi = true, bool hienSTT = false)
        {
            ultGrid.DisplayLayout.Override.RowSelectorAppearance.ForeColor = Color.Black;
            ultGrid.DisplayLayout.Override.RowSelectorAppearance.FontData.Bold = DefaultableBoolean.True;

            foreach (var item in ultGrid.DisplayLayout.Bands[0].Columns)
            {
                var sw = item.DataType;
                if (sw == typeof(DateTime))
                {
                    //gán format
                    item.Format = "dd/MM/yyyy";
                    item.MaskInput = "dd/mm/yyyy";
                    item.CellAppearance.TextHAlign = HAlign.Center;
                    item.CellAppearance.TextVAlign = VAlign.Middle;
                    item.MaskDisplayMode = MaskMode.IncludeLiterals;
                    item.MaskDataMode = MaskMode.IncludeLiterals;
                }


                if (item.Key == "STT")
                {
                    item.CellActivation = Activation.NoEdit;
                    item.CellAppearance.BackColor = Color.LightCyan;
                    item.Header.Fixed = true;

                    if (themDongMoi)
                    {
                        item.MinWidth = 1;
                        item.MaxWidth = 1;
                        item.Width = 1;
                    }
                    else
                    {
                        item.MaxWidth = 35;
                        item.MinWidth = 35;
                        item.Width = 35;
                    }

                    item.Header.VisiblePosition = 1;
                }
                else if (item.Key == "ID")
                {
                    item.Hidden = true;
                }
                else if (item.Key == "SoCMND")
                {
                    FormatProcess.FormatCMND(item);
                }


            }

            //Màu error
            ultGrid.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.RowsAndCells;
            ultGrid.DisplayLayout.Override.DataErrorCellAppearance.ForeColor = Color.Red;
            ultGrid.DisplayLayout.Override.DataErrorRowAppearance.BackColor = Color.Transparent;
            ultGrid.DisplayLayout.Override.DataErrorRowSelectorAppearance.BackColor = Color.Red;

            //Cố định cột
            ultGrid.DisplayLayout.UseFixedHeaders = true;
            ultGrid.DisplayLayout.MaxColScrollRegions = 1;
            ultGrid.DisplayLayout.MaxRowScrollRegions = 1;

            //Xóa bỏ chức năng dùng phím del để xóa dòng
            var mapNeedRemoves =
                ultGrid.KeyActionMappings.Cast<GridKeyActionMapping>()
                    .Where(c => c.KeyCode == Keys.Delete)
                    .ToList();

            foreach (var item in mapNeedRemoves)
                ultGrid.KeyActionMappings.Remove(item);

            //đặt các sự kiện cho grid
            ultGrid.KeyDown -= ultGrid_KeyDown;
            ultGrid.KeyDown += ultGrid_KeyDown;
            ultGrid.Error -= ugDanhSach_Error;
            ultGrid.Error += ugDanhSach_Error;
            ultGrid.CellDataError += ugDanhSach_CellDataError;

            if (themDongMoi)
            {
                ultGrid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.ListIndex;
                ultGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.FixedAddRowOnTop;
                ultGrid.DisplayLayout.Override.TemplateAddRowPrompt = "Dòng mới";
                ultGrid.DisplayLayout.Override.SpecialRowSeparator = SpecialRowSeparator.Default;
            }

            if (hienSTT)
            {
                ultGrid.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.ListIndex;
            }

        }

        public static void uGrid_KeyDown<TK>(this Form @this, object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }


        /// <summary>
        /// Keyboard handler attached by FixGrid. In edit mode, arrow and page keys leave the cell,
        /// move and enter edit mode in the new cell, and Tab on the last visible column moves past
        /// the row. Outside edit mode, Enter starts editing the active cell. Exceptions are shown,
        /// not rethrown.
        /// </summary>
        private static void ultGrid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                var ultGrid = (UltraGrid)sender;
                if (ultGrid.ActiveCell != null)
                {
                    if (ultGrid.ActiveCell.IsInEditMode)
                    {


                        switch (e.KeyCode)
                        {
                            case Keys.Up:
                            case Keys.Down:

                                // Up or Down opens the dropdown of a cell with a value list.
                                // e.Handled is not set here.
                                if (ultGrid.ActiveCell != null && ultGrid.ActiveCell.IsInEditMode && ultGrid.ActiveCell.ValueListResolved != null)
                                {
                                    if (!ultGrid.ActiveCell.DroppedDown)
                                        ultGrid.ActiveCell.DroppedDown = true;
                                }

                                break;
                            case Keys.Tab:
                                var listColumns = new List<UltraGridColumn>();
                                foreach (var cl in ultGrid.DisplayLayout.Bands[0].Columns)
                                {
                                    listColumns.Add(cl);
                                }
                                // The last column is the visible one with the highest
                                // VisiblePosition. With visible columns at positions 0, 1 and 3
                                // and a hidden one at 4, it is the column at position 3.
                                var lastColumn = listColumns.OrderByDescending(p => p.Header.VisiblePosition).Where(p => !p.Hidden).FirstOrDefault();

                                //Chuyển khi đang ô cuối cùng
                                if (lastColumn != null && ultGrid.ActiveCell.Column.Key.Equals(lastColumn.Key))
                                {
                                    //Kết thúc edit
                                    ultGrid.PerformAction(UltraGridAction.ExitEditMode);
                                    // The active cell is cleared before the Tab is sent. When the
                                    // sent key arrives, the ActiveCell check at the top therefore
                                    // ends this handler at once.
                                    ultGrid.ActiveCell = null;

                                    //Mở dòng mới
                                    SendKeys.Send("{TAB}");
                                }

                                break;
                            // Right moves to the next cell in tab order instead of moving the
                            // caret. Handled stops the grid's own Right handling, and editing
                            // resumes in the new cell. Left, PageUp and PageDown follow the same
                            // pattern.
                            case Keys.Right:
                                {
                                    ultGrid.PerformAction(UltraGridAction.ExitEditMode);
                                    ultGrid.PerformAction(UltraGridAction.NextCellByTab);
                                    e.Handled = true;

                                    ultGrid.PerformAction(UltraGridAction.EnterEditMode);
                                }

                                break;
                            case Keys.Left:
                                {
                                    ultGrid.PerformAction(UltraGridAction.ExitEditMode);
                                    ultGrid.PerformAction(UltraGridAction.PrevCellByTab);
                                    e.Handled = true;

                                    ultGrid.PerformAction(UltraGridAction.EnterEditMode);
                                }

                                break;
                            case Keys.PageUp:
                                {
                                    ultGrid.PerformAction(UltraGridAction.ExitEditMode);
                                    ultGrid.PerformAction(UltraGridAction.PageUpCell);
                                    e.Handled = true;

                                    ultGrid.PerformAction(UltraGridAction.EnterEditMode);
                                }

                                break;
                            case Keys.PageDown:
                                {
                                    ultGrid.PerformAction(UltraGridAction.ExitEditMode);
                                    ultGrid.PerformAction(UltraGridAction.PageDownCell);
                                    e.Handled = true;
                                    ultGrid.PerformAction(UltraGridAction.EnterEditMode);

                                }

                                break;
                            // End and Home are left to the grid.
                            case Keys.End:
                                break;
                            case Keys.Home:
                                break;
                        }
                    }
                    else
                    {
                        switch (e.KeyCode)
                        {
                            // Outside edit mode, only Enter is handled: it selects the active cell
                            // and starts editing it.
                            case Keys.Enter:
                                ultGrid.ActiveCell.Selected = true;
                                ultGrid.PerformAction(UltraGridAction.EnterEditMode);
                                break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }


        /// <summary>
        /// Turns grid data errors into messages for the user. It focuses the grid and ignores
        /// errors without DataErrorInfo, as well as one specific error text. It maps the grid's
        /// invalid-value and required-value texts to local text and shows e.ErrorText in a message
        /// box.
        /// </summary>
        private static void ugDanhSach_Error(object sender, ErrorEventArgs e)
        {
            try
            {
                var ultGrid = (UltraGrid)sender;
                ultGrid.Focus();
                // Errors with any other data error text are still shown, with the grid's own text
                // and without Cancel.
                if (e.DataErrorInfo != null && e.ErrorText != "Lỗi danh sách tăng trong kỳ:DN không có danh sách tăng.")
                {
                    if (e.DataErrorInfo.ErrorText == "The Value in a cell being edited is not valid.")
                    {
                        // Cancel keeps the grid from showing its own dialog, because a message box
                        // is shown below.
                        e.Cancel = true;
                        if (ultGrid.ActiveCell.Column.DataType == typeof(DateTime))
                        {
                            e.ErrorText = "Trường này phải là số dạng năm tháng và không để rỗng";
                        }
                        else if (ultGrid.ActiveCell.Column.Style == Infragistics.Win.UltraWinGrid.ColumnStyle.Button)
                        {
                            // The message names the column by its header caption with asterisks
                            // removed, so "*Số tiền" becomes 'Số tiền'.
                            e.ErrorText = "[Nhập đúng dạng số] '" + ultGrid.ActiveCell.Column.Header.Caption.Replace("*", "") + "' ";
                        }
                        else
                        {
                            e.ErrorText = "Giá trị không hợp lệ";
                        }
                    }

                    if (e.DataErrorInfo.ErrorText == "Cell value is required.")
                    {
                        e.Cancel = true;
                        e.ErrorText = "Giá trị không được bỏ trống";
                    }

                    MessageBox.Show(e.ErrorText, "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        /// <summary>
        /// RaiseErrorEvent sends invalid input to ugDanhSach_Error, and StayInEditMode false stops
        /// the cell from staying in edit mode after the error.
        /// </summary>
        private static void ugDanhSach_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            try
            {
                e.RaiseErrorEvent = true;
                e.StayInEditMode = false;
            }
            catch (Exception ex)
            {
                FormatProcess.ShowException(ex);
            }
        }

        #region Hàm dùng ở nhiều chổ

        /// <summary>
        /// Extension on a folder path: writes the embedded resource dmhanhchinh.xml into that
        /// folder through FormatProcess.SaveFileEmbedded. It passes the base name, the target path,
        /// the extension and the resource namespace prefix.
        /// </summary>
        public static void SaveFileDanhMucHanhChinh(this string pathFolder)
        {
            var resFile = "dmhanhchinh.xml";
            // Joined with a backslash: "D:\Export" gives "D:\Export\dmhanhchinh.xml".
            var fileSave = pathFolder + "\\" + resFile;

            // GetExtension gives ".xml", so the Replace leaves "dmhanhchinh" as the base name.
            var ex = System.IO.Path.GetExtension(resFile);
            FormatProcess.SaveFileEmbedded(resFile.Replace(ex, ""), fileSave, ex, "vBHXH.Embedded.");

        }
        #endregion


        /// <summary>
        /// One cache entry: a form found inside a tab page, with its Panel and the tab state read
        /// at scan time.
        /// </summary>
        private class UltraTabPageControlUserControl
        {
            public UltraTabPageControl UltraTabPageControl { get; set; }
            public Control UserControl { get; set; }
            public bool TabActive { get; set; }
            public bool TabVisible { get; set; }
            public string TabName { get; set; }
            public string TabText { get; set; }
            public Control Panel { get; set; }
        }

    }
}
