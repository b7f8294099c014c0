/*
 * Shows a standard Windows Forms message box with the given owner window, text and caption, and
 * returns the button the user chose.
 */
using System.Windows.Forms;

namespace ContentCore.Util
{
    public static class MyMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return MessageBox.Show(owner, text, caption);
        }
    }
}
