/*
 * Draws one delivery-notice form: the form image, a cross marking the mail type, an optional bar
 * code, and the receiver's and sender's fields over the image. Every position is left or top plus
 * a fixed constant, so moving a field means changing its constant here. The static fields hold the
 * font settings. fontSizeAdd is set again before each field that uses it, so no size carries over
 * from one field to the next.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using PrintBarcodeExcel.Properties;

namespace PrintBarcodeExcel
{
    public static class DeliveryNotification
    {
        static string fontName = "Lucida Console";
        /// <summary>
        /// Height of one form slot; docNumber times this moves the whole form down the page.
        /// </summary>
        static int offset = 360;
        static int top, left;
        static float fontSize = 8;
        static bool fontBold = true;
        static float fontSizeAdd = 2;

        public static void Print(PrintPageEventArgs ev, byte docNumber, int mailType, MailData senderData, MailData receiverData)
        {
            // NoClip lets text run past its rectangle instead of being cut, and Center places each
            // line in the middle of its box height.
            StringFormat sFormat = new StringFormat(StringFormatFlags.NoClip);
            sFormat.LineAlignment = StringAlignment.Center;
            sFormat.Alignment = StringAlignment.Near;

            // The margins are pulled back by 30 and every drawing adds 30 back, so the image
            // starts at the margins. With the counter values set at startup, PrintDocNotif gives
            // margins of 0 and 1, so top is −30 and left is −29.
            top = ev.PageSettings.Margins.Top - 30;
            left = ev.PageSettings.Margins.Left - 30;
            int verticalOffset = docNumber * offset;

            // Each read of the resource gives a new bitmap, released once it is drawn.
            using (Bitmap btmDecImage = Resources.DeliveryNotification)
                // The image is scaled to 730 by 350 units, whatever its pixel size.
                ev.Graphics.DrawImage(btmDecImage, left + 30, top + 30 + verticalOffset, 730, 350);

            int textRowOffset = 0;
            // mailType 0, 1 or 2 picks the row for the cross; any other value leaves the offset at
            // 0.
            switch (mailType)
            {
                case 0: textRowOffset = 46; break;
                case 1: textRowOffset = 57; break;
                case 2: textRowOffset = 69; break;
                default: break;
            }

            if (!string.IsNullOrEmpty(receiverData.barcode))
            {
                Code39 cd = new Code39();
                // The caption splits a 13-character code into groups of 2, 4, 3, 3 and 1.
                cd.printBarcode(receiverData.barcode, "## #### ### ### #", left + 425, top + 90 + verticalOffset, 200, 80, ev);
            }

            Rectangle rectangle = new Rectangle(new Point(left + 436, top + textRowOffset + verticalOffset), new Size(360, (int)fontSize));
            ev.Graphics.DrawString("X", new Font(fontName, fontSize, fontBold ? FontStyle.Bold : FontStyle.Regular), Brushes.Black, rectangle, sFormat);

            string temp;
            if (!string.IsNullOrEmpty(receiverData.name)) temp = receiverData.name; else temp = string.Empty;
            // Longer text gets a smaller font so it stays in its field. A 35-character name is
            // over 33 but not over 39, so it prints at 8 + 2 = 10 points; a 20-character name
            // prints at 12.
            if (temp.Length > 39) fontSizeAdd = 0f; else if (temp.Length > 33) fontSizeAdd = 2f; else fontSizeAdd = 4f;
            rectangle = new Rectangle(new Point(left + 60, top + 103 + verticalOffset), new Size(360, (int)fontSize * 2));
            ev.Graphics.DrawString(temp, new Font(fontName, fontSize + fontSizeAdd, fontBold ? FontStyle.Bold : FontStyle.Regular), Brushes.Black, rectangle, sFormat);

            if (!string.IsNullOrEmpty(receiverData.address)) temp = receiverData.address; else temp = string.Empty;
            if (temp.Length > 37) fontSizeAdd = 0f; else if (temp.Length > 30) fontSizeAdd = 2f; else fontSizeAdd = 4f;
            rectangle = new Rectangle(new Point(left + 85, top + 131 + verticalOffset), new Size(335, (int)fontSize * 2));
            ev.Graphics.DrawString(temp, new Font(fontName, fontSize + fontSizeAdd, fontBold ? FontStyle.Bold : FontStyle.Regular), Brushes.Black, rectangle, sFormat);

            if (!string.IsNullOrEmpty(receiverData.postCode)) temp = receiverData.postCode; else temp = string.Empty;
            // Five spaces of padding keep the four indexed characters below in range even when the
            // postcode is empty. Only its first four characters are drawn, each in its own box.
            temp = temp + "     ";
            rectangle = new Rectangle(new Point(left + 57, top + 160 + verticalOffset), new Size(203, (int)fontSize + 4));
            ev.Graphics.DrawString(temp[0].ToString(), new Font(fontName, fontSize + 4, fontBold ? FontStyle.Bold : FontStyle.Regular), Brushes.Black, rectangle, sFormat);
            rectangle = new Rectangle(new Point(left + 74, top + 160 + verticalOffset), new Size(203, (int)fontSize + 4));
            ev.Graphics.DrawString(temp[1].ToString(), new Font(fontName, fontSize + 4, fontBold ? FontStyle.Bold : FontStyle.Regular), Brushes.Black, rectangle, sFormat);
            rectangle = new Rectangle(new Point(left + 93, top + 160 + verticalOffset), new Size(203, (int)fontSize + 4));
            ev.Graphics.DrawString(temp[2].ToString(), new Font(fontName, fontSize + 4, fontBold ? FontStyle.Bold : FontStyle.Regular), Brushes.Black, rectangle, sFormat);
            rectangle = new Rectangle(new Point(left + 110, top + 160 + verticalOffset), new Size(203, (int)fontSize + 4));
            ev.Graphics.DrawString(temp[3].ToString(), new Font(fontName, fontSize + 4, fontBold ? FontStyle.Bold : FontStyle.Regular), Brushes.Black, rectangle, sFormat);

            if (!string.IsNullOrEmpty(receiverData.city)) temp = receiverData.city; else temp = string.Empty;
            if (temp.Length > 28) fontSizeAdd = 0f; else if (temp.Length > 23) fontSizeAdd = 2f; else fontSizeAdd = 4f;
            rectangle = new Rectangle(new Point(left + 160, top + 155 + verticalOffset), new Size(260, (int)fontSize * 2));
            ev.Graphics.DrawString(temp, new Font(fontName, fontSize + fontSizeAdd, fontBold ? FontStyle.Bold : FontStyle.Regular), Brushes.Black, rectangle, sFormat);

            // 2 Разписка
            verticalOffset = verticalOffset + 175;

            // The sender fields sit in the form's second part, 175 units lower. The length
            // thresholds differ from field to field because each box has its own width.
            if (!string.IsNullOrEmpty(senderData.name)) temp = senderData.name; else temp = string.Empty;
            if (temp.Length > 33) fontSizeAdd = 0f; else if (temp.Length > 27) fontSizeAdd = 2f; else fontSizeAdd = 4f;
            rectangle = new Rectangle(new Point(left + 440, top + 95 + verticalOffset), new Size(300, (int)fontSize * 2));
            ev.Graphics.DrawString(temp, new Font(fontName, fontSize + fontSizeAdd, fontBold ? FontStyle.Bold : FontStyle.Regular), Brushes.Black, rectangle, sFormat);

            if (!string.IsNullOrEmpty(senderData.address)) temp = senderData.address; else temp = string.Empty;
            if (temp.Length > 30) fontSizeAdd = 0f; else if (temp.Length > 25) fontSizeAdd = 2f; else fontSizeAdd = 4f;
            rectangle = new Rectangle(new Point(left + 465, top + 119 + verticalOffset), new Size(275, (int)fontSize * 2));
            ev.Graphics.DrawString(temp, new Font(fontName, fontSize + fontSizeAdd, fontBold ? FontStyle.Bold : FontStyle.Regular), Brushes.Black, rectangle, sFormat);

            if (!string.IsNullOrEmpty(senderData.region)) temp = senderData.region; else temp = string.Empty;
            if (temp.Length > 29) fontSizeAdd = 0f; else if (temp.Length > 24) fontSizeAdd = 2f; else fontSizeAdd = 4f;
            rectangle = new Rectangle(new Point(left + 470, top + 148 + verticalOffset), new Size(270, (int)fontSize * 2));
            ev.Graphics.DrawString(temp, new Font(fontName, fontSize + fontSizeAdd, fontBold ? FontStyle.Bold : FontStyle.Regular), Brushes.Black, rectangle, sFormat);

            if (!string.IsNullOrEmpty(senderData.postCode)) temp = senderData.postCode; else temp = string.Empty;
            temp = temp + "     ";
            rectangle = new Rectangle(new Point(left + 435, top + 178 + verticalOffset), new Size(203, (int)fontSize + 4));
            ev.Graphics.DrawString(temp[0].ToString(), new Font(fontName, fontSize + 4, fontBold ? FontStyle.Bold : FontStyle.Regular), Brushes.Black, rectangle, sFormat);
            rectangle = new Rectangle(new Point(left + 452, top + 178 + verticalOffset), new Size(203, (int)fontSize + 4));
            ev.Graphics.DrawString(temp[1].ToString(), new Font(fontName, fontSize + 4, fontBold ? FontStyle.Bold : FontStyle.Regular), Brushes.Black, rectangle, sFormat);
            rectangle = new Rectangle(new Point(left + 472, top + 178 + verticalOffset), new Size(203, (int)fontSize + 4));
            ev.Graphics.DrawString(temp[2].ToString(), new Font(fontName, fontSize + 4, fontBold ? FontStyle.Bold : FontStyle.Regular), Brushes.Black, rectangle, sFormat);
            rectangle = new Rectangle(new Point(left + 488, top + 178 + verticalOffset), new Size(203, (int)fontSize + 4));
            ev.Graphics.DrawString(temp[3].ToString(), new Font(fontName, fontSize + 4, fontBold ? FontStyle.Bold : FontStyle.Regular), Brushes.Black, rectangle, sFormat);

            if (!string.IsNullOrEmpty(senderData.city)) temp = senderData.city; else temp = string.Empty;
            if (temp.Length > 21) fontSizeAdd = 0f; else if (temp.Length > 18) fontSizeAdd = 2f; else fontSizeAdd = 4f;
            rectangle = new Rectangle(new Point(left + 540, top + 173 + verticalOffset), new Size(200, (int)fontSize * 2));
            ev.Graphics.DrawString(temp, new Font(fontName, fontSize + fontSizeAdd, fontBold ? FontStyle.Bold : FontStyle.Regular), Brushes.Black, rectangle, sFormat);
        }

    }
}
