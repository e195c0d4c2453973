/*
 * Thin wrappers that forward to MessageBox.Show with an owner window, so each dialog is modal to
 * that window. The second overload also chooses which button starts focused.
 */
using System.Windows.Forms;

namespace ResizeImg.ctrl
{
    /// <summary>
    /// メッセージボックス
    /// </summary>
    public static class MsgBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption,
            MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption,
            MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }
}
