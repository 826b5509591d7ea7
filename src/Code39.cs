/*
 * Turns a code string into a Code 39 style bar pattern and draws it with a readable caption onto a
 * print page. It also builds and advances codes that end in a check character. A caller first gets
 * a code from CheckSumCalculate or IncrementCode, then passes it to printBarcode. printBarcode
 * calls Encode_Code39 to get a string of '1' and '0' modules and formatValue to lay out the
 * caption. The constructor's two dictionaries map 0-9 and A-Z to the values 0-35 and back, while
 * the pattern table is filled only for the length of one encode call.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;

namespace PrintBarcodeExcel
{
    public class Code39
    {
        //Code 39 with check sum
        //клас и ф-в за форматиране на баркодове в C39

        private Dictionary<char, int> code39Dict;
        /// <summary>
        /// Reverse of code39Dict, mapping a value from 0 to 35 back to its character; it turns a
        /// sum or an incremented value into a character.
        /// </summary>
        private Dictionary<int, char> code39DictI;

        private Hashtable C39_Code; //хеш таблица за лесен и бърз достъп до кодовете на знаците

        public Code39()
        {
            C39_Code = new Hashtable();
            code39Dict = new Dictionary<char, int>();
            code39DictI = new Dictionary<int, char>();

            //  '0'...'9'   48-57
            //  'A'...'Z'   65-90
            for (int i = 0; i < 10; i++)
            {
                code39Dict.Add((char)(i + 48), i);
                code39DictI.Add(i, (char)(i + 48));
            }
            for (int i = 0; i < 26; i++)
            {
                code39Dict.Add((char)(i + 65), i + 10);
                code39DictI.Add(i + 10, (char)(i + 65));
            }
        }

        /// <summary>
        /// Clears first so that repeated calls don't fail on duplicate keys in Hashtable.Add. Each
        /// entry is 12 characters, and printBarcode draws '1' as a black module and '0' as a white
        /// one.
        /// </summary>
        private void init_Code39()
        {
            C39_Code.Clear();
            C39_Code.Add('0', "101001101101");
            C39_Code.Add('1', "110100101011");
            C39_Code.Add('2', "101100101011");
            C39_Code.Add('3', "110110010101");
            C39_Code.Add('4', "101001101011");
            C39_Code.Add('5', "110100110101");
            C39_Code.Add('6', "101100110101");
            C39_Code.Add('7', "101001011011");
            C39_Code.Add('8', "110100101101");
            C39_Code.Add('9', "101100101101");
            C39_Code.Add('A', "110101001011");
            C39_Code.Add('B', "101101001011");
            C39_Code.Add('C', "110110100101");
            C39_Code.Add('D', "101011001011");
            C39_Code.Add('E', "110101100101");
            C39_Code.Add('F', "101101100101");
            C39_Code.Add('G', "101010011011");
            C39_Code.Add('H', "110101001101");
            C39_Code.Add('I', "101101001101");
            C39_Code.Add('J', "101011001101");
            C39_Code.Add('K', "110101010011");
            C39_Code.Add('L', "101101010011");
            C39_Code.Add('M', "110110101001");
            C39_Code.Add('N', "101011010011");
            C39_Code.Add('O', "110101101001");
            C39_Code.Add('P', "101101101001");
            C39_Code.Add('Q', "101010110011");
            C39_Code.Add('R', "110101011001");
            C39_Code.Add('S', "101101011001");
            C39_Code.Add('T', "101011011001");
            C39_Code.Add('U', "110010101011");
            C39_Code.Add('V', "100110101011");
            C39_Code.Add('W', "110011010101");
            C39_Code.Add('X', "100101101011");
            C39_Code.Add('Y', "110010110101");
            C39_Code.Add('Z', "100110110101");
            C39_Code.Add('-', "100101011011");
            C39_Code.Add('.', "110010101101");
            C39_Code.Add(' ', "100110101101");
            C39_Code.Add('$', "100100100101");
            C39_Code.Add('/', "100100101001");
            C39_Code.Add('+', "100101001001");
            C39_Code.Add('%', "101001001001");
            C39_Code.Add('*', "100101101101");
        }

        /// <summary>
        /// The result is the start pattern, a '0' gap, each character's pattern followed by a '0'
        /// gap, then the closing pattern. For 13 input characters that is 12 + 1 + 13 × 13 + 12 =
        /// 194 modules.
        /// </summary>
        private string Encode_Code39(string bcode)
        {
            init_Code39();
            //построявам кода
            string str = C39_Code['*'].ToString(); //поставям * в началото
            str += "0"; //разделително
            try
            {
                foreach (char c in bcode)
                {
                    // A character with no entry, a lowercase letter included, makes the Hashtable
                    // indexer return null, so ToString throws and the catch turns the whole result
                    // into an empty string.
                    str += C39_Code[c].ToString();
                    str += "0";                  //разделително
                }
                str += C39_Code['*'].ToString(); //поставям * в края
            }
            catch(Exception)
            {
                str = String.Empty;
            }
            C39_Code.Clear();
            return str;  //върни на изхода готовия код
        }

        /// <summary>
        /// Each '#' takes the next data character and any other format character is copied as is,
        /// and the loop stops as soon as the data runs out. Data "AB1234567890C" with "## #### ###
        /// ### #" gives "AB 1234 567 890 C". Data beyond the number of '#' is dropped, and so are
        /// literal characters after the last data character used.
        /// </summary>
        public string formatValue(string dataString, string formatString)
        {
            //функция за анализ и постановка на данни над баркода
            if (formatString.Length == 0) return dataString; //ако формат стринга е празен се връща данни

            int pos = 0;
            string temp = "";
            for (int i = 0; i < formatString.Length; i++)
            {
                if (pos >= dataString.Length)
                    break;

                if (formatString[i] == '#')
                {
                    temp += dataString[pos].ToString();
                    pos++;
                }
                else
                {
                    temp += formatString[i].ToString();
                }
            }

            return temp;
        }

        private float Calc(string data, string DPI)
        {
            return (float)(Convert.ToDouble(data) / 25.4 * Convert.ToDouble(DPI));
        }

        /// <summary>
        /// Converts millimetres to units at 100 per inch, the scale of the default print page unit:
        /// Calc("3") = 3 / 25.4 × 100 ≈ 11.81.
        /// </summary>
        private float Calc(string data)
        {                        
            return (float)(Convert.ToDouble(data) / 25.4 * 100); //converted to pixels
        }

        public void printBarcode(string barcode, string formatString, float posX, float posY, float sizeX, float sizeY, PrintPageEventArgs ev)
        {
            //отпечатъка на баркода върху страницата

            string code = Encode_Code39(barcode); //формиране на кода , т.б. баркод за печатане

            // mx is a 3 mm margin kept inside the box on each side.
            float mx = Calc("3");

            // The font size is chosen so the caption roughly spans the box: with sizeX 200 and a
            // 17-character caption, (200 − 35.43) / 17 ≈ 9.68 points.
            Font format_Font = new Font("Courier New", (sizeX - mx * 3) / formatValue(barcode, formatString).Length, FontStyle.Bold); //формат на реда за текст

            //вар за изчисл и разглеждане в цикъла при печатане
            float pos = 0; //pos е първоначалната позиция по Х за старта и всеки печат на единица

            // Each module gets an equal share of the width left after two margins: 194 modules in
            // a 200-wide box get (200 − 23.62) / 194 ≈ 0.91 units each.
            float stepX = (sizeX - mx * 2) / code.Length;
            Color color = Color.Black;

            //вар с коор. за стартиране на цикъл печат
            pos = 0;
            int i = 0; //за работа с кода в цикъла

            // Draws one vertical line per module, stepX wide, from the top margin down to just
            // above the caption. The index check paints white if float rounding lets the loop take
            // one more step.
            while (pos < code.Length * stepX) //размера на стъпката
            {
                if (i < code.Length)
                {
                    if (code[i] == '1') color = Color.Black;
                    if (code[i] == '0') color = Color.White;
                }
                else color = Color.White;

                using (Pen pen = new Pen(color, stepX))
                    ev.Graphics.DrawLine(pen, posX + pos + mx, posY + mx, posX + pos + mx, posY + sizeY - format_Font.GetHeight(ev.Graphics) - mx - 3 ); //ширината е размера на стъпката линии
                pos += stepX;
                i++;
            }

            //действия с данните, който ще отидат на формат печатане
            ev.Graphics.DrawString(formatValue(barcode, formatString), format_Font,
                                   Brushes.Black, posX + (sizeX - ev.Graphics.MeasureString(formatValue(barcode, formatString), format_Font).Width) / 2, posY + sizeY - format_Font.GetHeight(ev.Graphics) - mx); //на определено място на страницата
        }

        /// <summary>
        /// Appends the sum of the 0-35 values of all characters, modulo 36, mapped back to a
        /// character. For "AB12" the sum is 10 + 11 + 1 + 2 = 24, so 'O' is appended. Any character
        /// outside 0-9 and A-Z makes the dictionary lookup throw KeyNotFoundException.
        /// </summary>
        public void CheckSumCalculate(ref string bcode)
        {
            int sumInt = 0;
            for (int i = 0; i < bcode.Length; i++)
            {
                sumInt = sumInt + code39Dict[bcode[i]]; //черпя цифровия код на всеки символ
            }
            bcode = bcode + code39DictI[sumInt % 36].ToString();
        }

        /// <summary>
        /// Adds one, in base 36, to the part after the first six characters, then appends a new
        /// check character. The last character is treated as the old check character and is
        /// dropped. For "ABCDEF0129X" the body "0129" becomes "012A", so 9 is followed by A. A code
        /// shorter than six characters makes Substring throw.
        /// </summary>
        public void IncrementCode(ref string bcode)
        {
            string r = bcode.Substring(6, bcode.Length - 6);
            string temp = "";
            for (int i = r.Length - 2; i >= 0; i--)
            {
                if (code39Dict[r[i]] + 1 > 35)
                {
                    // Z rolls over to 0 and the loop moves one place left to carry; if every
                    // character is Z, the body becomes all zeros.
                    temp = code39DictI[0].ToString() + temp;
                }
                else
                {
                    temp = code39DictI[code39Dict[r[i]] + 1].ToString() + temp;
                    temp = r.Substring(0, i) + temp;
                    break;
                }
            }

            bcode = bcode.Substring(0, 6) + temp;
            CheckSumCalculate(ref bcode);
        }
    }
}
