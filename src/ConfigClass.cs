/*
 * The add-in's startup arguments, given as name=value (for example printDocNotification=true
 * noOfCopy=2 senderIndex=AB12). An argument whose name is no field here, or whose value doesn't
 * convert to the field's type, leaves that field at its default: both address blocks printed,
 * sender checks on, one copy, envelope mode, and margins and print size that place the envelope
 * text on its 1100 by 620 paper: 50 left, above and right, 450 below. The large bottom margin is
 * for Mono's libgdiplus, which places printed text about 1.39 times further from the page's corner
 * than it should, so the receiver's lines, which end on the bottom margin, would else fall below
 * the paper's edge.
 */
using System;
using System.Globalization;
using System.Reflection;

namespace AddIn_StartupArguments
{
    public class ConfigClass
    {
        public bool printSenderInfo = true;
        public bool printReceiverInfo = true;
        public bool printReceiverAddress = true;
        public bool enablePrintSenderInfo = true;
        public bool printDocNotification = false;
        public int noOfCopy = 1;
        public int topMargin = 50;
        public int leftMargin = 50;
        public int printHeight = 120;
        public int printWidth = 1000;
        public string senderIndex = string.Empty;

        public ConfigClass(string[] startupArguments)
        {
            foreach (string argument in startupArguments)
            {
                string[] pair = argument.Split(new[] { '=' }, 2);
                FieldInfo field = GetType().GetField(pair[0]);
                if (field == null || pair.Length < 2)
                    continue;
                try
                {
                    field.SetValue(this, Convert.ChangeType(pair[1], field.FieldType, CultureInfo.InvariantCulture));
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
