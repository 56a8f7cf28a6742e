/*
 * Shows a document held in memory as a byte array in a rich-edit control, picking the load format
 * from the extension string when the form loads.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;

namespace MiraLin
{
    public partial class frmDocViewer : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;

        public frmDocViewer()
        {
            InitializeComponent();
        }

        private void frmDocViewer_Load(object sender, EventArgs e)
        {
            // MyFile must hold bytes before the form loads, because the MemoryStream constructor
            // throws on a null array.
            var memStream = new System.IO.MemoryStream(MyFile);

            // Matching is exact and case-sensitive, so ".DOCX" or any unlisted extension loads
            // nothing and the control stays empty.
            switch (Ext)
            {
                case ".doc":
                    richEditControl1.LoadDocument(memStream, DocumentFormat.Doc);
                    break;
                case ".docx":
                    richEditControl1.LoadDocument(memStream, DocumentFormat.OpenXml);
                    break;
                case ".rtf":
                    richEditControl1.LoadDocument(memStream, DocumentFormat.Rtf);
                    break;
                case ".txt":
                    richEditControl1.LoadDocument(memStream, DocumentFormat.PlainText);
                    break;
                case ".html":
                    richEditControl1.LoadDocument(memStream, DocumentFormat.Html);
                    break;
                // Files ending in .xml are read as WordML, not as generic XML.
                case ".xml":
                    richEditControl1.LoadDocument(memStream, DocumentFormat.WordML);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
