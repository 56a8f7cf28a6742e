/*
 * Lays out a vertical stack of captioned editors for importing a customer list from a workbook,
 * placing each one through AddRow. All editors and buttons are public, and no handlers are
 * attached here, so their values are read and their clicks handled by the hosting code.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MiraLin
{
    /// <summary>
    /// The import side of frmTempCust: the company the list belongs to, the workbook to open, its sheets, the first
    /// data row and which column holds the e-mail, ID number, name, surname and cell number (the form fills the column
    /// choices from the sheet and wires the buttons).
    /// </summary>
    public class ctrlTempCustExcelAdd : XtraUserControl
    {
        public TextEdit txtCompName;
        public SimpleButton btnOpenFile;
        public ListBoxControl lstExcelIndex;
        public SpinEdit seRowStart;
        public RadioGroup cmbMailField;
        public RadioGroup cmbIDField;
        public RadioGroup cmbNameField;
        public RadioGroup cmbSurnameField;
        public RadioGroup cmbCell;
        public SimpleButton btnProcessFile;

        public ctrlTempCustExcelAdd()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtCompName = new TextEdit();
            this.btnOpenFile = new SimpleButton();
            this.lstExcelIndex = new ListBoxControl();
            this.seRowStart = new SpinEdit();
            this.cmbMailField = new RadioGroup();
            this.cmbIDField = new RadioGroup();
            this.cmbNameField = new RadioGroup();
            this.cmbSurnameField = new RadioGroup();
            this.cmbCell = new RadioGroup();
            this.btnProcessFile = new SimpleButton();

            int y = 6;
            AddRow("Company:", this.txtCompName, ref y, 22);
            this.txtCompName.Name = "txtCompName";
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Text = "Open workbook";
            AddRow(null, this.btnOpenFile, ref y, 26);
            this.lstExcelIndex.Name = "lstExcelIndex";
            AddRow("Sheets:", this.lstExcelIndex, ref y, 70);
            this.seRowStart.Name = "seRowStart";
            this.seRowStart.Properties.MinValue = 0;
            this.seRowStart.Properties.MaxValue = 100000;
            this.seRowStart.Value = 0;
            AddRow("First data row:", this.seRowStart, ref y, 22);
            this.cmbMailField.Name = "cmbMailField";
            AddRow("E-mail column:", this.cmbMailField, ref y, 90);
            this.cmbIDField.Name = "cmbIDField";
            AddRow("ID number column:", this.cmbIDField, ref y, 90);
            this.cmbNameField.Name = "cmbNameField";
            AddRow("Name column:", this.cmbNameField, ref y, 90);
            this.cmbSurnameField.Name = "cmbSurnameField";
            AddRow("Surname column:", this.cmbSurnameField, ref y, 90);
            this.cmbCell.Name = "cmbCell";
            AddRow("Cell number column:", this.cmbCell, ref y, 90);
            this.btnProcessFile.Name = "btnProcessFile";
            this.btnProcessFile.Text = "Read the list";
            AddRow(null, this.btnProcessFile, ref y, 26);

            this.AutoScroll = true;
            this.Name = "ctrlTempCustExcelAdd";
            this.Size = new System.Drawing.Size(260, y + 6);
        }

        /// <summary>
        /// Uses y as a running cursor. A caption takes 16 pixels, then the control takes its height
        /// plus a 6-pixel gap. For example, starting at y=6, the Company row puts its label at 6
        /// and the text box at 22, and leaves y at 50.
        /// </summary>
        private void AddRow(string caption, Control c, ref int y, int height)
        {
            if (caption != null)
            {
                LabelControl l = new LabelControl();
                l.Text = caption;
                l.Location = new System.Drawing.Point(6, y);
                this.Controls.Add(l);
                y += 16;
            }
            c.Location = new System.Drawing.Point(6, y);
            c.Size = new System.Drawing.Size(230, height);
            this.Controls.Add(c);
            y += height + 6;
        }
    }
}
