/*
 * Every message box in the program goes through the private Show helper, and the public methods
 * differ only in the buttons, icon and default button they pass. The class sits in the
 * System.Windows.Forms namespace, so any file that already imports that namespace can call it with
 * no extra using.
 */
namespace System.Windows.Forms
{
    /// <summary>
    /// The program's message boxes: one call per kind of notice (information, warning, error,
    /// stop, question). Each shows a modal box with the given text and caption and returns the
    /// button the user pressed.
    /// </summary>
    public static class ZMessageNotify
    {
        public static DialogResult Ok(string text, string caption = "")
        {
            // No icon and a single OK button: the plainest notice.
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult OkInformation(string text, string caption = "")
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult OkWarning(string text, string caption = "")
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult OkError(string text, string caption = "")
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult OkStop(string text, string caption = "")
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult YesNoInQuestion(string text, string caption = "")
        {
            // In a Yes/No box Button1 is Yes, so pressing Enter without moving the focus answers
            // Yes.
            return Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
        }

        /// <summary>Same question, with "No" as the default button.</summary>
        public static DialogResult YesNoInQuestionFoscusNo(string text, string caption = "")
        {
            // Button2 is No, so pressing Enter without moving the focus answers No instead of Yes.
            return Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        public static DialogResult YesNoInformation(string text, string caption = "")
        {
            return Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult YesNoWarning(string text, string caption = "")
        {
            return Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }

        private static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            // A null text or caption is passed on as an empty string. The call blocks until the
            // user closes the box and returns that button's DialogResult.
            return MessageBox.Show(text ?? string.Empty, caption ?? string.Empty, buttons, icon, defaultButton);
        }
    }
}
