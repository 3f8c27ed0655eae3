/*
 * Wraps MessageBox.Show with fixed buttons and icons for each kind of message; every overload ends
 * in Show and returns the button the user clicked.
 */
using System.Windows.Forms;

namespace DRARARO_Utils
{
    /// <summary>
    /// Message boxes of the program.
    /// </summary>
    public static class ShowMessage
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public static DialogResult ShowOK(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowOK(string text, string caption, MessageBoxIcon icon)
        {
            return Show(text, caption, MessageBoxButtons.OK, icon);
        }

        public static DialogResult ShowYesNo(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Like ShowYesNo, but shows the warning icon.
        /// </summary>
        public static DialogResult ShowYesNoWarn(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The caption is fixed, so only the text varies from call to call.
        /// </summary>
        public static DialogResult ShowWarning(string text)
        {
            return Show(text, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
