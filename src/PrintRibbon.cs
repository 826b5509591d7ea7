/*
 * The add-in's ribbon: opens the print window, prints one envelope or delivery notice from a sender
 * and a receiver range picked on the sheet, and opens the help.
 */
using System;
using Microsoft.Office.Tools.Ribbon;
using Range = Microsoft.Office.Interop.Excel.Range;

namespace PrintBarcodeExcel
{
    public partial class PrintRibbon : RibbonBase
    {
        public PrintRibbon()
        {
            InitializeComponent();
        }

        private void printWindowButton_Click(object sender, RibbonControlEventArgs e)
        {
            // Modeless: the form hides and shows itself while Excel's InputBox is up.
            new PrintLetterForm().Show();
        }

        private void quickPrintButton_Click(object sender, RibbonControlEventArgs e)
        {
            // Cancel returns false, which is no Range: without a sender only the receiver prints,
            // without a receiver nothing prints.
            var cellSender = Globals.ThisAddIn.Application.InputBox("Изберете подател (5 клетки в колона)", "Бърз печат",
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, 8) as Range;
            var cellReceiver = Globals.ThisAddIn.Application.InputBox("Изберете получател (5 клетки в колона)", "Бърз печат",
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, 8) as Range;
            if (cellReceiver == null)
                return;
            Globals.ThisAddIn.PrintDocument(cellSender, cellReceiver);
        }

        private void helpButton_Click(object sender, RibbonControlEventArgs e)
        {
            new HelpForm().Show();
        }
    }
}
