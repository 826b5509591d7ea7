/*
 * Stand-in for Excel's interop types (Microsoft.Office.Interop.Excel), which can't be had here. It
 * holds only the members that PrintBarcodeExcel calls: one worksheet read from a CSV file (UTF-8,
 * comma-separated, first line is row 1, first field is column A), its cells and ranges, and the
 * InputBox in which the user types a cell or range address.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application(Worksheet activeSheet)
        {
            ActiveSheet = activeSheet;
        }

        public object ActiveSheet { get; private set; }

        /// <summary>
        /// Only Type 8 (a range) is offered: OK returns the typed range of the active sheet,
        /// Cancel returns false, as Excel does.
        /// </summary>
        public object InputBox(object Prompt, object Title, object Default, object Left, object Top, object HelpFile, object HelpContextID, object Type)
        {
            using (var box = new RangeInputBox(Prompt.ToString(), Title.ToString(), (Worksheet)ActiveSheet))
            {
                if (box.ShowDialog() == DialogResult.OK)
                    return box.Range;
                return false;
            }
        }
    }

    public class Worksheet
    {
        readonly List<string[]> rows = new List<string[]>();

        public Worksheet(string csvPath)
        {
            using (var parser = new TextFieldParser(csvPath, Encoding.UTF8))
            {
                parser.SetDelimiters(",");
                parser.HasFieldsEnclosedInQuotes = true;
                parser.TrimWhiteSpace = false;
                while (!parser.EndOfData)
                {
                    // The parser skips blank lines; they still count as rows of the sheet.
                    long line = parser.LineNumber;
                    string[] fields = parser.ReadFields();
                    while (rows.Count < line - 1)
                        rows.Add(new string[0]);
                    rows.Add(fields);
                }
            }
        }

        public int RowCount { get { return rows.Count; } }

        public int ColumnCount { get { return rows.Count == 0 ? 0 : rows.Max(r => r.Length); } }

        /// <summary>
        /// The whole sheet from A1, so Cells[row, column] is that cell.
        /// </summary>
        public Range Cells { get { return new Range(this, 1, 1, RowCount, ColumnCount); } }

        /// <summary>
        /// The cell's text, null for an empty cell or one outside the CSV.
        /// </summary>
        public string Text(int row, int column)
        {
            if (row < 1 || row > rows.Count || column < 1 || column > rows[row - 1].Length)
                return null;
            string text = rows[row - 1][column - 1];
            return text.Length == 0 ? null : text;
        }

        public static string ColumnName(int column)
        {
            string name = string.Empty;
            for (; column > 0; column = (column - 1) / 26)
                name = (char)('A' + (column - 1) % 26) + name;
            return name;
        }

        /// <summary>
        /// Reads an A1-style address such as "B2" or "A5:A9" (with or without '$'); null when the
        /// text is no address.
        /// </summary>
        public Range ParseAddress(string address)
        {
            Match match = Regex.Match(address.Replace("$", string.Empty).Trim().ToUpperInvariant(), @"^([A-Z]+)([1-9][0-9]*)(?::([A-Z]+)([1-9][0-9]*))?$");
            if (!match.Success)
                return null;
            Range first = Cell(match.Groups[1].Value, match.Groups[2].Value);
            if (!match.Groups[3].Success)
                return first;
            return first.get_Range(first, Cell(match.Groups[3].Value, match.Groups[4].Value));
        }

        Range Cell(string columnName, string row)
        {
            int column = columnName.Aggregate(0, (sum, letter) => sum * 26 + letter - 'A' + 1);
            return new Range(this, int.Parse(row), column, 1, 1);
        }
    }

    public class Range
    {
        readonly Worksheet sheet;

        internal Range(Worksheet sheet, int row, int column, int rowCount, int columnCount)
        {
            this.sheet = sheet;
            Row = row;
            Column = column;
            Rows = new Lines(rowCount);
            Columns = new Lines(columnCount);
        }

        public int Row { get; private set; }
        public int Column { get; private set; }
        public Lines Rows { get; private set; }
        public Lines Columns { get; private set; }

        public Range Cells { get { return this; } }

        /// <summary>
        /// The cell at row and column counted from this range's top-left cell, 1-based; as with
        /// Excel, it may lie outside the range.
        /// </summary>
        public dynamic this[int row, int column]
        {
            get { return new Range(sheet, Row + row - 1, Column + column - 1, 1, 1); }
        }

        /// <summary>
        /// The range's top-left cell: a number (double) when its text is one, as Excel stores it,
        /// else its text; null when it is empty.
        /// </summary>
        public object Value
        {
            get
            {
                string text = sheet.Text(Row, Column);
                double number;
                if (double.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                    return number;
                return text;
            }
        }
        public object Value2 { get { return Value; } }

        /// <summary>
        /// The range spanning both given ranges.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            var a = (Range)Cell1;
            var b = (Range)Cell2;
            int row = Math.Min(a.Row, b.Row), column = Math.Min(a.Column, b.Column);
            int lastRow = Math.Max(a.Row + a.Rows.Count, b.Row + b.Rows.Count) - 1;
            int lastColumn = Math.Max(a.Column + a.Columns.Count, b.Column + b.Columns.Count) - 1;
            return new Range(sheet, row, column, lastRow - row + 1, lastColumn - column + 1);
        }
    }

    /// <summary>
    /// A range's rows or columns, of which the add-in reads only the count.
    /// </summary>
    public class Lines
    {
        internal Lines(int count)
        {
            Count = count;
        }

        public int Count { get; private set; }
    }

    /// <summary>
    /// Excel's InputBox with Type 8: the user types an address; OK closes only on a valid one.
    /// </summary>
    public class RangeInputBox : Form
    {
        readonly TextBox addressBox = new TextBox { Dock = DockStyle.Top };

        public RangeInputBox(string prompt, string title, Worksheet sheet)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(320, 90);
            var ok = new Button { Text = "OK", Dock = DockStyle.Right };
            var cancel = new Button { Text = "Cancel", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            ok.Click += (sender, e) =>
            {
                Range = sheet.ParseAddress(addressBox.Text);
                if (Range != null)
                    DialogResult = DialogResult.OK;
            };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(addressBox);
            Controls.Add(new Label { Text = prompt, Dock = DockStyle.Top });
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public Range Range { get; private set; }
    }
}
