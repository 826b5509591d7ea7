/*
 * Shows the help text from the resources as read-only rich text.
 */
using System.Windows.Forms;
using PrintBarcodeExcel.Properties;

namespace PrintBarcodeExcel
{
    public partial class HelpForm : Form
    {
        public HelpForm()
        {
            InitializeComponent();
            helpTextBox.Rtf = Resources.Help;
        }
    }
}
