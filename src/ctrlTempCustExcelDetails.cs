/*
 * Splits the control into a spreadsheet view above a read-only grid bound to bsTempCust, with a
 * bottom panel holding the save button. These parts are public fields with no handlers attached
 * here, so loading the workbook, filling bsTempCust and saving are all driven from outside this
 * control.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraSpreadsheet;

namespace MiraLin
{
    /// <summary>
    /// The detail side of the spreadsheet import of frmTempCust: the opened workbook (ExclControl), the temporary
    /// customers read from it (bsTempCust) and the button that stores them (wired by the form).
    /// </summary>
    public class ctrlTempCustExcelDetails : XtraUserControl
    {
        public SpreadsheetControl ExclControl;
        public BindingSource bsTempCust;
        public SimpleButton btnSaveFile;
        private GridControl gdTempCust;
        private GridView gvTempCust;
        private PanelControl pnlBottom;
        private SplitContainer splitter;

        public ctrlTempCustExcelDetails()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.ExclControl = new SpreadsheetControl();
            this.bsTempCust = new BindingSource();
            this.btnSaveFile = new SimpleButton();
            this.gdTempCust = new GridControl();
            this.gvTempCust = new GridView();
            this.pnlBottom = new PanelControl();
            this.splitter = new SplitContainer();

            this.splitter.Dock = DockStyle.Fill;
            this.splitter.Orientation = Orientation.Horizontal;
            this.splitter.SplitterDistance = 220;
            this.splitter.Panel1.Controls.Add(this.ExclControl);
            this.splitter.Panel2.Controls.Add(this.gdTempCust);
            this.ExclControl.Dock = DockStyle.Fill;
            this.ExclControl.Name = "ExclControl";

            this.gdTempCust.DataSource = this.bsTempCust;
            this.gdTempCust.Dock = DockStyle.Fill;
            this.gdTempCust.MainView = this.gvTempCust;
            this.gdTempCust.Name = "gdTempCust";
            this.gdTempCust.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvTempCust });
            this.gvTempCust.GridControl = this.gdTempCust;
            this.gvTempCust.OptionsBehavior.Editable = false;

            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Height = 36;
            this.pnlBottom.Controls.Add(this.btnSaveFile);
            this.btnSaveFile.Location = new System.Drawing.Point(6, 5);
            this.btnSaveFile.Size = new System.Drawing.Size(120, 26);
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.Text = "Save list";

            this.Controls.Add(this.splitter);
            this.Controls.Add(this.pnlBottom);
            this.Name = "ctrlTempCustExcelDetails";
            this.Size = new System.Drawing.Size(600, 460);
        }
    }
}
