namespace MiraLin
{
    partial class frmDocViewer
    {
        /// <summary>The document's bytes and its extension with the dot (".docx"); set before the form is shown.</summary>
        public byte[] MyFile;
        public string Ext;

        private DevExpress.XtraRichEdit.RichEditControl richEditControl1;

        private void InitializeComponent()
        {
            this.richEditControl1 = new DevExpress.XtraRichEdit.RichEditControl();
            this.SuspendLayout();
            // richEditControl1
            this.richEditControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richEditControl1.Name = "richEditControl1";
            this.richEditControl1.ReadOnly = true;
            this.richEditControl1.TabIndex = 0;
            // frmDocViewer
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.richEditControl1);
            this.Name = "frmDocViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Document Viewer";
            this.Load += new System.EventHandler(this.frmDocViewer_Load);
            this.ResumeLayout(false);
        }
    }
}
