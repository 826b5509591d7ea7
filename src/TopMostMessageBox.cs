/*
 * A message box shown above every other window, the print window and the host included, so the
 * user sees it.
 */
using System.Windows.Forms;

namespace PrintBarcodeExcel
{
    public static class TopMostMessageBox
    {
        public static void Show(string text, string caption, MessageBoxIcon icon)
        {
            using (var owner = new Form { TopMost = true, ShowInTaskbar = false })
            {
                MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, icon);
            }
        }
    }
}
