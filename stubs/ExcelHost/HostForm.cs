/*
 * Stand-in for Excel as the add-in's host: it does Excel's part and no more. It loads a CSV file as
 * the active sheet and shows it read-only with Excel's row numbers and column letters, creates
 * the add-in and starts it as VSTO would, shows the add-in's ribbon buttons above the sheet, and
 * shuts the add-in down when its window closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Tools.Ribbon;
using PrintBarcodeExcel;

namespace ExcelHost
{
    public class HostForm : Form
    {
        readonly ThisAddIn addIn;

        public HostForm(string csvPath, string[] startupArguments)
        {
            Text = Path.GetFileName(csvPath) + " - Excel";
            Width = 900;
            Height = 500;
            var sheet = new Worksheet(csvPath);
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                RowHeadersWidth = 50
            };
            for (int column = 1; column <= sheet.ColumnCount; column++)
                grid.Columns.Add(Worksheet.ColumnName(column), Worksheet.ColumnName(column));
            for (int row = 1; row <= sheet.RowCount; row++)
            {
                int index = grid.Rows.Add();
                grid.Rows[index].HeaderCell.Value = row.ToString();
                for (int column = 1; column <= sheet.ColumnCount; column++)
                    grid[column - 1, index].Value = sheet.Text(row, column);
            }

            addIn = new ThisAddIn(new Microsoft.Office.Interop.Excel.Application(sheet), startupArguments);
            addIn.Start();
            var ribbonBar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            foreach (RibbonBase ribbon in addIn.CreateRibbonObjects())
                foreach (RibbonTab tab in ribbon.Tabs)
                    foreach (RibbonGroup group in tab.Groups)
                    {
                        ribbonBar.Controls.Add(new Label { Text = tab.Label + ": " + group.Label, AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
                        foreach (RibbonButton item in group.Items)
                        {
                            RibbonButton ribbonButton = item;
                            var button = new Button { Text = ribbonButton.Label, AutoSize = true };
                            button.Click += (sender, e) => ribbonButton.PerformClick();
                            ribbonBar.Controls.Add(button);
                        }
                    }
            Controls.Add(grid);
            Controls.Add(ribbonBar);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            addIn.Stop();
            base.OnFormClosed(e);
        }

        [STAThread]
        static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            string[] startupArguments = new string[args.Length - 1];
            Array.Copy(args, 1, startupArguments, 0, startupArguments.Length);
            System.Windows.Forms.Application.Run(new HostForm(args[0], startupArguments));
        }
    }
}
