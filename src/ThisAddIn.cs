/*
 * Reads a sender and a receiver address from worksheet ranges and prints them as an envelope or a
 * delivery notice through one shared PrintDocument. The PrintDocument method fills senderData and
 * receiverData through ReadMailItem, then starts one print job per copy. Each job raises
 * OnPrintPage, which reads those same fields and the configuration to choose the Letter or
 * DeliveryNotification layout. PrintEnvelope and PrintDocNotif set paper size, margins and printer
 * on the shared document before each job. confClass must be assigned before startup, because
 * startup reads it.
 */
using System;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Excel;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace PrintBarcodeExcel
{
    public partial class ThisAddIn
    {
        PrintDocument pd;
        PrintDialog pdlg;
        MailData senderData, receiverData;

        internal AddIn_StartupArguments.ConfigClass confClass;

        /// <summary>
        /// -1 means no printer was chosen, so the print methods take whatever printer the document
        /// has at that moment.
        /// </summary>
        internal int printDevice;
        internal string myPrinter;
        internal bool printSenderInfo;
        internal bool printReceiverInfo;

        internal bool autoPrinting;
        internal byte docCount, maxCount;
        internal int mailType;
        internal string deviceId;

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            pd = new PrintDocument();
            pdlg = new PrintDialog();
            myPrinter = pd.PrinterSettings.PrinterName;
            printDevice = -1;
            pdlg.PrinterSettings = new System.Drawing.Printing.PrinterSettings();
            // StandardPrintController prints without the progress dialog that the default
            // controller shows.
            pd.PrintController = new StandardPrintController();
            pd.PrintPage += new PrintPageEventHandler(OnPrintPage);

            printSenderInfo = confClass.printSenderInfo;
            // Receiver lines print only when both configuration flags allow them.
            printReceiverInfo = confClass.printReceiverInfo && confClass.printReceiverAddress;

            autoPrinting = false;
            docCount = 1;
            maxCount = 0;
            mailType = 0;
            deviceId = string.Empty;
        }

        private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {
            if (pdlg != null)
            {
                pdlg.Dispose();
                pdlg = null;
            }
            if (pd != null)
            {
                pd.Dispose();
                pd = null;
            }
        }

        internal void PrintDocument(Range cellSender, Range cellReceiver)
        {
            this.ReadMailItem(cellSender, cellReceiver);

            // Each copy is a separate print job. In envelope mode the method returns before the
            // first job when neither block is enabled.
            for (int i = 0; i < this.confClass.noOfCopy; i++)
            {
                if (this.confClass.printDocNotification)
                {
                    this.PrintDocNotif(senderData, receiverData);
                }
                else
                {
                    if (!this.printSenderInfo && !this.printReceiverInfo) return;
                    this.PrintEnvelope(senderData, receiverData);
                }
            }
        }

        private void ReadMailItem(Range cellSender, Range cellReceiver)
        {
            senderData = new MailData(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
            receiverData = new MailData(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

            if (cellSender != null)
            {
                Range rangeSender = cellSender.get_Range(cellSender, cellSender);
                // The sender range is rejected with a message when it is the receiver cell or not
                // 5 rows by 1 column. This happens only while not auto-printing and while sender
                // printing is enabled; otherwise the cells are read as they are.
                if ((((cellSender.Row == cellReceiver.Row) && (cellSender.Column == cellReceiver.Column)) || ((rangeSender.Rows.Count != 5) || (rangeSender.Columns.Count != 1))) && (!this.autoPrinting && this.confClass.enablePrintSenderInfo))
                {
                    if (this.confClass.enablePrintSenderInfo) MessageBox.Show("Неправилен адрес за подател!" + Environment.NewLine + "Отпечатването на адреса за подател няма да стане.", "Грешка!");
                }
                else
                {
                    for (int i = 1; i <= 5; i++)
                    {
                        // Cells 1 to 5 hold name, second name, address, region and postcode. An
                        // empty cell or one that holds only spaces leaves its field empty; a
                        // number is read as its text.
                        string text = Convert.ToString((object)rangeSender.Cells[i, 1].Value);
                        if (!text.Replace(" ", string.Empty).Equals(string.Empty))
                            switch (i)
                            {
                                case 1: senderData.name = text; break;
                                case 2: senderData.name2 = text; break;
                                case 3: senderData.address = text; break;
                                case 4: senderData.region = text; break;
                                case 5:
                                    // Four characters left after removing spaces are rewritten as
                                    // "d dd d", so "1000" becomes "1 00 0"; anything else becomes
                                    // "0 000 0".
                                    if (text.Replace(" ", string.Empty).Length == 4)
                                    {
                                        text = text.Replace(" ", string.Empty);
                                        senderData.postCode = (text.Substring(0, 1) + " " + text.Substring(1, 1) + text.Substring(2, 1) + " " + text.Substring(3, 1));
                                    }
                                    else
                                    {
                                        senderData.postCode = "0 000 0";
                                    }
                                    break;
                            }
                    }
                    // The sender's bar code value comes from the configuration, not from the
                    // worksheet.
                    senderData.barcode = this.confClass.senderIndex;
                }
            }

            if (cellReceiver != null)
            {
                Range rangeReceiver = cellReceiver.get_Range(cellReceiver, cellReceiver);
                // The receiver range must be exactly 5 rows by 1 column, and its cells go in
                // without a blank check.
                if (rangeReceiver.Rows.Count != 5 || rangeReceiver.Columns.Count != 1)
                {
                    MessageBox.Show("Неправилен адрес за получател!" + Environment.NewLine + "Отпечатването на адреса за получател няма да стане.", "Грешка!");
                }
                else
                {
                    for (int i = 1; i <= 5; i++)
                    {
                        switch (i)
                        {
                            case 1: receiverData.name = rangeReceiver.Cells[i, 1].Value; break;
                            case 2: receiverData.name2 = rangeReceiver.Cells[i, 1].Value; break;
                            case 3: receiverData.address = rangeReceiver.Cells[i, 1].Value; break;
                            case 4: receiverData.region = rangeReceiver.Cells[i, 1].Value; break;
                            case 5:
                                // Uses the same rule as the sender postcode, on the cell's text
                                // with its spaces removed; an empty cell becomes "0 000 0".
                                string postCode = Convert.ToString((object)rangeReceiver.Cells[i, 1].Value).Replace(" ", string.Empty);
                                if (postCode.Length == 4)
                                {
                                    receiverData.postCode = (postCode.Substring(0, 1) + " " + postCode.Substring(1, 1) +
                                        postCode.Substring(2, 1) + " " + postCode.Substring(3, 1));
                                }
                                else
                                {
                                    receiverData.postCode = "0 000 0";
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs for each page of each job and draws from the fields that ReadMailItem filled last.
        /// The notice is always drawn in the first slot, with docNumber 0.
        /// </summary>
        private void OnPrintPage(object sender, PrintPageEventArgs ev)
        {
            if (confClass.printDocNotification)
            {
                DeliveryNotification.Print(ev, 0, mailType, senderData, receiverData);
            }
            else
            {
                Letter.Print(ev, senderData, receiverData, printSenderInfo, printReceiverInfo);
            }
        }

        internal void PrintEnvelope(MailData senderData, MailData receiverData)
        {
            if (!this.printSenderInfo && !this.printReceiverInfo) return;

            // The printer is chosen first, so the margins below come from its printable area.
            if (printDevice == -1)
            {
                myPrinter = pd.PrinterSettings.PrinterName;
            }

            pd.PrinterSettings.PrinterName = myPrinter;
            pd.DefaultPageSettings.Landscape = false;
            // PaperSize is in hundredths of an inch, so this is 11 by 6.2 inches. It is set before
            // the margins, so they come from the envelope's printable area.
            this.pd.DefaultPageSettings.PaperSize = new PaperSize("CUSTOM_SIZE", 1100, 620);
            pd.DefaultPageSettings.Margins.Top = confClass.topMargin;
            pd.DefaultPageSettings.Margins.Left = confClass.leftMargin;
            // Mono reports no printable area; the paper's size stands in for it there.
            System.Drawing.RectangleF printableArea = pd.DefaultPageSettings.PrintableArea;
            if (printableArea.IsEmpty) printableArea.Size = new System.Drawing.SizeF(pd.DefaultPageSettings.PaperSize.Width, pd.DefaultPageSettings.PaperSize.Height);
            // The bottom and right margins are derived so the area inside matches the configured
            // print size. With a printable height of 620, printHeight 120 and top margin 50, the
            // bottom margin is 620 − 120 − 50 = 450.
            pd.DefaultPageSettings.Margins.Bottom = (int)(printableArea.Height - confClass.printHeight - pd.DefaultPageSettings.Margins.Top);
            pd.DefaultPageSettings.Margins.Right = (int)(printableArea.Width - confClass.printWidth - pd.DefaultPageSettings.Margins.Left);

            // If no installed printer has this name, IsValid is false and a message is shown
            // instead of printing.
            if (pd.PrinterSettings.IsValid)
            {
                pd.Print();
            }
            else
            {
                MessageBox.Show("Грешка при отпечатване: Невалиден принтер!", "Грешка!");
            }
        }

        internal void PrintDocNotif(MailData senderData, MailData receiverData)
        {
            // The notice margins come from the two counters, which start at 0 and 1;
            // DeliveryNotification subtracts 30 from each and adds it back when drawing.
            pd.DefaultPageSettings.Margins.Top = maxCount;
            pd.DefaultPageSettings.Margins.Left = docCount;
            pd.DefaultPageSettings.Landscape = true;
            // 18.3 by 4.6 inches, printed in landscape.
            this.pd.DefaultPageSettings.PaperSize = new PaperSize("1099_460", 1830, 460);
            
            if (printDevice == -1)
            {
                myPrinter = pd.PrinterSettings.PrinterName;
            }
            pd.PrinterSettings.PrinterName = myPrinter;

            if (pd.PrinterSettings.IsValid)
            {
                pd.Print();
            }
            else
            {
                MessageBox.Show("Грешка при отпечатване: Невалиден принтер!", "Грешка!");
            }
        }

        private void ThisAddIn_InternalStartup()
        {
            // Creates the print objects when the add-in loads and disposes of them when it
            // unloads.
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
            this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
        }
    }
}
