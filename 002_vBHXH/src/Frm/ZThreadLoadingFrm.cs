using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace vBHXH.Frm
{
    public static class ZThreadLoadingFrm
    {
        // Look of the wait form; Style1 is the plain one (no parent window).
        public enum SkinType { Style1 }
        public static int GWL_STYLE = -16;
        public static int WS_CHILD = 0x40000000;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Thread Thread1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static FrmLoading1 Loading;
        private static IntPtr Handle;
        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("USER32.DLL", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        public static void ShowForm(string str, int handle) { ShowForm(str, new IntPtr(handle)); }
        public static void ShowForm(string str = "Đang xử lý...", IntPtr handle = new IntPtr())
        {
            try
            {
                // A new splash thread starts when no live one exists. Otherwise the call is ignored,
                // so repeated calls do not stack splashes (under Mono a second thread closed and
                // showed the first one's window while that thread destroyed it: X11 BadWindow, then
                // a crash). The new thread makes its own form; a close asked for before that form
                // is up waits for it rather than going to the last thread's gone window.
                if (Thread1 == null || !Thread1.IsAlive)
                {
                    Loading = null;
                    Thread1 = new Thread(() => ShowDialogForm(str, handle));
                    Thread1.IsBackground = true;
                    Thread1.Start();
                    // Spin until the thread has started, so ShowForm returns only after the splash
                    // thread is alive.
                    while (!Thread1.IsAlive)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private static void ShowDialogForm(string str, IntPtr handle)
        {
            for (; ; )
            {
                try
                {
                    // Under Mono a closed dialog loses its window with the thread that showed it; such a form
                    // is made anew on this thread as a disposed one is.
                    if (Loading == null || Loading.IsDisposed || !Loading.IsHandleCreated)
                    {
                        Loading = new FrmLoading1 { Cursor = Cursors.WaitCursor };
                        Loading.ShowInTaskbar = false;
                        Loading.TopLevel = true;
                        Loading.Cancel += new FrmLoading1.CancelLoading(SplashForm_Cancel);
                        Loading.timer1.Start();
                        // Reading Handle creates the window handle on this thread. The form then
                        // belongs to this thread, and calls from other threads see InvokeRequired
                        // as true.
                        Handle = Loading.Handle;
                    }

                    // When a caller window is given, its GWL_STYLE value is copied onto the splash
                    // so both share the same window style.
                    if (handle != IntPtr.Zero)
                    {
                        // Where user32's calls do not load (Mono) the splash keeps its own style;
                        // the loop below would retry the failure for ever without showing it.
                        try
                        {
                            int val = ZThreadLoadingFrm.GetWindowLong(handle, ZThreadLoadingFrm.GWL_STYLE);
                            SetWindowLong(Handle, GWL_STYLE, val);
                        }
                        catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
                        {
                        }
                    }
                    while (Loading == null)
                    {
                    }

                    if (Loading.Visible)
                    {
                        Loading.Close();
                    }
                    if (!Loading.IsDisposed)
                    {
                        UpdateLoading(str);

                        // ShowDialog blocks this thread in a message loop until the form is
                        // closed.
                        Loading.ShowDialog();
                    }
                    Thread1.Interrupt();
                }
                catch (Exception)
                {
                    // Any failure while creating or showing the form restarts the loop; only a
                    // pass without exceptions reaches break.
                    continue; //don't care about the exceptions
                }
                break;
            }
        }

        /// <summary>
        /// Each Cancel event moves the label 5 px and reverses at Begin or End. The equality checks
        /// only match because UpdateLoading rounds Begin and End up to multiples of 5.
        /// </summary>
        private static void SplashForm_Cancel(object sender, EventArgs e)
        {
            if (Loading.lblProcess.Left == Loading.End)
            {
                Loading.RunVecter = false;
            }

            if (Loading.lblProcess.Left == Loading.Begin)
            {
                Loading.RunVecter = true;
            }

            if (Loading.RunVecter)
            {
                Loading.lblProcess.Left += 5;
            }
            else
            {
                Loading.lblProcess.Left -= 5;
            }
        }

        public static void CloseForm()
        {
            try
            {
                // Calls from other threads are posted to the splash thread and return at once,
                // without waiting for the close.
                if (Loading != null && Loading.InvokeRequired)
                {
                    // It's on a different thread, so use Invoke.
                    Loading.BeginInvoke(new MethodInvoker(CloseForm));
                }
                else
                {
                    // Waits until the form exists and is visible, so a close requested right after
                    // ShowForm is not lost; with no splash thread running (none shown, or it has
                    // closed already) there is nothing to wait for or close.
                    while ((Loading == null || !Loading.Visible) && Thread1 != null && Thread1.IsAlive && Thread1 != Thread.CurrentThread)
                    {

                    }
                    if (Loading == null || !Loading.Visible)
                        return;
                    if (Loading != null && Loading.InvokeRequired)
                    {
                        // It's on a different thread, so use Invoke.
                        Loading.BeginInvoke(new MethodInvoker(CloseForm));
                    }
                    else if (Loading.Modal)
                    {
                        // Shown modal, it ends by its result: Mono ignores Close() while another
                        // modal form is active (the message box a refused save shows meanwhile).
                        Loading.DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        Loading.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.log2File.LogExceptionToFile(ex);
            }

        }

        /// <summary>
        /// True only when the form exists and the caller is on a different thread from the splash,
        /// which is how callers outside the splash thread use it.
        /// </summary>
        public static bool IsLoaddingShow()
        {
            if (Loading != null && Loading.InvokeRequired)
                return true;

            return false;
        }

        public static void UpdateLoading(string strInfo)
        {
            // Under Mono the label can keep the thread of a splash that is gone while the form runs an Invoke on the
            // caller's thread: the form's own InvokeRequired decides, or the call would come back here for ever.
            if (Loading != null && Loading.lblProcess.InvokeRequired && Loading.InvokeRequired)
            {
                // Invoke is synchronous, so the label text and bounds are set before this call
                // returns. With no window there is nothing to show the text on: a notice closed just before (its
                // thread still ending, so ShowForm starts no new one) keeps its form but not its window.
                if (Loading.IsHandleCreated)
                    Loading.Invoke(new DelegateSetlbl(UpdateLoading), new object[] { strInfo });
            }
            else
            {
                if (Loading != null)
                {
                    Loading.lblProcess.Location = new System.Drawing.Point(0, 148);
                    if (string.IsNullOrEmpty(strInfo))
                    {
                        Loading.lblProcess.Visible = false;
                    }
                    else
                    {
                        Loading.lblProcess.Text = strInfo;
                        Loading.lblProcess.Visible = true;
                        bool flag = false;
                        int X = Loading.lblProcess.Location.X;
                        while (!flag)
                        {
                            // Rounds Begin up to a multiple of 5. With X = 0, Begin = 0; with X =
                            // 3, Begin = 5.
                            if (X % 5 == 0)
                            {
                                Loading.lblProcess.Location = new System.Drawing.Point(X, Loading.lblProcess.Location.Y);
                                Loading.Begin = X;
                                flag = true;
                            }
                            X++;
                        }

                        // End is the form width minus the label's left edge and width. For
                        // example, 300 - 0 - 123 = 177, which rounds up to 180.
                        Loading.End = Loading.Size.Width - Loading.lblProcess.Location.X - Loading.lblProcess.Size.Width;
                        flag = false;
                        X = Loading.End;
                        while (!flag)
                        {
                            if (X % 5 == 0)
                            {
                                Loading.End = X;
                                flag = true;
                            }
                            X += 1;
                        }
                    }
                }
            }
        }

        public static void ActiveTopMostForm()
        {
            try
            {
                if (Loading != null && Loading.InvokeRequired)
                {
                    // It's on a different thread, so use Invoke.
                    Loading.BeginInvoke(new MethodInvoker(ActiveTopMostForm));
                }
                else
                {
                    // TopMost is applied only while the splash thread is still alive.
                    if (Loading != null && Thread1 != null && Thread1.IsAlive && Thread1.IsBackground)
                    {
                        Loading.TopMost = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.log2File.LogExceptionToFile(ex);
            }
        }

        private delegate void DelegateSetlbl(string str);
    }

}
