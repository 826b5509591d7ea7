/*
 * Holds one address as seven strings (names, street address, region, postcode, city and a bar code
 * value) that pass from the worksheet reader to the page drawers.
 */
namespace PrintBarcodeExcel
{
    public class MailData
    {
        public string name { get; set; }
        public string name2 { get; set; }
        public string address { get; set; }
        public string region { get; set; }
        public string postCode { get; set; }
        public string city { get; set; }
        public string barcode { get; set; }

        public MailData(string name, string name2, string address, string region, string postCode, string city, string barcode)
        {
            this.name = name;
            this.name2 = name2;
            this.address = address;
            this.region = region;
            this.postCode = postCode;
            this.city = city;
            this.barcode = barcode;
        }

        /// <summary>
        /// The shorter constructors fill every field they omit with an empty string, not null, so
        /// the printing code sees empty text for it.
        /// </summary>
        public MailData(string name, string name2, string address, string region, string postCode, string city)
            : this(name, name2, address, region, postCode, city, string.Empty)
        { }

        public MailData()
            : this(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty)
        { }
    }
}
