/*
 * Shows a spreadsheet held in memory. When the form loads, the bytes in MyFile are wrapped in a
 * stream and passed to the spreadsheet control, in a format chosen from the extension in Ext.
 * InitializeComponent must run first so that the control exists before the Load handler uses it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet;
using System.IO;

namespace MiraLin
{
    public partial class frmXLViewer : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;

        public frmXLViewer()
        {
            InitializeComponent();
        }

        private void frmXLViewer_Load(object sender, System.EventArgs e)
        {
            MemoryStream dms = new MemoryStream(MyFile);
            // Matching is exact and case-sensitive, so ".XLSX" or an extension without its leading
            // dot matches no case; the control then stays empty and no error is raised.
            switch (Ext)
            {
                case ".xls":
                    spreadsheetControl1.Document.LoadDocument(dms, DevExpress.Spreadsheet.DocumentFormat.Xls);
                    break;
                case ".xlsx":
                    spreadsheetControl1.Document.LoadDocument(dms, DevExpress.Spreadsheet.DocumentFormat.OpenXml);
                    break;
                case ".xlsm":
                    spreadsheetControl1.Document.LoadDocument(dms, DevExpress.Spreadsheet.DocumentFormat.Xlsm);
                    break;
                case ".txt":
                    spreadsheetControl1.Document.LoadDocument(dms, DevExpress.Spreadsheet.DocumentFormat.Text);
                    break;
                case ".xltx":
                    spreadsheetControl1.Document.LoadDocument(dms, DevExpress.Spreadsheet.DocumentFormat.Xltx);
                    break;
                case ".xlt":
                    spreadsheetControl1.Document.LoadDocument(dms, DevExpress.Spreadsheet.DocumentFormat.Xlt);
                    break;
                case ".csv":
                    spreadsheetControl1.Document.LoadDocument(dms, DevExpress.Spreadsheet.DocumentFormat.Csv);
                    break;
            }
        }

        /// <summary>
        /// Releases the designer-created components only when disposing explicitly, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
