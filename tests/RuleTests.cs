// The rules and error paths that the jobs rest on.
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Every test here drives one shared static Ui, whose Messages list and answer queue carry over
    /// between calls, so the tests rely on the assembly-wide switch that turns off parallel runs.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Prefixes of the messages shown when a range is rejected; they are matched with
        /// StartsWith, so any text after them passes.
        /// </summary>
        const string wrongSender = "Неправилен адрес за подател!";
        const string wrongReceiver = "Неправилен адрес за получател!";

        /// <summary>
        /// Queues the sender answer and then the receiver answer for the two InputBoxes (null
        /// presses Cancel), presses quick print, and joins the text of the PDFs. An expected count
        /// of 0 makes Printed wait its full five seconds.
        /// </summary>
        static string QuickPrint(Form host, string sender, string receiver, int expected = 1)
        {
            Ui.Type(sender, receiver);
            return string.Concat(Ui.Printed(expected, () => Ui.Press(host, "Бърз печат")));
        }

        [Fact]
        public void WrongOrSharedRangeGivesItsMessageAndTheOtherBlockPrints()
        {
            var host = Ui.Host(Ui.Sample);
            // A four-row sender range is rejected, but the five-row receiver block still prints.
            string printed = QuickPrint(host, "A1:A4", "C1:C5");
            Assert.StartsWith(wrongSender, Ui.Messages.Single());
            Assert.Contains("Петър Костов", printed);
            Assert.DoesNotContain("Булстат", printed);

            // Messages keeps growing for the same host, so it is cleared first to let Single see
            // only the next run's message.
            Ui.Messages.Clear();
            printed = QuickPrint(host, "A1:A5", "C1:C4");
            Assert.StartsWith(wrongReceiver, Ui.Messages.Single());
            Assert.Contains("Булстат ООД", printed);
            Assert.DoesNotContain("Петър", printed);

            Ui.Messages.Clear();
            // Using the same range for both blocks is reported as a sender error, and the receiver
            // block prints.
            printed = QuickPrint(host, "C1:C5", "C1:C5");
            Assert.StartsWith(wrongSender, Ui.Messages.Single());
            Assert.Contains("Петър Костов", printed);
            host.Close();
        }

        [Fact]
        public void PostcodeOfFourCharactersIsSpacedAndAnyOtherIsZeros()
        {
            var host = Ui.Host(Ui.Sheet("Фирма А,Фирма Б,Петър Костов,Иван Иванов", "Иван,,ЕТ Костов,", "ул. Вит 1,ул. Искър 2,ул. Оборище 7,ул. Дунав 3",
                "Ловеч,Враца,Бургас,Русе", "5 5 0 0,12345,8000,9 000"));
            // Column A's postcode "5 5 0 0" loses its spaces to give 5500, which is printed as "5
            // 50 0".
            Assert.Contains("5 50 0", QuickPrint(host, "A1:A5", "C1:C5"));
            // A sender cell left empty and a receiver postcode with a space inside.
            Assert.Contains("0 000 0", QuickPrint(host, "B1:B5", "C1:C5"));
            // Column D's "9 000" becomes 9000 and then "9 00 0", so spaces are dropped before the
            // length is checked.
            Assert.Contains("9 00 0", QuickPrint(host, "A1:A5", "D1:D5"));
            host.Close();
        }

        [Fact]
        public void EnvelopeWithBothBlocksOffPrintsNothing()
        {
            // The startup arguments turn off both blocks, so no PDF comes and no message is shown.
            var host = Ui.Host(Ui.Sample, "printSenderInfo=false", "printReceiverInfo=false");
            Assert.Equal(string.Empty, QuickPrint(host, "A1:A5", "C1:C5", 0));
            Assert.Empty(Ui.Messages);
            host.Close();
        }

        [Fact]
        public void CancelInAnInputBox()
        {
            var host = Ui.Host(Ui.Sample);
            Assert.Equal(string.Empty, QuickPrint(host, "A1:A5", null, 0));
            // Cancelling the sender box still prints the receiver block on its own.
            string printed = QuickPrint(host, null, "C1:C5");
            Assert.Contains("Петър Костов", printed);
            Assert.DoesNotContain("Булстат", printed);
            Assert.Empty(Ui.Messages);

            var form = JobTests.OpenPrintWindow(host);
            var receivers = Ui.Find<DataGridView>(form, "receiversGridView");
            JobTests.LinkReceiverName(form);
            // A null answer cancels the InputBox that the cell click opens, and the row is reset
            // to -1, -1 and an empty string.
            Ui.Type((string)null);
            Ui.Raise(receivers, "CellClick", 0, 0);
            Assert.Equal(new object[] { -1, -1, string.Empty }, new[] { receivers[1, 0].Value, receivers[2, 0].Value, receivers[3, 0].Value });
            Ui.Find<TextBox>(form, "firstRowTextBox").Text = "7";
            // Cancelling the range choice leaves the typed first row as it was and keeps the
            // window open.
            Ui.Type((string)null);
            Ui.Find<Button>(form, "choiceRangeButton").PerformClick();
            Assert.Equal("7", Ui.Find<TextBox>(form, "firstRowTextBox").Text);
            Assert.True(form.Visible);
            form.Close();
            host.Close();
        }

        [Fact]
        public void RowRangeErrorsGiveTheirMessagesAndPrintNothing()
        {
            var host = Ui.Host(Ui.Sample);
            var form = JobTests.OpenPrintWindow(host);
            JobTests.LinkReceiverName(form);
            Assert.Empty(JobTests.PrintRows(form, "", "9", "printLetterButton", 0));
            Assert.Empty(JobTests.PrintRows(form, "7", "", "printDNButton", 0));
            Assert.Empty(JobTests.PrintRows(form, "9", "7", "printLetterTestButton", 0));
            // The messages arrive in the order of the three presses: a missing first row, a
            // missing last row, and a last row of 7 that is below the first row of 9.
            Assert.Equal(new[] { "Въведете ред, от който за започне печата", "Въведете ред, на който за завърши печата", "Последният ред трябва да е по-голям от първия" }, Ui.Messages);
            form.Close();
            host.Close();
        }
    }
}
