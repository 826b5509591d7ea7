// Drives the host as a user would: starts it on a sheet, presses buttons, answers the InputBox and
// closes message boxes from a timer that runs inside their modal loops, and reads back what the
// PDF printer wrote.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ExcelHost;
using Microsoft.Office.Interop.Excel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Ui
    {
        public static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "samples", "addresses.csv");
        static readonly string pdfFolder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
        static readonly Queue<string> answers = new Queue<string>();
        public static readonly List<string> Messages = new List<string>();
        static System.Windows.Forms.Timer timer;

        /// <summary>
        /// Starts the host on a sheet with a new user profile, so no saved settings carry over.
        /// </summary>
        public static HostForm Host(string csvPath, params string[] startupArguments)
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
            Messages.Clear();
            answers.Clear();
            if (timer == null)
            {
                timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (sender, e) => Answer();
                timer.Start();
            }
            var host = new HostForm(csvPath, startupArguments);
            host.Show();
            System.Windows.Forms.Application.DoEvents();
            return host;
        }

        /// <summary>
        /// The addresses typed into the next InputBoxes; null presses Cancel.
        /// </summary>
        public static void Type(params string[] addresses)
        {
            foreach (string address in addresses)
                answers.Enqueue(address);
        }

        static void Answer()
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
            {
                if (form is RangeInputBox && form.Visible && answers.Count > 0)
                {
                    string address = answers.Dequeue();
                    Find<TextBox>(form).Text = address;
                    Press(form, address == null ? "Cancel" : "OK");
                }
                else if (form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                    form.Close();
                }
            }
        }

        public static T Find<T>(Control root, string name = null) where T : Control
        {
            if (root is T && (name == null || root.Name == name))
                return (T)root;
            foreach (Control child in root.Controls)
            {
                T found = Find<T>(child, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        public static void Press(Control root, string text)
        {
            foreach (Control child in root.Controls)
            {
                if (child is Button && child.Text == text)
                {
                    ((Button)child).PerformClick();
                    return;
                }
                Press(child, text);
            }
        }

        public static T Open<T>() where T : Form
        {
            System.Windows.Forms.Application.DoEvents();
            return System.Windows.Forms.Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Raises a grid's cell event (CellClick, CellDoubleClick) as a click on that cell does.
        /// </summary>
        public static void Raise(DataGridView grid, string cellEvent, int column, int row)
        {
            typeof(DataGridView).GetMethod("On" + cellEvent, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        /// <summary>
        /// Runs the action and returns the text of each PDF that it printed, each page ending in a
        /// form feed; waits until the expected number has come.
        /// </summary>
        public static List<string> Printed(int expected, Action action)
        {
            Directory.CreateDirectory(pdfFolder);
            var before = new HashSet<string>(Directory.GetFiles(pdfFolder));
            action();
            var stopwatch = Stopwatch.StartNew();
            List<string> printed;
            do
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(200);
                printed = Directory.GetFiles(pdfFolder).Where(f => !before.Contains(f)).OrderBy(File.GetLastWriteTime).ToList();
            }
            while (stopwatch.Elapsed.TotalSeconds < (expected == 0 ? 5 : 60) && (printed.Count < expected || expected == 0));
            Thread.Sleep(1000);
            return printed.Select(f => Run("pdftotext", "-layout \"" + f + "\" -")).ToList();
        }


        public static string Run(string program, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(program, arguments) { RedirectStandardOutput = true, UseShellExecute = false }))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        public static int Pages(string pdfText)
        {
            return pdfText.Count(c => c == '\f');
        }

        /// <summary>
        /// A sheet of the given lines, written to a temporary CSV file.
        /// </summary>
        public static string Sheet(params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            File.WriteAllLines(path, lines);
            return path;
        }
    }
}
