/*
 * Stand-in for the VSTO runtime (Microsoft.Office.Tools), which can't be had here: the add-in's
 * base class, which the host starts and shuts down, and the ribbon controls that the add-in hands
 * to the host. Only the members that the add-in and the host call are here.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools.Excel
{
    public abstract class AddInBase
    {
        public event EventHandler Startup;
        public event EventHandler Shutdown;

        /// <summary>
        /// The add-in's generated part: it runs before Startup is raised.
        /// </summary>
        protected abstract void Initialize();

        /// <summary>
        /// The ribbons that the host shows; none unless the add-in hands some.
        /// </summary>
        public virtual RibbonBase[] CreateRibbonObjects()
        {
            return new RibbonBase[0];
        }

        public void Start()
        {
            Initialize();
            if (Startup != null)
                Startup(this, EventArgs.Empty);
        }

        public void Stop()
        {
            if (Shutdown != null)
                Shutdown(this, EventArgs.Empty);
        }
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonBase
    {
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
    }

    public class RibbonTab
    {
        public string Label { get; set; }
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup
    {
        public string Label { get; set; }
        public List<RibbonButton> Items { get; } = new List<RibbonButton>();
    }

    public class RibbonButton
    {
        public string Label { get; set; }
        public event RibbonControlEventHandler Click;

        /// <summary>
        /// The host calls this when the user presses the button.
        /// </summary>
        public void PerformClick()
        {
            if (Click != null)
                Click(this, new RibbonControlEventArgs());
        }
    }

    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
    }
}
