/*
 * Lets the user map sender and receiver fields to cells and columns of the active Excel sheet. It
 * then prints, for a chosen row range, one envelope per sheet row or delivery forms three to a
 * page. The constructor fills both grids and the printer choices from an XML file under the user's
 * application data folder, and OnClosing writes the same tables back, so the grid layout must stay
 * in step with the file's table and column order. Each print button first calls
 * PrepareDataToPrint, which builds two parallel lists of MailData from the sheet; the PrintPage
 * handler then removes entries from the front of both lists until they are empty. Envelope and
 * delivery-form printer and page settings live in static fields shared by the combo boxes, the
 * page setup dialogs and the print calls.
 */
using Range = Microsoft.Office.Interop.Excel.Range;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace PrintBarcodeExcel
{
    /// <summary>
    /// Window for the whole print job. The senderColumns map pairs each visible sender grid column
    /// with the hidden column that holds its linked cell as "row;col". A cell painted orange marks
    /// a field taken from the sheet; a white cell marks typed text. receiversList and sendersList
    /// are only filled between PrepareDataToPrint and the end of a print call.
    /// </summary>
    public class PrintLetterForm : Form
    {
        /// <summary>
        /// Речник с колони
        /// </summary>
        Dictionary<string, string> senderColumns = new Dictionary<string, string>
            {
                { "name", "nameCell" },
                { "name2", "name2Cell" },
                { "address", "addressCell" },
                { "region", "regionCell" },
                { "postCode", "postCodeCell" },
                { "city", "cityCell" }
            };
        /// <summary>
        /// Настройки страница за плик
        /// </summary>
        public static PageSettings letterPageSetting = new PageSettings();
        /// <summary>
        /// Настройки принтер за плик
        /// </summary>
        public static PrinterSettings letterPrinterSetting = new PrinterSettings();
        /// <summary>
        /// Настройки страница за ИД
        /// </summary>
        public static PageSettings dnPageSetting = new PageSettings();
        /// <summary>
        /// Настройки принтер за ИД
        /// </summary>
        public static PrinterSettings dnPrinterSetting = new PrinterSettings();
        /// <summary>
        /// Изпращач/Получател
        /// </summary>
        MailData senderData = null;
        /// <summary>
        /// Получател/Изпращач
        /// </summary>
        MailData receiverData = null;
        /// <summary>
        /// Списък с получатели
        /// </summary>
        List<MailData> receiversList = null;
        /// <summary>
        /// Списък с изпращачи
        /// </summary>
        List<MailData> sendersList = null;

        /// <summary>
        /// Builds the seven receiver rows in a fixed order (0 name, 1 name2, 2 address, 3 region, 4
        /// postCode, 5 city, 6 barcode), with no column linked (-1), then restores the saved state.
        /// PrepareDataToPrint and the file restore both address these rows by position, so adding
        /// or reordering a row must be matched in both.
        /// </summary>
        public PrintLetterForm()
        {
            // Първоначалните настройки от дизайнера
            this.InitializeComponent();

            #region Създаване на колоните на всяка таблица във формата
            // Получател
            this.receiversGridView.Rows.Add("Име", -1, -1, string.Empty);
            this.receiversGridView.Rows.Add("Име (допълнение)", -1, -1, string.Empty);
            this.receiversGridView.Rows.Add("Адрес", -1, -1, string.Empty);
            this.receiversGridView.Rows.Add("Област", -1, -1, string.Empty);
            this.receiversGridView.Rows.Add("ПК", -1, -1, string.Empty);
            this.receiversGridView.Rows.Add("Населено място", -1, -1, string.Empty);
            this.receiversGridView.Rows.Add("Баркод", -1, -1, string.Empty);
            // Only clicks on the button column do anything; the handler lets the user pick which
            // sheet column feeds that field.
            this.receiversGridView.CellClick += this.receiversGridView_CellClick;
            #endregion

            #region Взимане на непопълнените данни от XML файла
            // Listing printers is kept apart from reading the file, so a missing or broken
            // settings file still leaves both combo boxes filled.
            try
            {
                // Комбобоксове с принтерите
                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    this.letterPrinterName.Items.Add(printer);
                    this.dnPrinterName.Items.Add(printer);
                }
                // Избор на принтер по подразбиране
                this.letterPrinterName.SelectedItem = GetDefaultPrinter;
                this.dnPrinterName.SelectedItem = GetDefaultPrinter;
            }
            catch
            {
            }
            // Четене на XML файл
            try
            {
                // DataSet.ReadXml infers the tables from the XML written by OnClosing. The senders
                // table may be absent. Any exception in the receivers or Printers section ends the
                // whole block, so later sections keep their defaults.
                using (XmlReader reader = XmlReader.Create(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "BRAVIVO.NET", "PrintBarcodeExcel.xml")))
                {
                    DataSet dataSet = new DataSet();
                    // Четене на файла и записването му в речник
                    dataSet.ReadXml(reader);

                    // Linked fields show the current content of whichever sheet is active when the
                    // form opens.
                    var worksheetExcel = (Worksheet)Globals.ThisAddIn.Application.ActiveSheet;

                    int r, c;
                    #region Взимане на данни от XML таблица senders
                    // Изпращачите
                    DataTable table = dataSet.Tables["senders"];
                    // An absent senders table leaves the grid with only its new-row placeholder.
                    if (table != null)
                    {
                        for (int i = 0; i < table.Rows.Count; i++)
                        {
                            // Grid rows are matched to table rows by position i.
                            this.sendersGridView.Rows.Add();
                            // в DataGridView
                            foreach (string column in this.senderColumns.Keys)
                            {
                                try
                                {
                                    // A missing link jumps to the catch, where the field is
                                    // restored as typed text. This covers DBNull, which 'as
                                    // string' turns into null, and the empty string.
                                    if (string.IsNullOrEmpty(table.Rows[i][this.senderColumns[column]] as string))
                                    {
                                        throw new Exception();
                                    }
                                    // The link is stored as "row;column"; for example, "3;2" is
                                    // row 3, column 2.
                                    string[] xy = table.Rows[i][this.senderColumns[column]].ToString().Split(';');
                                    if (!int.TryParse(xy[0], out r))
                                        r = -1;
                                    if (!int.TryParse(xy[1], out c))
                                        c = -1;
                                    // Only positive coordinates count as a link. A 0, an
                                    // unparsable part, or a link without ';' (which throws on
                                    // xy[1]) all fall back to typed text.
                                    if (r > 0 && c > 0)
                                    {
                                        // The orange back colour is the marker that
                                        // PrepareDataToPrint and CellEndEdit test to tell linked
                                        // fields from typed ones.
                                        this.sendersGridView[column, i].Style.BackColor = Color.Orange;
                                        this.sendersGridView[column, i].Style.SelectionBackColor = Color.LightBlue;
                                        this.sendersGridView[column, i].Value = ((Range)worksheetExcel.Cells[r, c]).Value2;
                                        // The link text is copied into the hidden column so the
                                        // next save keeps it.
                                        this.sendersGridView[this.senderColumns[column], i].Value = table.Rows[i][this.senderColumns[column]];
                                    }
                                    else
                                        throw new Exception();
                                }
                                catch
                                {
                                    // On the fallback path the field is marked as typed, and the
                                    // saved text and saved link are copied back separately. A
                                    // column missing from the table only skips its own copy.
                                    this.sendersGridView[column, i].Style.BackColor = Color.White;
                                    this.sendersGridView[column, i].Style.SelectionBackColor = Color.DodgerBlue;
                                    try
                                    {
                                        this.sendersGridView[column, i].Value = table.Rows[i][column];
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        this.sendersGridView[this.senderColumns[column], i].Value = table.Rows[i][this.senderColumns[column]];
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region Взимане на данни от XML таблица receivers
                    // Получателите
                    table = dataSet.Tables["receivers"];
                    // Receiver rows are restored by position: table row i fills grid row i, with
                    // the saved row in column 1 and the saved column in column 2. The values come
                    // back as text because the saved table has string columns, hence the parsing.
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        if (!int.TryParse(table.Rows[i][1].ToString(), out r))
                            r = -1;
                        if (!int.TryParse(table.Rows[i][2].ToString(), out c))
                            c = -1;
                        this.receiversGridView[1, i].Value = r;
                        this.receiversGridView[2, i].Value = c;
                        // в DataGridView
                        if (r > 0 && c > 0)
                        {
                            // Only this preview uses the saved row; printing takes just the column
                            // and reads it from each printed row.
                            this.receiversGridView[3, i].Value = ((Range)worksheetExcel.Cells[r, c]).Value2;
                        }
                    }
                    // Изпращача за ПСД
                    if ((table.Columns.Count < 5) || !int.TryParse(table.Rows[0][4].ToString(), out r))
                        r = -1;
                    // Column 4 of the first receivers row holds the index of the sender row that
                    // was current at the last close. A value of -1, or a missing column, selects
                    // nothing.
                    if (r > -1)
                    {
                        this.sendersGridView.ClearSelection();
                        this.sendersGridView.Rows[r].Cells[0].Selected = true;
                        this.sendersGridView.Rows[r].Selected = true;
                        // Printing and the next save read the current cell's row. The grid makes
                        // its first cell current when it is shown, so the row is set once loaded.
                        this.Load += (sender, e) => this.sendersGridView.CurrentCell = this.sendersGridView.Rows[r].Cells[0];
                    }
                    #endregion

                    #region Взимане на данни от XML таблица Printers
                    // Настройки принтер
                    table = dataSet.Tables["Printers"];
                    // Плик
                    letterPrinterSetting.PrinterName = table.Rows[0][0].ToString();
                    // Printers row 0 holds the envelope settings in the order OnClosing writes
                    // them: name, landscape, the top, left, bottom and right margins, then the
                    // three envelope check boxes.
                    letterPageSetting.Landscape = Convert.ToBoolean(table.Rows[0][1]);
                    letterPageSetting.Margins.Top = Convert.ToInt32(table.Rows[0][2]);
                    letterPageSetting.Margins.Left = Convert.ToInt32(table.Rows[0][3]);
                    letterPageSetting.Margins.Bottom = Convert.ToInt32(table.Rows[0][4]);
                    letterPageSetting.Margins.Right = Convert.ToInt32(table.Rows[0][5]);
                    this.printSenderInfo.Checked = Convert.ToBoolean(table.Rows[0][6]);
                    this.printReceiverInfo.Checked = Convert.ToBoolean(table.Rows[0][7]);
                    this.printSeparate.Checked = Convert.ToBoolean(table.Rows[0][8]);
                    // ИД
                    dnPrinterSetting.PrinterName = table.Rows[1][0].ToString();
                    // Row 1 holds the delivery-form settings; its three check-box columns are not
                    // read back.
                    dnPageSetting.Landscape = Convert.ToBoolean(table.Rows[1][1]);
                    dnPageSetting.Margins.Top = Convert.ToInt32(table.Rows[1][2]);
                    dnPageSetting.Margins.Left = Convert.ToInt32(table.Rows[1][3]);
                    dnPageSetting.Margins.Bottom = Convert.ToInt32(table.Rows[1][4]);
                    dnPageSetting.Margins.Right = Convert.ToInt32(table.Rows[1][5]);
                    #endregion
                }
            }
            catch (Exception)
            {
            }
            // Избор на принтер по подразбиране
            this.letterPrinterName.SelectedItem = letterPrinterSetting.PrinterName;
            // Shows the saved printer names. If the file could not be read, these are the default
            // names set above.
            this.dnPrinterName.SelectedItem = dnPrinterSetting.PrinterName;
            #endregion
        }
        /// <summary>
        /// Принтер по подразбиране
        /// </summary>
        public static string GetDefaultPrinter
        {
            // Assigns each installed printer's name in turn to one PrinterSettings and returns the
            // first whose IsDefaultPrinter is true. It returns the empty string when none is the
            // default.
            get
            {
                PrinterSettings settings = new PrinterSettings();
                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    settings.PrinterName = printer;
                    if (settings.IsDefaultPrinter)
                        return printer;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// При клик на бутон от таблицата
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void receiversGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header clicks (RowIndex -1) and clicks outside the button column.
            if ((e.RowIndex < 0) || (e.ColumnIndex != this.receiversGridView.Columns[0].Index))
                return;

            // Скрива се формата
            this.Hide();
            // The form hides while Excel's InputBox is open so the sheet can be clicked. With type
            // 8 the box returns a Range; cancelling returns false, which makes the cast throw and
            // resets the row to unlinked in the catch.
            try
            {
                // Взимат се координатите
                var xy = ((Range)Globals.ThisAddIn.Application.InputBox(string.Format("Изберете {0} на получател",
                    this.receiversGridView[0, e.RowIndex].Value), "Избор данни за получател", Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, 8)
                  );
                // Only the top-left cell of the picked range is used: its row feeds the preview,
                // and its column is what printing reads.
                this.receiversGridView[1, e.RowIndex].Value = xy.Row;
                this.receiversGridView[2, e.RowIndex].Value = xy.Column;
                var worksheetExcel = (Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
                this.receiversGridView[3, e.RowIndex].Value = ((Range)worksheetExcel.Cells[xy.Row, xy.Column]).Value2;
            }
            catch
            {
                // стойностите по подразбиране
                this.receiversGridView[1, e.RowIndex].Value = -1;
                this.receiversGridView[2, e.RowIndex].Value = -1;
                this.receiversGridView[3, e.RowIndex].Value = string.Empty;
            }
            // Показване на формата
            this.Show();
        }

        /// <summary>
        /// Затваряне на формата
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // Rebuilds all three tables from the current state and overwrites the settings file.
            // Any failure is swallowed so the form still closes.
            try
            {
                // Записване на данните
                var dataSet = new DataSet();
                // Изпращачите
                var table = GetDataTableFromDGV(this.sendersGridView, true);
                // Passing true to GetDataTableFromDGV drops the sender grid's new-row placeholder
                // from the saved table.
                table.TableName = "senders";
                dataSet.Tables.Add(table);
                // The current sender index is written into the receivers grid before that grid
                // becomes a table, so it is saved as column 4 of receivers row 0, where the
                // constructor reads it. More than one row means at least one real sender besides
                // the placeholder.
                if (this.sendersGridView.Rows.Count > 1)
                    this.receiversGridView[4, 0].Value = this.sendersGridView.CurrentCell.RowIndex;
                // Получателите
                table = GetDataTableFromDGV(this.receiversGridView, false);
                table.TableName = "receivers";
                dataSet.Tables.Add(table);
                // Настройки принтер
                table = new DataTable();
                // The column order here must match the indexes the constructor reads: 0 name, 1
                // landscape, 2 to 5 the margins top, left, bottom, right, and 6 to 8 the envelope
                // check boxes.
                table.TableName = "Printers";
                table.Columns.Add("name", typeof(string));
                table.Columns.Add("landscape", typeof(bool));
                table.Columns.Add("top", typeof(int));
                table.Columns.Add("left", typeof(int));
                table.Columns.Add("bottom", typeof(int));
                table.Columns.Add("right", typeof(int));
                table.Columns.Add("senderInfo", typeof(bool));
                table.Columns.Add("receiverInfo", typeof(bool));
                table.Columns.Add("separate", typeof(bool));
                // Row 0 holds the envelope printer and page settings.
                table.Rows.Add(new object[] 
                { 
                    letterPrinterSetting.PrinterName, 
                    letterPageSetting.Landscape, 
                    letterPageSetting.Margins.Top, 
                    letterPageSetting.Margins.Left,
                    letterPageSetting.Margins.Bottom, 
                    letterPageSetting.Margins.Right,
                    this.printSenderInfo.Checked, 
                    this.printReceiverInfo.Checked, 
                    this.printSeparate.Checked 
                });
                // Row 1 holds the delivery-form printer and page settings; the check-box columns
                // get false only to complete the row.
                table.Rows.Add(new object[] 
                { 
                    dnPrinterSetting.PrinterName, 
                    dnPageSetting.Landscape, 
                    dnPageSetting.Margins.Top, 
                    dnPageSetting.Margins.Left,
                    dnPageSetting.Margins.Bottom, 
                    dnPageSetting.Margins.Right,
                    false,
                    false,
                    false
                });
                dataSet.Tables.Add(table);
                Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BRAVIVO.NET"));
                // Записване във файл
                dataSet.WriteXml(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "BRAVIVO.NET", "PrintBarcodeExcel.xml"));
            }
            catch (Exception)
            {

            }
            base.OnClosing(e);
        }

        /// <summary>
        /// Преобразуване на DataGridView в DataTable
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="hasNewRow"></param>
        /// <returns></returns>
        private DataTable GetDataTableFromDGV(DataGridView dgv, bool hasNewRow)
        {
            // Copies a grid into a DataTable with one column per grid column, named by the
            // column's Name so the constructor can look fields up by name. Columns added by name
            // alone are string columns, so numbers are stored as text.
            var dt = new DataTable();
            foreach (DataGridViewColumn column in dgv.Columns)
            {
                dt.Columns.Add(column.Name);
            }

            object[] cellValues = new object[dgv.Columns.Count];
            int rowsCount = dgv.Rows.Count;
            // With hasNewRow the last grid row, the empty row for adding entries, is skipped. For
            // example, 3 sender rows plus that row give Rows.Count 4 and 3 saved rows.
            if (hasNewRow)
                rowsCount--;
            for (int i = 0; i < rowsCount; i++)
            {
                for (int j = 0; j < cellValues.Length; j++)
                {
                    cellValues[j] = dgv[j, i].Value;
                }
                // Rows.Add copies the values into the new row, so one buffer serves every row.
                dt.Rows.Add(cellValues);
            }
            return dt;
        }

        /// <summary>
        /// Избор на област за печат
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void choiceRangeButton_Click(object sender, EventArgs e)
        {
            // Скрива се формата
            this.Hide();
            // Fills the first and last row boxes from a range picked on the sheet. For example,
            // picking A5:C9 gives Row 5 and Rows.Count 5, so the boxes get 5 and 5 + 5 - 1 = 9.
            // Cancelling throws in the cast and leaves both boxes unchanged.
            try
            {
                // Взимат се координатите
                var xy = ((Range)Globals.ThisAddIn.Application.InputBox("Изберете област", "Списък с редове за печат",
                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, 8));
                int rowFirst = xy.Row;
                int rowLast = rowFirst + xy.Rows.Count - 1;
                this.firstRowTextBox.Text = rowFirst.ToString();
                this.lastRowTextBox.Text = rowLast.ToString();
            }
            catch
            {
            }
            // Показване на формата
            this.Show();
        }

        /// <summary>
        /// Диалогов прозорец за настройки на плик
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void letterPrinterSetupButton_Click(object sender, EventArgs e)
        {
            // Opens the page setup dialog on the current envelope margins and orientation, and
            // copies them back only on OK. Paper choice is switched off, and the printer name
            // comes from the combo box, not from this dialog.
            var dialog = new PageSetupDialog()
            {
                EnableMetric = true,
                ShowNetwork = true,
                PrinterSettings = new PrinterSettings(),
                PageSettings = new PageSettings()
            };
            dialog.PrinterSettings.PrinterName = letterPrinterSetting.PrinterName;
            dialog.AllowPaper = false;
            dialog.PageSettings.Margins = letterPageSetting.Margins;
            dialog.PageSettings.Landscape = letterPageSetting.Landscape;

            DialogResult result = dialog.ShowDialog(); // Показва се диалоговия прозорец

            if (result == DialogResult.OK)
            {
                letterPageSetting.Margins = dialog.PageSettings.Margins;
                letterPageSetting.Landscape = dialog.PageSettings.Landscape;
            }
        }

        /// <summary>
        /// Диалогов прозорец за настройки на ИД
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dnPrinterSetupButton_Click(object sender, EventArgs e)
        {
            // Works the same way as the envelope setup, for the delivery-form settings.
            var dialog = new PageSetupDialog()
            {
                EnableMetric = true,
                ShowNetwork = true,
                PrinterSettings = new PrinterSettings(),
                PageSettings = new PageSettings()
            };
            dialog.PrinterSettings.PrinterName = dnPrinterSetting.PrinterName;
            dialog.AllowPaper = false;
            dialog.PageSettings.Margins = dnPageSetting.Margins;
            dialog.PageSettings.Landscape = dnPageSetting.Landscape;

            DialogResult result = dialog.ShowDialog(); // Показва се диалоговия прозорец

            if (result == DialogResult.OK)
            {
                dnPageSetting.Margins = dialog.PageSettings.Margins;
                dnPageSetting.Landscape = dialog.PageSettings.Landscape;
            }
        }

        /// <summary>
        /// Избор на принтер за плик
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void letterPrinterName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the static envelope printer name in step with the combo box, which is where
            // the user changes the printer.
            letterPrinterSetting.PrinterName = this.letterPrinterName.SelectedItem.ToString();
        }

        /// <summary>
        /// Избор на принтер за ИД
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dnPrinterName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the static delivery-form printer name in step with its combo box.
            dnPrinterSetting.PrinterName = this.dnPrinterName.SelectedItem.ToString();
        }

        /// <summary>
        /// Стартиране на печата на плик
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printLetters(object sender, EventArgs e)
        {
            // Collects one sender and receiver pair per printed record; it returns false only when
            // the row boxes fail validation.
            if (!this.PrepareDataToPrint(sender))
                return;
            // The job uses the shared envelope settings and prints single-sided.
            var printDocument = new PrintDocument();
            printDocument.PrinterSettings.PrinterName = letterPrinterSetting.PrinterName;
            printDocument.PrinterSettings.Duplex = Duplex.Simplex;
            printDocument.DefaultPageSettings.Margins = letterPageSetting.Margins;
            printDocument.DefaultPageSettings.Landscape = letterPageSetting.Landscape;
            // Each PrintPage call consumes the front of the lists. Print returns after the whole
            // job has been rendered, so the lists can be cleared below.
            printDocument.PrintPage += PrintLetter_PrintPage;
            printDocument.Print();

            receiversList.Clear();
            sendersList.Clear();
            receiversList = null;
            sendersList = null;
            this.senderData = null;
            this.receiverData = null;

            // Test prints leave the row boxes untouched so the real run can follow.
            if (sender.Equals(this.printLetterTestButton))
                return;
            // In one-at-a-time mode, PrepareDataToPrint has already moved the first row on, so the
            // boxes are kept. Otherwise the whole range is done and both boxes are cleared.
            if (!this.printSeparate.Checked)
            {
                this.firstRowTextBox.Text = string.Empty;
                this.lastRowTextBox.Text = string.Empty;
            }
        }
        /// <summary>
        /// Печат на плик
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintLetter_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Prints one envelope per page from the front of both lists. The lists have equal
            // length, so removing index 0 from each keeps sender and receiver paired. More pages
            // are requested while receivers remain.
            if (receiversList.Count > 0)
            {
                Letter.Print(e, sendersList[0], receiversList[0], this.printSenderInfo.Checked, this.printReceiverInfo.Checked);
                sendersList.RemoveAt(0);
                receiversList.RemoveAt(0);
            }
            if (receiversList.Count > 0)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }
        /// <summary>
        /// Взимане на данните от Excel
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private string getExcelValue(string cell, int row = -1)
        {
            // Reads a sheet cell from a link of the form "row;column". A given row replaces the
            // link's row, so a linked sender field follows the record being printed: link "3;2"
            // with row 10 reads row 10, column 2. Without a row, "3;2" reads row 3, column 2.
            try
            {
                int col;
                string[] xy = cell.Split(';');
                if (row < 0)
                    if (!int.TryParse(xy[0], out row))
                        row = -1;
                if (!int.TryParse(xy[1], out col))
                    col = -1;
                if (row > 0 && col > 0)
                {
                    var worksheetExcel = (Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
                    return ((Range)worksheetExcel.Cells[row, col]).Value2.ToString();
                }
                // Non-positive coordinates, an unparsable part, a link without ';', or an empty
                // cell (Value2 null on ToString) all end with the empty string.
                throw new Exception();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Проверка на данните за печат
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        private bool PrepareDataToPrint(object sender)
        {
            #region Проверка на областта за печат
            // Validates the row boxes, narrows the range for test and one-at-a-time prints, then
            // reads one sender and one receiver per sheet row into the shared lists.
            int r = -1;
            int rLast = -1;
            if (!int.TryParse(this.firstRowTextBox.Text, out r))
            {
                PrintBarcodeExcel.TopMostMessageBox.Show("Въведете ред, от който за започне печата", "Грешка", System.Windows.Forms.MessageBoxIcon.Error);
                this.firstRowTextBox.Focus();
                return false;
            }
            else if (!int.TryParse(this.lastRowTextBox.Text, out rLast))
            {
                PrintBarcodeExcel.TopMostMessageBox.Show("Въведете ред, на който за завърши печата", "Грешка", System.Windows.Forms.MessageBoxIcon.Error);
                this.lastRowTextBox.Focus();
                return false;
            }
            else if (r > rLast)
            {
                // Equal first and last rows are allowed and print a single record.
                PrintBarcodeExcel.TopMostMessageBox.Show("Последният ред трябва да е по-голям от първия", "Грешка", System.Windows.Forms.MessageBoxIcon.Error);
                this.lastRowTextBox.Focus();
                return false;
            }
            #endregion

            #region Разпределение на областта за печат
            // Test buttons print only the first row.
            if (sender.Equals(this.printLetterTestButton) || sender.Equals(this.printDNTestButton))
                rLast = r;
            #endregion

            #region Разпределение на печата
            // One-at-a-time envelope printing prints only the first row and moves the first-row
            // box on for the next press. For example, rows 5 to 8 print row 5 and leave 6 to 8,
            // while rows 8 to 8 print row 8 and clear both boxes. The delivery-form buttons never
            // take this path, so they print the whole range.
            if (sender.Equals(this.printLetterButton) && this.printSeparate.Checked)
            {
                if (r < rLast)
                    this.firstRowTextBox.Text = (r + 1).ToString();
                if (r + 1 > rLast)
                {
                    this.firstRowTextBox.Text = string.Empty;
                    this.lastRowTextBox.Text = string.Empty;
                }
                rLast = r;
            }
            #endregion

            #region Взимане на данните за печат от Excel
            var worksheetExcel = (Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
            receiversList = new List<MailData>();
            sendersList = new List<MailData>();
            // Rows r to rLast are inclusive. An exception in one row skips that row entirely, so
            // the two lists stay the same length.
            for (int i = r; i <= rLast; i++)
            {
                receiverData = new MailData();
                senderData = new MailData();
                try
                {
                    #region Изпращача
                    // If only the placeholder row is present, no sender was entered and every
                    // sender field is empty.
                    if (this.sendersGridView.Rows.Count == 1)
                    {
                        senderData = new MailData(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
                    }
                    else
                    {
                        // The sender comes from the row of the grid's current cell, the same row
                        // the close handler saves.
                        int j = this.sendersGridView.CurrentCell.RowIndex;
                        senderData = new MailData();
                        // For each field, an orange cell reads its linked column from sheet row i,
                        // and a white cell prints its typed text. A null cell leaves that MailData
                        // field unassigned here.
                        if (this.sendersGridView["name", j].Value != null)
                            if (this.sendersGridView["name", j].Style.BackColor == Color.Orange)
                                senderData.name = getExcelValue(this.sendersGridView["nameCell", j].Value.ToString(), i);
                            else
                                senderData.name = this.sendersGridView["name", j].Value.ToString();
                        if (this.sendersGridView["name2", j].Value != null)
                            if (this.sendersGridView["name2", j].Style.BackColor == Color.Orange)
                                senderData.name2 = getExcelValue(this.sendersGridView["name2Cell", j].Value.ToString(), i);
                            else
                                senderData.name2 = this.sendersGridView["name2", j].Value.ToString();
                        if (this.sendersGridView["address", j].Value != null)
                            if (this.sendersGridView["address", j].Style.BackColor == Color.Orange)
                                senderData.address = getExcelValue(this.sendersGridView["addressCell", j].Value.ToString(), i);
                            else
                                senderData.address = this.sendersGridView["address", j].Value.ToString();
                        if (this.sendersGridView["region", j].Value != null)
                            if (this.sendersGridView["region", j].Style.BackColor == Color.Orange)
                                senderData.region = getExcelValue(this.sendersGridView["regionCell", j].Value.ToString(), i);
                            else
                                senderData.region = this.sendersGridView["region", j].Value.ToString();
                        if (this.sendersGridView["postCode", j].Value != null)
                            if (this.sendersGridView["postCode", j].Style.BackColor == Color.Orange)
                                senderData.postCode = getExcelValue(this.sendersGridView["postCodeCell", j].Value.ToString(), i);
                            else
                                senderData.postCode = this.sendersGridView["postCode", j].Value.ToString();
                        if (this.sendersGridView["city", j].Value != null)
                            if (this.sendersGridView["city", j].Style.BackColor == Color.Orange)
                                senderData.city = getExcelValue(this.sendersGridView["cityCell", j].Value.ToString(), i);
                            else
                                senderData.city = this.sendersGridView["city", j].Value.ToString();
                    }
                    #endregion
                    #region Получателят
                    // име
                    try
                    {
                        // Row k of the receiver grid gives the sheet column for field k; the saved
                        // row is ignored and the value comes from row i. An unlinked field (-1) is
                        // skipped, while an empty cell or a non-int value throws and sets the
                        // field to the empty string.
                        int jExcel = (int)this.receiversGridView[2, 0].Value;
                        if (jExcel > 0)
                            receiverData.name = ((Range)worksheetExcel.Cells[i, jExcel]).Value2.ToString();
                    }
                    catch
                    {
                        receiverData.name = string.Empty;
                    }
                    // Име (допълнение)
                    try
                    {
                        int jExcel = (int)this.receiversGridView[2, 1].Value;
                        if (jExcel > 0)
                            receiverData.name2 = ((Range)worksheetExcel.Cells[i, jExcel]).Value2.ToString();
                    }
                    catch
                    {
                        receiverData.name2 = string.Empty;
                    }
                    // Адрес 
                    try
                    {
                        int jExcel = (int)this.receiversGridView[2, 2].Value;
                        if (jExcel > 0)
                            receiverData.address = ((Range)worksheetExcel.Cells[i, jExcel]).Value2.ToString();
                    }
                    catch
                    {
                        receiverData.address = string.Empty;
                    }
                    // Област
                    try
                    {
                        int jExcel = (int)this.receiversGridView[2, 3].Value;
                        if (jExcel > 0)
                            receiverData.region = ((Range)worksheetExcel.Cells[i, jExcel]).Value2.ToString();
                    }
                    catch
                    {
                        receiverData.region = string.Empty;
                    }
                    // ПК
                    try
                    {
                        int jExcel = (int)this.receiversGridView[2, 4].Value;
                        if (jExcel > 0)
                            receiverData.postCode = ((Range)worksheetExcel.Cells[i, jExcel]).Value2.ToString();
                    }
                    catch
                    {
                        receiverData.postCode = string.Empty;
                    }
                    // Нас. място
                    try
                    {
                        int jExcel = (int)this.receiversGridView[2, 5].Value;
                        if (jExcel > 0)
                            receiverData.city = ((Range)worksheetExcel.Cells[i, jExcel]).Value2.ToString();
                    }
                    catch
                    {
                        receiverData.city = string.Empty;
                    }
                    // Код
                    try
                    {
                        int jExcel = (int)this.receiversGridView[2, 6].Value;
                        if (jExcel > 0)
                            receiverData.barcode = ((Range)worksheetExcel.Cells[i, jExcel]).Value2.ToString();
                    }
                    catch
                    {
                        receiverData.barcode = string.Empty;
                    }
                    #endregion
                    // Sender and receiver are added together so the two lists keep the same
                    // length.
                    receiversList.Add(receiverData);
                    sendersList.Add(senderData);
                    // The delivery-form test adds the same record twice more, giving the three
                    // copies that fill one page.
                    if (sender.Equals(this.printDNTestButton))
                    {
                        sendersList.Add(senderData);
                        sendersList.Add(senderData);
                        receiversList.Add(receiverData);
                        receiversList.Add(receiverData);
                    }
                }
                catch (Exception)
                {
                }
            }
            #endregion
            // Returns true once the boxes are valid, whether or not any row produced data.
            return true;
        }
        /// <summary>
        /// Печат на ИД
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printDN(object sender, EventArgs e)
        {
            // Follows the same flow as printLetters with the delivery-form settings. One-at-a-time
            // mode does not apply here, so a real run always clears the row boxes.
            if (!this.PrepareDataToPrint(sender))
                return;
            var printDocument = new PrintDocument();
            printDocument.PrinterSettings.PrinterName = dnPrinterSetting.PrinterName;
            printDocument.PrinterSettings.Duplex = Duplex.Simplex;
            printDocument.DefaultPageSettings.Margins = dnPageSetting.Margins;
            printDocument.DefaultPageSettings.Landscape = dnPageSetting.Landscape;
            printDocument.PrintPage += PrintDN_PrintPage;
            printDocument.Print();

            receiversList.Clear();
            sendersList.Clear();
            receiversList = null;
            sendersList = null;
            this.senderData = null;
            this.receiverData = null;

            if (sender.Equals(this.printDNTestButton))
                return;
            this.firstRowTextBox.Text = string.Empty;
            this.lastRowTextBox.Text = string.Empty;
        }
        /// <summary>
        /// Печат на ИД
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintDN_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Places up to three forms per page at positions 0, 1 and 2, each taken from the front
            // of the lists. For example, seven records print as pages of 3, 3 and 1.
            if (receiversList.Count > 0)
            {
                DeliveryNotification.Print(e, 0, 0, sendersList[0], receiversList[0]);
                sendersList.RemoveAt(0);
                receiversList.RemoveAt(0);
            }
            if (receiversList.Count > 0)
            {
                DeliveryNotification.Print(e, 1, 0, sendersList[0], receiversList[0]);
                sendersList.RemoveAt(0);
                receiversList.RemoveAt(0);
            }
            if (receiversList.Count > 0)
            {
                DeliveryNotification.Print(e, 2, 0, sendersList[0], receiversList[0]);
                sendersList.RemoveAt(0);
                receiversList.RemoveAt(0);
            }

            // More pages are requested only while receivers remain after the three slots are used.
            if (receiversList.Count > 0)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }
        /// <summary>
        /// Избор на данни за изпращач
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sendersGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Lets the user link the double-clicked sender field to a sheet cell. The hidden link
            // column is found by adding 6, which relies on the six visible fields and their six
            // link columns being in the same order. Header cells (index -1) link nothing.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            // Скрива се формата
            this.Hide();
            try
            {
                // Взимат се координатите
                var xy = ((Range)Globals.ThisAddIn.Application.InputBox(
                    "Изберете " + this.sendersGridView.Columns[e.ColumnIndex].HeaderText + " на подател",
                    "Избор данни за подател", Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, 8)
                  );
                var worksheetExcel = (Worksheet)Globals.ThisAddIn.Application.ActiveSheet;
                this.sendersGridView[e.ColumnIndex, e.RowIndex].Value = ((Range)worksheetExcel.Cells[xy.Row, xy.Column]).Value2;
                // Saves the link as "row;column" of the top-left picked cell, the format
                // getExcelValue parses.
                this.sendersGridView[e.ColumnIndex + 6, e.RowIndex].Value = string.Format("{0};{1}", xy.Row, xy.Column);
                this.sendersGridView[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.Orange;
                this.sendersGridView[e.ColumnIndex, e.RowIndex].Style.SelectionBackColor = Color.LightBlue;
            }
            catch (Exception)
            {
                // Cancelling unlinks the field and clears its text.
                this.sendersGridView[e.ColumnIndex, e.RowIndex].Value = string.Empty;
                this.sendersGridView[e.ColumnIndex + 6, e.RowIndex].Value = string.Empty;
                this.sendersGridView[e.ColumnIndex, e.RowIndex].Style.BackColor = Color.White;
                this.sendersGridView[e.ColumnIndex, e.RowIndex].Style.SelectionBackColor = Color.DodgerBlue;
            }
            // Показване на формата
            this.Show();
            // Ends any edit the double click opened; for an orange cell, CellEndEdit then re-reads
            // the linked value.
            this.sendersGridView.EndEdit();
        }
        /// <summary>
        /// При промяна на клетка на изпращач
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sendersGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Text typed into a linked cell is replaced by the sheet value at the link's own row.
            // A field is unlinked only by cancelling the cell picker on a double click.
            if (this.sendersGridView[e.ColumnIndex, e.RowIndex].Style.BackColor == Color.Orange)
                this.sendersGridView[e.ColumnIndex, e.RowIndex].Value = getExcelValue(this.sendersGridView[e.ColumnIndex + 6, e.RowIndex].Value.ToString());
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.sendersGridView = new System.Windows.Forms.DataGridView();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.region = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.postCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.city = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameCell = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.name2Cell = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressCell = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regionCell = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.postCodeCell = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cityCell = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.label3 = new System.Windows.Forms.Label();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.receiversGridView = new System.Windows.Forms.DataGridView();
            this.buttonColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.row = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectedSender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.choiceRangeButton = new System.Windows.Forms.Button();
            this.lastRowTextBox = new System.Windows.Forms.TextBox();
            this.firstRowTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.printReceiverInfo = new System.Windows.Forms.CheckBox();
            this.printLetterTestButton = new System.Windows.Forms.Button();
            this.letterPrinterSetupButton = new System.Windows.Forms.Button();
            this.printLetterButton = new System.Windows.Forms.Button();
            this.printSeparate = new System.Windows.Forms.CheckBox();
            this.letterPrinterName = new System.Windows.Forms.ComboBox();
            this.printSenderInfo = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.printDNTestButton = new System.Windows.Forms.Button();
            this.dnPrinterSetupButton = new System.Windows.Forms.Button();
            this.dnPrinterName = new System.Windows.Forms.ComboBox();
            this.printDNButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sendersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.receiversGridView)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(694, 386);
            this.splitContainer1.SplitterDistance = 115;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.sendersGridView);
            this.splitContainer3.Size = new System.Drawing.Size(694, 115);
            this.splitContainer3.SplitterDistance = 25;
            this.splitContainer3.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(16, 91);
            this.label1.TabIndex = 0;
            this.label1.Text = "П\nО\nД\nА\nТ\nЕ\nЛ";
            // 
            // sendersGridView
            // 
            this.sendersGridView.AllowUserToResizeColumns = false;
            this.sendersGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sendersGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.sendersGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sendersGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.name,
            this.name2,
            this.address,
            this.region,
            this.postCode,
            this.city,
            this.nameCell,
            this.name2Cell,
            this.addressCell,
            this.regionCell,
            this.postCodeCell,
            this.cityCell});
            this.sendersGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sendersGridView.Location = new System.Drawing.Point(0, 0);
            this.sendersGridView.MultiSelect = false;
            this.sendersGridView.Name = "sendersGridView";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.sendersGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.sendersGridView.Size = new System.Drawing.Size(665, 115);
            this.sendersGridView.TabIndex = 1;
            this.sendersGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.sendersGridView_CellDoubleClick);
            this.sendersGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.sendersGridView_CellEndEdit);
            // 
            // name
            // 
            this.name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.name.DataPropertyName = "name";
            this.name.HeaderText = "Име";
            this.name.MaxInputLength = 50;
            this.name.Name = "name";
            this.name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.name.Width = 35;
            // 
            // name2
            // 
            this.name2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.name2.DataPropertyName = "name2";
            this.name2.HeaderText = "Име (допълнение)";
            this.name2.MaxInputLength = 50;
            this.name2.Name = "name2";
            this.name2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.name2.Width = 95;
            // 
            // address
            // 
            this.address.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.address.DataPropertyName = "address";
            this.address.HeaderText = "Адрес";
            this.address.MaxInputLength = 50;
            this.address.Name = "address";
            this.address.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.address.Width = 44;
            // 
            // region
            // 
            this.region.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.region.DataPropertyName = "region";
            this.region.HeaderText = "Област";
            this.region.MaxInputLength = 50;
            this.region.Name = "region";
            this.region.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.region.Width = 50;
            // 
            // postCode
            // 
            this.postCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.postCode.DataPropertyName = "postCode";
            this.postCode.HeaderText = "ПК";
            this.postCode.MaxInputLength = 4;
            this.postCode.Name = "postCode";
            this.postCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.postCode.Width = 28;
            // 
            // city
            // 
            this.city.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.city.DataPropertyName = "city";
            this.city.HeaderText = "Населено място";
            this.city.MaxInputLength = 50;
            this.city.Name = "city";
            this.city.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.city.Width = 87;
            // 
            // nameCell
            // 
            this.nameCell.DataPropertyName = "nameCell";
            this.nameCell.HeaderText = "name";
            this.nameCell.Name = "nameCell";
            this.nameCell.Visible = false;
            // 
            // name2Cell
            // 
            this.name2Cell.DataPropertyName = "name2Cell";
            this.name2Cell.HeaderText = "name2";
            this.name2Cell.Name = "name2Cell";
            this.name2Cell.Visible = false;
            // 
            // addressCell
            // 
            this.addressCell.DataPropertyName = "addressCell";
            this.addressCell.HeaderText = "address";
            this.addressCell.Name = "addressCell";
            this.addressCell.Visible = false;
            // 
            // regionCell
            // 
            this.regionCell.DataPropertyName = "regionCell";
            this.regionCell.HeaderText = "region";
            this.regionCell.Name = "regionCell";
            this.regionCell.Visible = false;
            // 
            // postCodeCell
            // 
            this.postCodeCell.DataPropertyName = "postCodeCell";
            this.postCodeCell.HeaderText = "postCode";
            this.postCodeCell.Name = "postCodeCell";
            this.postCodeCell.Visible = false;
            // 
            // cityCell
            // 
            this.cityCell.DataPropertyName = "cityCell";
            this.cityCell.HeaderText = "city";
            this.cityCell.Name = "cityCell";
            this.cityCell.Visible = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer4);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer2.Size = new System.Drawing.Size(694, 267);
            this.splitContainer2.SplitterDistance = 159;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.label3);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer4.Size = new System.Drawing.Size(694, 159);
            this.splitContainer4.SplitterDistance = 25;
            this.splitContainer4.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 117);
            this.label3.TabIndex = 1;
            this.label3.Text = "П\nО\nЛ\nУ\nЧ\nА\nТ\nЕ\nЛ";
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.receiversGridView);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer5.Size = new System.Drawing.Size(665, 159);
            this.splitContainer5.SplitterDistance = 460;
            this.splitContainer5.TabIndex = 1;
            // 
            // receiversGridView
            // 
            this.receiversGridView.AllowUserToAddRows = false;
            this.receiversGridView.AllowUserToDeleteRows = false;
            this.receiversGridView.AllowUserToResizeColumns = false;
            this.receiversGridView.AllowUserToResizeRows = false;
            this.receiversGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.receiversGridView.ColumnHeadersVisible = false;
            this.receiversGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.buttonColumn,
            this.row,
            this.col,
            this.textValue,
            this.selectedSender});
            this.receiversGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.receiversGridView.Location = new System.Drawing.Point(0, 0);
            this.receiversGridView.MultiSelect = false;
            this.receiversGridView.Name = "receiversGridView";
            this.receiversGridView.RowHeadersVisible = false;
            this.receiversGridView.Size = new System.Drawing.Size(460, 159);
            this.receiversGridView.TabIndex = 0;
            // 
            // buttonColumn
            // 
            this.buttonColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.buttonColumn.HeaderText = "Button";
            this.buttonColumn.Name = "buttonColumn";
            this.buttonColumn.Width = 5;
            // 
            // row
            // 
            this.row.DataPropertyName = "row";
            this.row.HeaderText = "row";
            this.row.Name = "row";
            this.row.ReadOnly = true;
            this.row.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.row.Visible = false;
            // 
            // col
            // 
            this.col.DataPropertyName = "col";
            this.col.HeaderText = "col";
            this.col.Name = "col";
            this.col.ReadOnly = true;
            this.col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.col.Visible = false;
            // 
            // textValue
            // 
            this.textValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.textValue.HeaderText = "TextValue";
            this.textValue.MinimumWidth = 150;
            this.textValue.Name = "textValue";
            this.textValue.ReadOnly = true;
            this.textValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // selectedSender
            // 
            this.selectedSender.HeaderText = "selectedSender";
            this.selectedSender.Name = "selectedSender";
            this.selectedSender.ReadOnly = true;
            this.selectedSender.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.selectedSender.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.choiceRangeButton);
            this.groupBox2.Controls.Add(this.lastRowTextBox);
            this.groupBox2.Controls.Add(this.firstRowTextBox);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(12, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(178, 136);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Редове за печат";
            // 
            // choiceRangeButton
            // 
            this.choiceRangeButton.Location = new System.Drawing.Point(10, 94);
            this.choiceRangeButton.Name = "choiceRangeButton";
            this.choiceRangeButton.Size = new System.Drawing.Size(144, 23);
            this.choiceRangeButton.TabIndex = 4;
            this.choiceRangeButton.Text = "Избери от таблицата";
            this.choiceRangeButton.UseVisualStyleBackColor = true;
            this.choiceRangeButton.Click += new System.EventHandler(this.choiceRangeButton_Click);
            // 
            // lastRowTextBox
            // 
            this.lastRowTextBox.Location = new System.Drawing.Point(63, 53);
            this.lastRowTextBox.Name = "lastRowTextBox";
            this.lastRowTextBox.Size = new System.Drawing.Size(34, 20);
            this.lastRowTextBox.TabIndex = 3;
            // 
            // firstRowTextBox
            // 
            this.firstRowTextBox.Location = new System.Drawing.Point(63, 16);
            this.firstRowTextBox.Name = "firstRowTextBox";
            this.firstRowTextBox.Size = new System.Drawing.Size(34, 20);
            this.firstRowTextBox.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "до ред N";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "от ред N";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.printReceiverInfo);
            this.groupBox3.Controls.Add(this.printLetterTestButton);
            this.groupBox3.Controls.Add(this.letterPrinterSetupButton);
            this.groupBox3.Controls.Add(this.printLetterButton);
            this.groupBox3.Controls.Add(this.printSeparate);
            this.groupBox3.Controls.Add(this.letterPrinterName);
            this.groupBox3.Controls.Add(this.printSenderInfo);
            this.groupBox3.Location = new System.Drawing.Point(9, 8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(400, 84);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Печат на плик";
            // 
            // printReceiverInfo
            // 
            this.printReceiverInfo.AutoSize = true;
            this.printReceiverInfo.Checked = true;
            this.printReceiverInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.printReceiverInfo.Location = new System.Drawing.Point(95, 58);
            this.printReceiverInfo.Name = "printReceiverInfo";
            this.printReceiverInfo.Size = new System.Drawing.Size(77, 17);
            this.printReceiverInfo.TabIndex = 5;
            this.printReceiverInfo.Text = "получател";
            this.printReceiverInfo.UseVisualStyleBackColor = true;
            // 
            // printLetterTestButton
            // 
            this.printLetterTestButton.Location = new System.Drawing.Point(319, 21);
            this.printLetterTestButton.Name = "printLetterTestButton";
            this.printLetterTestButton.Size = new System.Drawing.Size(75, 23);
            this.printLetterTestButton.TabIndex = 4;
            this.printLetterTestButton.Text = "Тест";
            this.printLetterTestButton.UseVisualStyleBackColor = true;
            this.printLetterTestButton.Click += new System.EventHandler(this.printLetters);
            // 
            // letterPrinterSetupButton
            // 
            this.letterPrinterSetupButton.Location = new System.Drawing.Point(238, 21);
            this.letterPrinterSetupButton.Name = "letterPrinterSetupButton";
            this.letterPrinterSetupButton.Size = new System.Drawing.Size(75, 23);
            this.letterPrinterSetupButton.TabIndex = 2;
            this.letterPrinterSetupButton.Text = "Настройки";
            this.letterPrinterSetupButton.UseVisualStyleBackColor = true;
            this.letterPrinterSetupButton.Click += new System.EventHandler(this.letterPrinterSetupButton_Click);
            // 
            // printLetterButton
            // 
            this.printLetterButton.Location = new System.Drawing.Point(319, 55);
            this.printLetterButton.Name = "printLetterButton";
            this.printLetterButton.Size = new System.Drawing.Size(75, 23);
            this.printLetterButton.TabIndex = 0;
            this.printLetterButton.Text = "Печат";
            this.printLetterButton.UseVisualStyleBackColor = true;
            this.printLetterButton.Click += new System.EventHandler(this.printLetters);
            // 
            // printSeparate
            // 
            this.printSeparate.AutoSize = true;
            this.printSeparate.Checked = true;
            this.printSeparate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.printSeparate.Location = new System.Drawing.Point(204, 58);
            this.printSeparate.Name = "printSeparate";
            this.printSeparate.Size = new System.Drawing.Size(65, 17);
            this.printSeparate.TabIndex = 3;
            this.printSeparate.Text = "по един";
            this.printSeparate.UseVisualStyleBackColor = true;
            // 
            // letterPrinterName
            // 
            this.letterPrinterName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.letterPrinterName.FormattingEnabled = true;
            this.letterPrinterName.Location = new System.Drawing.Point(7, 22);
            this.letterPrinterName.Name = "letterPrinterName";
            this.letterPrinterName.Size = new System.Drawing.Size(210, 21);
            this.letterPrinterName.TabIndex = 1;
            this.letterPrinterName.SelectedIndexChanged += new System.EventHandler(this.letterPrinterName_SelectedIndexChanged);
            // 
            // printSenderInfo
            // 
            this.printSenderInfo.AutoSize = true;
            this.printSenderInfo.Checked = true;
            this.printSenderInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.printSenderInfo.Location = new System.Drawing.Point(7, 58);
            this.printSenderInfo.Name = "printSenderInfo";
            this.printSenderInfo.Size = new System.Drawing.Size(67, 17);
            this.printSenderInfo.TabIndex = 2;
            this.printSenderInfo.Text = "подател";
            this.printSenderInfo.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.printDNTestButton);
            this.groupBox1.Controls.Add(this.dnPrinterSetupButton);
            this.groupBox1.Controls.Add(this.dnPrinterName);
            this.groupBox1.Controls.Add(this.printDNButton);
            this.groupBox1.Location = new System.Drawing.Point(415, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(268, 84);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Печат на ИД";
            // 
            // printDNTestButton
            // 
            this.printDNTestButton.Location = new System.Drawing.Point(98, 55);
            this.printDNTestButton.Name = "printDNTestButton";
            this.printDNTestButton.Size = new System.Drawing.Size(75, 23);
            this.printDNTestButton.TabIndex = 5;
            this.printDNTestButton.Text = "Тест";
            this.printDNTestButton.UseVisualStyleBackColor = true;
            this.printDNTestButton.Click += new System.EventHandler(this.printDN);
            // 
            // dnPrinterSetupButton
            // 
            this.dnPrinterSetupButton.Location = new System.Drawing.Point(17, 55);
            this.dnPrinterSetupButton.Name = "dnPrinterSetupButton";
            this.dnPrinterSetupButton.Size = new System.Drawing.Size(75, 23);
            this.dnPrinterSetupButton.TabIndex = 4;
            this.dnPrinterSetupButton.Text = "Настройки";
            this.dnPrinterSetupButton.UseVisualStyleBackColor = true;
            this.dnPrinterSetupButton.Click += new System.EventHandler(this.dnPrinterSetupButton_Click);
            // 
            // dnPrinterName
            // 
            this.dnPrinterName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dnPrinterName.FormattingEnabled = true;
            this.dnPrinterName.Location = new System.Drawing.Point(17, 22);
            this.dnPrinterName.Name = "dnPrinterName";
            this.dnPrinterName.Size = new System.Drawing.Size(237, 21);
            this.dnPrinterName.TabIndex = 3;
            this.dnPrinterName.SelectedIndexChanged += new System.EventHandler(this.dnPrinterName_SelectedIndexChanged);
            // 
            // printDNButton
            // 
            this.printDNButton.Location = new System.Drawing.Point(179, 55);
            this.printDNButton.Name = "printDNButton";
            this.printDNButton.Size = new System.Drawing.Size(75, 23);
            this.printDNButton.TabIndex = 1;
            this.printDNButton.Text = "Печат";
            this.printDNButton.UseVisualStyleBackColor = true;
            this.printDNButton.Click += new System.EventHandler(this.printDN);
            // 
            // PrintLetterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(694, 386);
            this.Controls.Add(this.splitContainer1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(710, 425);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(710, 425);
            this.Name = "PrintLetterForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Печат на плик и ИД";
            this.TopMost = true;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sendersGridView)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.receiversGridView)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private Button printDNButton;
        private Button printLetterButton;
        /// <summary>
        /// Holds six visible sender fields followed by their six hidden link columns; the +6 offset
        /// in the double-click handler depends on this order.
        /// </summary>
        private DataGridView sendersGridView;
        private SplitContainer splitContainer3;
        private Label label1;
        private SplitContainer splitContainer4;
        private Label label3;
        /// <summary>
        /// Columns are 0 button, 1 picked row, 2 picked column, 3 preview value, and 4 saved sender
        /// index (used in row 0 only).
        /// </summary>
        private DataGridView receiversGridView;
        private CheckBox printSenderInfo;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        /// <summary>
        /// Holds the last sheet row to print, inclusive.
        /// </summary>
        private TextBox lastRowTextBox;
        /// <summary>
        /// Holds the first sheet row to print; one-at-a-time printing advances it.
        /// </summary>
        private TextBox firstRowTextBox;
        private Label label4;
        private Label label2;
        private Button choiceRangeButton;
        private GroupBox groupBox3;
        private ComboBox letterPrinterName;
        private Button letterPrinterSetupButton;
        private SplitContainer splitContainer5;
        /// <summary>
        /// When checked, the envelope Print button prints one row per press.
        /// </summary>
        private CheckBox printSeparate;
        private Button dnPrinterSetupButton;
        private ComboBox dnPrinterName;
        /// <summary>
        /// Shares the printLetters handler with printLetterButton; the handler tells them apart by
        /// its sender argument.
        /// </summary>
        private Button printLetterTestButton;
        /// <summary>
        /// Shares the printDN handler with printDNButton; PrepareDataToPrint prints three copies of
        /// the first row for it.
        /// </summary>
        private Button printDNTestButton;
        private CheckBox printReceiverInfo;
        private DataGridViewButtonColumn buttonColumn;
        private DataGridViewTextBoxColumn row;
        private DataGridViewTextBoxColumn col;
        private DataGridViewTextBoxColumn textValue;
        private DataGridViewTextBoxColumn selectedSender;
        private DataGridViewTextBoxColumn name;
        private DataGridViewTextBoxColumn name2;
        private DataGridViewTextBoxColumn address;
        private DataGridViewTextBoxColumn region;
        private DataGridViewTextBoxColumn postCode;
        private DataGridViewTextBoxColumn city;
        private DataGridViewTextBoxColumn nameCell;
        private DataGridViewTextBoxColumn name2Cell;
        private DataGridViewTextBoxColumn addressCell;
        private DataGridViewTextBoxColumn regionCell;
        private DataGridViewTextBoxColumn postCodeCell;
        private DataGridViewTextBoxColumn cityCell;
    }
}
