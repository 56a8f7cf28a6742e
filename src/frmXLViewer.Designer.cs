namespace MiraLin
{
    partial class frmXLViewer
    {
        /// <summary>The spreadsheet's bytes and its extension with the dot (".xlsx"); set before the form is shown.</summary>
        public byte[] MyFile;
        public string Ext;

        private DevExpress.XtraSpreadsheet.SpreadsheetControl spreadsheetControl1;

        private void InitializeComponent()
        {
            this.spreadsheetControl1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.SuspendLayout();
            // spreadsheetControl1
            this.spreadsheetControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spreadsheetControl1.Name = "spreadsheetControl1";
            this.spreadsheetControl1.TabIndex = 0;
            // frmXLViewer
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.spreadsheetControl1);
            this.Name = "frmXLViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Spreadsheet Viewer";
            this.Load += new System.EventHandler(this.frmXLViewer_Load);
            this.ResumeLayout(false);
        }
    }
}
