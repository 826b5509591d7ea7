namespace PrintBarcodeExcel.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("PrintBarcodeExcel.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// The delivery notice's form art, drawn under the notice's text and bar code.
        /// </summary>
        internal static global::System.Drawing.Bitmap DeliveryNotification
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("DeliveryNotification"); }
        }

        /// <summary>
        /// The help text in RTF, shown by HelpForm.
        /// </summary>
        internal static string Help
        {
            get { return ResourceManager.GetString("Help"); }
        }
    }
}
