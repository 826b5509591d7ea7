namespace PrintBarcodeExcel
{
    partial class PrintRibbon
    {
        private void InitializeComponent()
        {
            this.tab = new Microsoft.Office.Tools.Ribbon.RibbonTab();
            this.group = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.printWindowButton = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.quickPrintButton = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.helpButton = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            // 
            // tab
            // 
            this.tab.Label = "Баркод";
            this.tab.Groups.Add(this.group);
            // 
            // group
            // 
            this.group.Label = "Печат на плик и ИД";
            this.group.Items.Add(this.printWindowButton);
            this.group.Items.Add(this.quickPrintButton);
            this.group.Items.Add(this.helpButton);
            // 
            // printWindowButton
            // 
            this.printWindowButton.Label = "Печат";
            this.printWindowButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.printWindowButton_Click);
            // 
            // quickPrintButton
            // 
            this.quickPrintButton.Label = "Бърз печат";
            this.quickPrintButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.quickPrintButton_Click);
            // 
            // helpButton
            // 
            this.helpButton.Label = "Помощ";
            this.helpButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.helpButton_Click);
            // 
            // PrintRibbon
            // 
            this.Tabs.Add(this.tab);
        }

        private Microsoft.Office.Tools.Ribbon.RibbonTab tab;
        private Microsoft.Office.Tools.Ribbon.RibbonGroup group;
        private Microsoft.Office.Tools.Ribbon.RibbonButton printWindowButton;
        private Microsoft.Office.Tools.Ribbon.RibbonButton quickPrintButton;
        private Microsoft.Office.Tools.Ribbon.RibbonButton helpButton;
    }
}
