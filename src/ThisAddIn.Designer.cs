/*
 * The add-in's generated part. The host creates ThisAddIn with Excel's application and the add-in's
 * startup arguments, which fill confClass, then starts it: ThisAddIn_InternalStartup runs before
 * Startup is raised. The ribbon is handed to the host from here.
 */
namespace PrintBarcodeExcel
{
    public partial class ThisAddIn : Microsoft.Office.Tools.Excel.AddInBase
    {
        internal Microsoft.Office.Interop.Excel.Application Application;

        public ThisAddIn(Microsoft.Office.Interop.Excel.Application application, string[] startupArguments)
        {
            this.Application = application;
            this.confClass = new AddIn_StartupArguments.ConfigClass(startupArguments);
            Globals.ThisAddIn = this;
        }

        protected override void Initialize()
        {
            this.ThisAddIn_InternalStartup();
        }

        public override Microsoft.Office.Tools.Ribbon.RibbonBase[] CreateRibbonObjects()
        {
            return new Microsoft.Office.Tools.Ribbon.RibbonBase[] { new PrintRibbon() };
        }
    }

    internal static class Globals
    {
        internal static ThisAddIn ThisAddIn { get; set; }
    }
}
