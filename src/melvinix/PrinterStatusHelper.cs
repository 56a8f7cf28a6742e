/*
 * Tells whether a printer named in the user's printer settings can be printed to. Callers compare
 * the result's text with "Online" before they print a receipt, an A4 copy or a label.
 */
using System.Drawing.Printing;

namespace melvinix
{
    public static class PrinterStatusHelper
    {
        public enum PrinterStatus
        {
            Online,
            Offline,
            NotSet
        }

        /// <summary>
        /// NotSet when no printer name is given; Online when the name is a printer installed on
        /// this machine (the print system accepts it); Offline otherwise.
        /// </summary>
        public static PrinterStatus CheckPrinterStatus(string printerName)
        {
            if (string.IsNullOrWhiteSpace(printerName))
                return PrinterStatus.NotSet;
            try
            {
                var settings = new PrinterSettings { PrinterName = printerName.Trim() };
                return settings.IsValid ? PrinterStatus.Online : PrinterStatus.Offline;
            }
            catch (System.Exception)
            {
                return PrinterStatus.Offline;
            }
        }
    }
}
