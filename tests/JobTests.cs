// One test a job, through the add-in as the host joins it.
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PrintBarcodeExcel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test builds its own host window from the sample sheet and closes it at the end, which
    /// raises the add-in's Shutdown through HostForm.OnFormClosed.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void AddInLoadsWithArgumentsOffersItsButtonsAndShutsDown()
        {
            // The words after the sheet become startup arguments, and ConfigClass converts them
            // with Convert.ChangeType under the invariant culture: "noOfCopy=3" becomes the int 3,
            // and "senderIndex=AB12" stays a string.
            var host = Ui.Host(Ui.Sample, "noOfCopy=3", "senderIndex=AB12");
            Assert.Equal(3, Globals.ThisAddIn.confClass.noOfCopy);
            Assert.Equal("AB12", Globals.ThisAddIn.confClass.senderIndex);
            // The expected order is the order in which InitializeComponent adds the buttons to the
            // group. OfType<Button> skips the Label that HostForm puts before each group.
            Assert.Equal(new[] { "Печат", "Бърз печат", "Помощ" }, host.Controls.OfType<FlowLayoutPanel>().Single().Controls.OfType<Button>().Select(b => b.Text));
            host.Close();
            // The private field is read by name through reflection. If the field is renamed,
            // GetField returns null and this line throws instead of asserting.
            Assert.Null(typeof(ThisAddIn).GetField("pd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Globals.ThisAddIn));
        }

        [Fact]
        public void QuickPrintPrintsAnEnvelopePerCopy()
        {
            var host = Ui.Host(Ui.Sample, "noOfCopy=2");
            // Quick print asks for the sender first and the receiver second, so A1:A5 answers the
            // sender box and C1:C5 answers the receiver box.
            Ui.Type("A1:A5", "C1:C5");
            // Two printouts are expected because noOfCopy=2 was passed to the host above.
            var printed = Ui.Printed(2, () => Ui.Press(host, "Бърз печат"));
            Assert.Equal(2, printed.Count);
            // The sender's first cell, A1, reads "Булстат ООД", so it must appear on every copy.
            Assert.All(printed, text => Assert.Contains("Булстат ООД", text));
            Assert.Contains("1 00 0", printed[0]);
            Assert.Contains("Петър Костов", printed[0]);
            Assert.Contains("8 00 0", printed[0]);
            Assert.Empty(Ui.Messages);
            host.Close();
        }

        [Fact]
        public void QuickPrintPrintsADeliveryNotice()
        {
            // The argument "true" converts to the bool printDocNotification, which switches quick
            // print from an envelope to a delivery notice.
            var host = Ui.Host(Ui.Sample, "printDocNotification=true");
            Ui.Type("A1:A5", "C1:C5");
            string printed = Ui.Printed(1, () => Ui.Press(host, "Бърз печат")).Single();
            Assert.Contains("Петър Костов", printed);
            Assert.Contains("ул. Оборище 7", printed);
            host.Close();
        }

        [Fact]
        public void ReceiverFieldsAreLinkedToSheetColumnsThroughTheCellPicker()
        {
            var host = Ui.Host(Ui.Sample);
            var form = OpenPrintWindow(host);
            var receivers = Ui.Find<DataGridView>(form, "receiversGridView");
            Ui.Type("C8");
            Ui.Raise(receivers, "CellClick", 0, 2);
            // Assert.Equal on object arrays compares with Equals, so the row and column cells must
            // hold ints. For C8 the column letter gives 'C' - 'A' + 1 = 3, and the row is 8.
            Assert.Equal(new object[] { 8, 3, "бул. Левски 21, ап. 4" }, new[] { receivers[1, 2].Value, receivers[2, 2].Value, receivers[3, 2].Value });
            // The window must come back after the picker closes, since it hides itself while the
            // InputBox is up.
            Assert.True(form.Visible);
            form.Close();
            host.Close();
        }

        [Fact]
        public void SendersTypedOrLinkedFollowThePrintedRow()
        {
            var host = Ui.Host(Ui.Sample);
            var form = OpenPrintWindow(host);
            var senders = Ui.Find<DataGridView>(form, "sendersGridView");
            senders.Rows.Add("Фирма Прима");
            // A row header's double click: Windows raises it with column -1, Mono doesn't raise it.
            typeof(PrintLetterForm).GetMethod("sendersGridView_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { senders, new DataGridViewCellEventArgs(-1, 0) });
            Assert.True(form.Visible);
            Ui.Type("B8");
            Ui.Raise(senders, "CellDoubleClick", 1, 0);
            // A sender field linked to B8 is stored as "row;column", which here is "8;2".
            Assert.Equal("8;2", senders["name2Cell", 0].Value);
            Ui.Type("C7");
            Ui.Raise(senders, "CellDoubleClick", 2, 0);
            Assert.Equal("ул. Шипка 5", senders["address", 0].Value);
            // The sender grid's current row selects the sender that gets printed.
            senders.CurrentCell = senders[0, 0];
            Ui.Find<CheckBox>(form, "printSeparate").Checked = false;
            var printed = PrintRows(form, "7", "8", "printLetterButton", 1);
            // Pages in the printed text are split at form feeds. With printSeparate off, rows 7
            // and 8 form one job of two pages.
            Assert.Equal(2, Ui.Pages(printed[0]));
            string[] pages = printed[0].Split('\f');
            Assert.Contains("Фирма Прима", pages[0]);
            Assert.Contains("ул. Шипка 5", pages[0]);
            // The sender address was linked to C7, but on row 8's page it shows C8's text. A
            // linked field keeps its column and takes its row from the row being printed.
            Assert.Contains("ЕТ Иванов", pages[1]);
            Assert.Contains("бул. Левски 21, ап. 4", pages[1]);
            form.Close();
            host.Close();
        }

        [Fact]
        public void RowRangeIsTypedOrPickedOnTheSheet()
        {
            var host = Ui.Host(Ui.Sample);
            var form = OpenPrintWindow(host);
            Ui.Type("A9:C12");
            Ui.Press(form, Ui.Find<Button>(form, "choiceRangeButton").Text);
            Assert.Equal("9", Ui.Find<TextBox>(form, "firstRowTextBox").Text);
            Assert.Equal("12", Ui.Find<TextBox>(form, "lastRowTextBox").Text);
            Assert.True(form.Visible);
            form.Close();
            host.Close();
        }

        [Fact]
        public void EnvelopesForARowRangePrintTestPrintAndOneAtATime()
        {
            var host = Ui.Host(Ui.Sample);
            var form = OpenPrintWindow(host);
            LinkReceiverName(form);
            Ui.Find<CheckBox>(form, "printSeparate").Checked = false;
            // Rows 7 to 9 give three envelopes, one per page, and the third page holds row 9's
            // receiver.
            var all = PrintRows(form, "7", "9", "printLetterButton", 1).Single();
            Assert.Equal(3, Ui.Pages(all));
            Assert.Contains("Дими", all.Split('\f')[2]);
            // After a full run the first-row box is emptied.
            Assert.Equal(string.Empty, Ui.Find<TextBox>(form, "firstRowTextBox").Text);

            // The test button prints only the first row of the range (row 8 here) and leaves the
            // box at 8.
            var test = PrintRows(form, "8", "9", "printLetterTestButton", 1).Single();
            Assert.Equal(1, Ui.Pages(test));
            Assert.Contains("Георги Иванов", test);
            Assert.Equal("8", Ui.Find<TextBox>(form, "firstRowTextBox").Text);

            Ui.Find<CheckBox>(form, "printSeparate").Checked = true;
            // With printSeparate on, each press prints one row and moves the first row on: 8
            // becomes 9. After the last row the box is empty.
            var first = PrintRows(form, "8", "9", "printLetterButton", 1).Single();
            Assert.Equal(1, Ui.Pages(first));
            Assert.Contains("Георги Иванов", first);
            Assert.Equal("9", Ui.Find<TextBox>(form, "firstRowTextBox").Text);
            var second = Ui.Printed(1, () => Ui.Find<Button>(form, "printLetterButton").PerformClick()).Single();
            Assert.Contains("Дими", second);
            Assert.Equal(string.Empty, Ui.Find<TextBox>(form, "firstRowTextBox").Text);
            form.Close();
            host.Close();
        }

        [Fact]
        public void DeliveryNoticesPrintThreeToAPageAndTestPrint()
        {
            var host = Ui.Host(Ui.Sample);
            var form = OpenPrintWindow(host);
            LinkReceiverName(form);
            // Rows 7 to 13 give seven notices at three per page, so the pages hold 3, 3 and 1.
            var all = PrintRows(form, "7", "13", "printDNButton", 1).Single();
            // Each notice marks its mail type with an X.
            string[] pages = all.Split('\f');
            Assert.Equal(new[] { 3, 3, 1 }, pages.Take(3).Select(Crosses));
            Assert.Contains("Дими", pages[0]);
            Assert.Contains("Тодоров", pages[1]);
            Assert.Contains("Николов", pages[2]);
            Assert.Equal(string.Empty, Ui.Find<TextBox>(form, "firstRowTextBox").Text);

            // A notice test print fills one page with three notices, starting at row 8.
            var test = PrintRows(form, "8", "13", "printDNTestButton", 1).Single();
            Assert.Equal(1, Ui.Pages(test));
            Assert.Equal(3, Crosses(test));
            Assert.Contains("орги", test);
            form.Close();
            host.Close();
        }

        [Fact]
        public void PrinterChoiceAndPageSetupReachThePrintJob()
        {
            var host = Ui.Host(Ui.Sample);
            var form = OpenPrintWindow(host);
            LinkReceiverName(form);
            // These settings are static, so a change here outlives this form and reaches later
            // tests. The finally block resets the page settings for that reason.
            Ui.Find<ComboBox>(form, "letterPrinterName").SelectedItem = "PDF";
            Ui.Find<ComboBox>(form, "dnPrinterName").SelectedItem = "PDF";
            Assert.Equal("PDF", PrintLetterForm.letterPrinterSetting.PrinterName);
            PrintLetterForm.letterPageSetting.Landscape = true;
            PrintLetterForm.dnPageSetting.Landscape = true;
            try
            {
                PrintRows(form, "7", "7", "printLetterButton", 1);
                PrintRows(form, "7", "7", "printDNButton", 1);
                // The two newest files in $HOME/PDF are the two jobs above. pdfinfo reports "Page
                // size: W x H", and landscape means W > H.
                var sizes = Directory.GetFiles(Path.Combine(System.Environment.GetEnvironmentVariable("HOME"), "PDF")).OrderBy(File.GetLastWriteTime).Reverse().Take(2)
                    .Select(f => Regex.Match(Ui.Run("pdfinfo", "\"" + f + "\""), @"Page size: *(\d+) x (\d+)")).ToList();
                Assert.All(sizes, size => Assert.True(int.Parse(size.Groups[1].Value) > int.Parse(size.Groups[2].Value), "landscape"));
                // The newest file is the notice, the last job printed.
                var text = Ui.Run("pdftotext", "\"" + Directory.GetFiles(Path.Combine(System.Environment.GetEnvironmentVariable("HOME"), "PDF")).OrderBy(File.GetLastWriteTime).Last() + "\" -");
                Assert.Contains("Георгиев", text);
            }
            finally
            {
                PrintLetterForm.letterPageSetting = new PageSettings();
                PrintLetterForm.dnPageSetting = new PageSettings();
            }
            form.Close();
            host.Close();
        }

        [Fact]
        public void SettingsAreWrittenOnCloseAndRestoredOnOpen()
        {
            var host = Ui.Host(Ui.Sample);
            var form = OpenPrintWindow(host);
            var senders = Ui.Find<DataGridView>(form, "sendersGridView");
            senders.Rows.Add("Фирма Прима", "отдел Продажби");
            Ui.Type("A1");
            Ui.Raise(senders, "CellDoubleClick", 2, 0);
            LinkReceiverName(form);
            Ui.Find<CheckBox>(form, "printSeparate").Checked = true;
            senders.Rows.Add("Фирма Б");
            senders.CurrentCell = senders[0, 1];
            form.Close();

            form = OpenPrintWindow(host);
            senders = Ui.Find<DataGridView>(form, "sendersGridView");
            // The window is reopened on the same host, so the values typed before closing must
            // come back.
            Assert.Equal("Фирма Прима", senders["name", 0].Value);
            Assert.Equal("отдел Продажби", senders["name2", 0].Value);
            // The sender address was linked to A1, so it shows A1's text. The stored link reads
            // "1;1".
            Assert.Equal("Булстат ООД", senders["address", 0].Value);
            Assert.Equal("1;1", senders["addressCell", 0].Value);
            Assert.Equal(1, senders.CurrentCell.RowIndex);
            // Receiver row 0 was linked to A7, so its column cell holds 1.
            Assert.Equal(1, Ui.Find<DataGridView>(form, "receiversGridView")[2, 0].Value);
            Assert.True(Ui.Find<CheckBox>(form, "printSeparate").Checked);
            Assert.Equal("PDF", Ui.Find<ComboBox>(form, "letterPrinterName").SelectedItem);
            form.Close();
            host.Close();
        }

        [Fact]
        public void HelpWindowShowsTheHelpText()
        {
            var host = Ui.Host(Ui.Sample);
            Ui.Press(host, "Помощ");
            var help = Ui.Open<HelpForm>();
            // HelpForm shows the RTF help resource, and its text names the quick-print button.
            Assert.Contains("Бърз печат", Ui.Find<RichTextBox>(help).Text);
            help.Close();
            host.Close();
        }

        [Fact]
        public void Code39CheckCharacterIncrementCaptionAndPrintedBarCode()
        {
            var code = new Code39();
            string barcode = "AB12";
            code.CheckSumCalculate(ref barcode);
            // Code 39's modulo-43 check character: A=10, B=11, 1 and 2 add up to 24, 24 mod 43 =
            // 24, and value 24 is the letter O.
            Assert.Equal("AB12O", barcode);
            barcode = "ABCDEF0129X";
            code.IncrementCode(ref barcode);
            // The last digit 9 steps to A, so digits and letters count in one sequence. Only the
            // first ten characters are checked.
            Assert.StartsWith("ABCDEF012A", barcode);
            // Each '#' takes the next character of the value and each space is copied as it
            // stands. The pattern has 2+4+3+3+1 = 13 places for the 13 characters.
            Assert.Equal("PS 0001 000 000 I", code.formatValue("PS0001000000I", "## #### ### ### #"));

            var host = Ui.Host(Ui.Sample);
            var form = OpenPrintWindow(host);
            var receivers = Ui.Find<DataGridView>(form, "receiversGridView");
            Ui.Type("G7");
            Ui.Raise(receivers, "CellClick", 0, 6);
            // The bottom margin is set to 550 here instead of the 450 that OpenPrintWindow sets,
            // and the finally block below restores default settings.
            PrintLetterForm.letterPageSetting.Margins = new Margins(50, 50, 50, 550);
            try
            {
                Assert.Contains("PS 0001 000 000 I", PrintRows(form, "7", "7", "printLetterButton", 1).Single());
            }
            finally
            {
                PrintLetterForm.letterPageSetting = new PageSettings();
            }
            form.Close();
            host.Close();
        }

        static int Crosses(string page)
        {
            // This counts each X that stands alone between spaces or line ends. An X inside a word
            // doesn't count.
            return Regex.Matches(page, @"(?<!\S)X(?!\S)").Count;
        }

        /// <summary>
        /// Opens the print window with page margins that keep the envelope's receiver lines and
        /// the third notice on the paper, as libgdiplus draws text lower than it should be.
        /// </summary>
        internal static PrintLetterForm OpenPrintWindow(Form host)
        {
            // The margins must be set before the window opens, on the static settings that the
            // window uses.
            PrintLetterForm.letterPageSetting.Margins = new Margins(50, 50, 50, 450);
            PrintLetterForm.dnPageSetting.Margins = new Margins(0, 0, 0, 0);
            Ui.Press(host, "Печат");
            return Ui.Open<PrintLetterForm>();
        }

        internal static void LinkReceiverName(Form form)
        {
            // Receiver row 0 is linked to column A, so each printed row takes its receiver name
            // from that row's column A.
            Ui.Type("A7");
            Ui.Raise(Ui.Find<DataGridView>(form, "receiversGridView"), "CellClick", 0, 0);
        }

        internal static System.Collections.Generic.List<string> PrintRows(Form form, string first, string last, string button, int expected)
        {
            Ui.Find<TextBox>(form, "firstRowTextBox").Text = first;
            Ui.Find<TextBox>(form, "lastRowTextBox").Text = last;
            // The caller supplies the expected number of printouts, and the range boxes are filled
            // before the button press reads them.
            return Ui.Printed(expected, () => Ui.Find<Button>(form, button).PerformClick());
        }
    }
}
