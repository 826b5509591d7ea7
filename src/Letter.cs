/*
 * Draws an envelope page with a bar code in the lower-left corner, the sender block in the
 * upper-left quarter and the receiver block in the lower-right quarter. Sizes come from the
 * printable area and margins of the page being printed. Each block is built only from fields that
 * are not empty.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using PrintBarcodeExcel.Properties;

namespace PrintBarcodeExcel
{
    public static class Letter
    {
        static string fontName = "Lucida Console";
        static float fontSize = 10;
        static bool fontBold = true;

        public static void Print(PrintPageEventArgs ev, MailData senderData, MailData receiverData, bool printSenderInfo, bool printReceiverInfo)
        {
            RectangleF printableArea = ev.PageSettings.PrintableArea;
            // Mono reports no printable area; the page's bounds stand in for it there.
            if (printableArea.IsEmpty) printableArea = ev.PageBounds;
            Margins margins = ev.PageSettings.Margins;

            StringFormat sFormat = new StringFormat(StringFormatFlags.NoClip);
            sFormat.LineAlignment = StringAlignment.Near;
            sFormat.Alignment = StringAlignment.Near;

            // On a landscape page the two sides of the printable area are swapped before use.
            int width, height;
            if (ev.PageSettings.Landscape)
            {
                width = (int)printableArea.Height;
                height = (int)printableArea.Width;
            }
            else
            {
                width = (int)printableArea.Width;
                height = (int)printableArea.Height;
            }

            System.Diagnostics.Debug.WriteLine(string.Format("top={0}, left={1}, bottom={2}, right={3}, sizeX={4}, sizeY={5}", margins.Top, margins.Left, margins.Bottom, margins.Right, width, height));

            if (!string.IsNullOrEmpty(receiverData.barcode))
            {
                Code39 cd = new Code39();
                // The bar code's 80-unit box sits on the bottom margin, so its lower edge lines up
                // with it.
                cd.printBarcode(receiverData.barcode, "## #### ### ### #", margins.Left, height - margins.Bottom - 80, 200, 80, ev);
            }

            Rectangle rectangle;
            StringBuilder stringBuilder;

            if (printSenderInfo) //Sender Record
            {
                stringBuilder = new StringBuilder();
                // Each present field starts a new line. The postcode is followed by a space and
                // the city on the same line; with no postcode the city starts its own line.
                if (!string.IsNullOrEmpty(senderData.name)) stringBuilder.AppendFormat("\n\r{0}", senderData.name);
                if (!string.IsNullOrEmpty(senderData.name2)) stringBuilder.AppendFormat("\n\r{0}", senderData.name2);
                if (!string.IsNullOrEmpty(senderData.address)) stringBuilder.AppendFormat("\n\r{0}", senderData.address);
                if (!string.IsNullOrEmpty(senderData.region)) stringBuilder.AppendFormat("\n\r{0}", senderData.region);
                if (!string.IsNullOrEmpty(senderData.postCode)) stringBuilder.AppendFormat("\n\r{0} ", senderData.postCode);
                if (!string.IsNullOrEmpty(senderData.city)) stringBuilder.AppendFormat(string.IsNullOrEmpty(senderData.postCode) ? "\n\r{0}" : "{0}", senderData.city);
                rectangle = new Rectangle(new Point(margins.Left, margins.Top), new Size(width / 2 - margins.Left, height / 2 - margins.Top));
                fontSize = 10;
                using (Font font = new Font(fontName, fontSize, fontBold ? FontStyle.Bold : FontStyle.Regular))
                    ev.Graphics.DrawString(stringBuilder.ToString(), font, Brushes.Black, rectangle, sFormat);
                stringBuilder = null;
            }

            if (printReceiverInfo) //Receiver Record
            {
                stringBuilder = new StringBuilder();
                if (!string.IsNullOrEmpty(receiverData.name)) stringBuilder.AppendFormat("\n\r{0}", receiverData.name);
                if (!string.IsNullOrEmpty(receiverData.name2)) stringBuilder.AppendFormat("\n\r{0}", receiverData.name2);
                if (!string.IsNullOrEmpty(receiverData.address)) stringBuilder.AppendFormat("\n\r{0}", receiverData.address);
                if (!string.IsNullOrEmpty(receiverData.region)) stringBuilder.AppendFormat("\n\r{0}", receiverData.region);
                if (!string.IsNullOrEmpty(receiverData.postCode)) stringBuilder.AppendFormat("\n\r{0} ", receiverData.postCode);
                if (!string.IsNullOrEmpty(receiverData.city)) stringBuilder.AppendFormat(string.IsNullOrEmpty(receiverData.postCode) ? "\n\r{0}" : "{0}", receiverData.city);
                // Far alignment pushes the receiver lines to the bottom of their box, so a short
                // address still ends at the bottom margin. fontSize is static, so the sender block
                // sets its 10 again on each page.
                sFormat.LineAlignment = StringAlignment.Far;
                fontSize = 12;
                // The box starts width/15 to the right of the page centre, at half height: on an
                // area 1100 wide that is 550 + 73 = 623.
                rectangle = new Rectangle(new Point(width / 2 + width / 15, height / 2), new Size(width / 2 - margins.Right - width / 15, height / 2 - margins.Bottom));
                using (Font font = new Font(fontName, fontSize, fontBold ? FontStyle.Bold : FontStyle.Regular))
                    ev.Graphics.DrawString(stringBuilder.ToString(), font, Brushes.Black, rectangle, sFormat);
                stringBuilder = null;
            }
        }
    }
}
