/*
 * Hosts a quick-customer screen that swaps pairs of user controls into the list and detail panels:
 * either a company list with its temporary customers, or an Excel import view. Load and the radio
 * group both pick the pair from LastIndex. On the import path, opening a file loads it into the
 * spreadsheet control and lists its sheets, and choosing a sheet fills five column pickers from
 * the first row of its used range. Processing then reads rows into TempCustList, and saving checks
 * each entry against existing customers by ID or e-mail before inserting it through the Customers
 * helpers. The pickers, the used range and TempCustList are the state these steps share, so they
 * must run in that order.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmTempCust : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The four view controls are created once and reused, so a loaded workbook, picker choices
        /// and grid bindings survive switching views.
        /// </summary>
        private ctrlTempCompList TempListCTL = new ctrlTempCompList();
        private ctrlTempCustDetails TempDetCTL = new ctrlTempCustDetails();
        private ctrlTempCustExcelAdd ExcelAddCTL = new ctrlTempCustExcelAdd();
        private ctrlTempCustExcelDetails ExcelDetCTL = new ctrlTempCustExcelDetails();
        private FeroxDataContext db = new FeroxDataContext();
        /// <summary>
        /// Holds the rows read by the last processing run; it is cleared at the start of each run
        /// and is what a save iterates.
        /// </summary>
        private List<TemporaryCustomer> TempCustList = new List<TemporaryCustomer>();


        /// <summary>
        /// Index of the chosen view: 0 is the temporary customer list and 1 is the Excel import.
        /// Load reads it, so a caller can set it before showing the form; it defaults to 0.
        /// </summary>
        public int LastIndex;
        /// <summary>
        /// When true, returning to the list view or closing the form asks for confirmation first.
        /// </summary>
        public bool IsNew;

        public frmTempCust()
        {
            InitializeComponent();
            // These controls are built in code rather than by the designer, so their events are
            // wired here, once, to this form's handlers.
            this.TempListCTL.lstCompList.SelectedValueChanged += new System.EventHandler(this.lstCompList_SelectedValueChanged);
            this.ExcelAddCTL.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            this.ExcelAddCTL.lstExcelIndex.SelectedIndexChanged += new System.EventHandler(this.lstExcelIndex_SelectedIndexChanged);
            this.ExcelAddCTL.btnProcessFile.Click += new System.EventHandler(this.btnProcessFile_Click);
            this.ExcelDetCTL.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);

        }

        private void frmTempCust_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < this.pnlList.Controls.Count; i++)
            {
                this.pnlList.Controls.RemoveAt(i);
            }
            for (int i = 0; i < this.pnlDetails.Controls.Count; i++)
            {
                this.pnlDetails.Controls.RemoveAt(i);
            }

            // Any value other than 0 or 1 leaves both panels without a view.
            switch (LastIndex)
            {
                case 0:
                    this.TempListCTL.Dock = DockStyle.Fill;
                    this.pnlList.Controls.Add(this.TempListCTL);
                    this.TempDetCTL.Dock = DockStyle.Fill;
                    this.pnlDetails.Controls.Add(this.TempDetCTL);
                    pnlList.Text = "Manage Temp Customers";
                    break;
                case 1: //Excel List
                    this.ExcelAddCTL.Dock = DockStyle.Fill;
                    this.pnlList.Controls.Add(this.ExcelAddCTL);
                    this.ExcelDetCTL.Dock = DockStyle.Fill;
                    this.pnlDetails.Controls.Add(this.ExcelDetCTL);
                    pnlList.Text = "Excel Configuration";
                    break;
            }
        }

        private void rGroupFormView_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup rGroupFormView = sender as RadioGroup;

            // Stored so the chosen view is kept on the form while it lives.
            LastIndex = rGroupFormView.SelectedIndex;

            //Clear all controls
            for (int i = 0; i < this.pnlList.Controls.Count; i++)
            {
                this.pnlList.Controls.RemoveAt(i);
            }
            for (int i = 0; i < this.pnlDetails.Controls.Count; i++)
            {
                this.pnlDetails.Controls.RemoveAt(i);
            }

            switch (LastIndex)
            {
                case 0: //Revert backto List Form
                    if (IsNew == true)
                    {
                        DialogResult dlgResult = DevExpress.XtraEditors.XtraMessageBox.Show("Are you sure you want to cancel adding the new list?",
                            "Cancel List", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (dlgResult == DialogResult.Yes)
                        {
                            this.TempListCTL.Dock = DockStyle.Fill;
                            this.pnlList.Controls.Add(this.TempListCTL);
                            this.TempDetCTL.Dock = DockStyle.Fill;
                            this.pnlDetails.Controls.Add(this.TempDetCTL);
                            pnlList.Text = "Manage Temp Customers";
                        }
                        else
                        {
                            // Answering No puts the radio back on the import view. That change
                            // raises this handler again with index 1, which refills the panels
                            // that were just emptied.
                            this.rGroupFormView.SelectedIndex = 1;
                        }
                    }
                    else
                    {
                        this.TempListCTL.Dock = DockStyle.Fill;
                        this.pnlList.Controls.Add(this.TempListCTL);
                        this.TempDetCTL.Dock = DockStyle.Fill;
                        this.pnlDetails.Controls.Add(this.TempDetCTL);
                        pnlList.Text = "Manage Temp Customers";
                    }
                    break;
                case 1: //Excel List
                    this.ExcelAddCTL.Dock = DockStyle.Fill;
                    this.pnlList.Controls.Add(this.ExcelAddCTL);
                    this.ExcelDetCTL.Dock = DockStyle.Fill;
                    this.pnlDetails.Controls.Add(this.ExcelDetCTL);
                    pnlList.Text = "Excel Configuration";
                    break;
            }
        }


        private void lstCompList_SelectedValueChanged(object sender, EventArgs e)
        {
            if (TempListCTL.lstCompList.SelectedValue != null)
            {
                // The selected value is the company reference. The details control gets it, along
                // with a query over temporary customers whose ReferenceComp equals it.
                string RefCompany = TempListCTL.lstCompList.SelectedValue.ToString();

                TempDetCTL.CompName = RefCompany;
                TempDetCTL.bsTempList.DataSource = db.TemporaryCustomers.Where(T => T.ReferenceComp == RefCompany);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (IsNew == true)
            {
                DialogResult dlgResult = DevExpress.XtraEditors.XtraMessageBox.Show("Are you sure you want to cancel adding the new list?",
                    "Cancel List", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dlgResult == DialogResult.Yes)
                {
                    this.Dispose();
                    this.Close();
                }
            }
            else
            {
                this.Dispose();
                this.Close();
            }
        }

        #region EXCEL LISTS

        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            LoadExcelDocument();
            // Runs even when no new file was chosen, so the sheet list then describes the document
            // already in the spreadsheet control.
            PopulateSheetListBox();
        }


        public void LoadExcelDocument()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                // The dialog result is not checked. A cancelled dialog leaves FileName empty,
                // which shows the error and keeps whatever document was already loaded.
                ofd.ShowDialog();
                if (!string.IsNullOrEmpty(ofd.FileName))
                {
                    this.ExcelDetCTL.ExclControl.LoadDocument(ofd.FileName);
                }
                else
                {
                    XtraMessageBox.Show("Error Loading Document");
                }
            }
        }

        public void PopulateSheetListBox()
        {
            BindingSource BSE = new BindingSource();
            // The list box shows the workbook's worksheet collection through a binding source, so
            // each item is a Worksheet object that the selection handler casts back.
            BSE.DataSource = this.ExcelDetCTL.ExclControl.Document.Worksheets;

            this.ExcelAddCTL.lstExcelIndex.DataSource = BSE;
            // Makes the first sheet active before selecting the first item, so the column pickers
            // match the sheet shown.
            ActiveSheet = this.ExcelDetCTL.ExclControl.Document.Worksheets[0];
            this.ExcelAddCTL.lstExcelIndex.Refresh();
            this.ExcelAddCTL.lstExcelIndex.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads and sets the active sheet through the document's worksheet collection; setting it
        /// changes which sheet CurRange describes.
        /// </summary>
        private Worksheet ActiveSheet
        {
            get { return this.ExcelDetCTL.ExclControl.Document.Worksheets.ActiveWorksheet; }
            set { this.ExcelDetCTL.ExclControl.Document.Worksheets.ActiveWorksheet = value; }
        }

        /// <summary>
        /// Evaluated on every access, so it always reflects the active sheet's used range. Indices
        /// into it are relative to the range's top-left cell, not to cell A1.
        /// </summary>
        private Range CurRange
        {
            get { return this.ExcelDetCTL.ExclControl.ActiveWorksheet.GetUsedRange(); }
        }

        private void lstExcelIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The row-start spin value is read here; the loop below covers every column from the first.
            int RowStart = (int)this.ExcelAddCTL.seRowStart.Value;

            if (this.ExcelAddCTL.lstExcelIndex.SelectedItem != null)
            {
                // Switching the active sheet here is what makes the column lists below, and later
                // processing, use the chosen sheet.
                ActiveSheet = this.ExcelAddCTL.lstExcelIndex.SelectedItem as Worksheet;
            }

            // All five pickers are emptied before refilling, so switching sheets does not mix in
            // columns from the previous one.
            this.ExcelAddCTL.cmbMailField.Properties.Items.Clear();
            this.ExcelAddCTL.cmbIDField.Properties.Items.Clear();
            this.ExcelAddCTL.cmbNameField.Properties.Items.Clear();
            this.ExcelAddCTL.cmbSurnameField.Properties.Items.Clear();
            this.ExcelAddCTL.cmbCell.Properties.Items.Clear();

            // Indexing the range with a single index walks cells row by row, so for j below
            // ColumnCount, CurRange[j] is the j-th cell of the range's first row. Each picker gets
            // one item per column, labelled with the sheet column letter and that header cell's
            // value, for example "C [Email]". An item's position in a picker therefore equals the
            // column's offset within the used range, which processing relies on.
            for (int j = 0; j < CurRange.ColumnCount; j++)
            {
                //Load options for field selection
                this.ExcelAddCTL.cmbMailField.Properties.Items.Add(new RadioGroupItem(
                    string.Format("{0} [{1}]",
                    ExcelColumnFromNumber(CurRange[j].ColumnIndex),
                     CurRange[j].Value),
                    string.Format("{0} [{1}]",
                    ExcelColumnFromNumber(CurRange[j].ColumnIndex),
                     CurRange[j].Value)
                    ));

                //ID No 
                this.ExcelAddCTL.cmbIDField.Properties.Items.Add(new RadioGroupItem(
                    string.Format("{0} [{1}]",
                    ExcelColumnFromNumber(CurRange[j].ColumnIndex),
                     CurRange[j].Value),
                    string.Format("{0} [{1}]",
                    ExcelColumnFromNumber(CurRange[j].ColumnIndex),
                     CurRange[j].Value)
                    ));

                //Name field
                this.ExcelAddCTL.cmbNameField.Properties.Items.Add(new RadioGroupItem(
                    string.Format("{0} [{1}]",
                    ExcelColumnFromNumber(CurRange[j].ColumnIndex),
                     CurRange[j].Value),
                    string.Format("{0} [{1}]",
                    ExcelColumnFromNumber(CurRange[j].ColumnIndex),
                     CurRange[j].Value)
                    ));

                //Surname field
                this.ExcelAddCTL.cmbSurnameField.Properties.Items.Add(new RadioGroupItem(
                    string.Format("{0} [{1}]",
                    ExcelColumnFromNumber(CurRange[j].ColumnIndex),
                     CurRange[j].Value),
                    string.Format("{0} [{1}]",
                    ExcelColumnFromNumber(CurRange[j].ColumnIndex),
                     CurRange[j].Value)
                    ));

                //Cell
                this.ExcelAddCTL.cmbCell.Properties.Items.Add(new RadioGroupItem(
                    string.Format("{0} [{1}]",
                    ExcelColumnFromNumber(CurRange[j].ColumnIndex),
                     CurRange[j].Value),
                    string.Format("{0} [{1}]",
                    ExcelColumnFromNumber(CurRange[j].ColumnIndex),
                     CurRange[j].Value)
                    ));
            }
        }

        /// <summary>
        /// Turns a zero-based column index into its letter name: the remainder mod 26 gives the
        /// last letter, and the rest is carried to the left. Decimal division leaves fractions, but
        /// the char conversion truncates them. For example, 26 gives 'A' and leaves 25/26, which
        /// truncates to 'A' again; the value then drops below zero, giving "AA". Likewise 0 gives
        /// "A", 25 gives "Z" and 52 gives "BA".
        /// </summary>
        private static string ExcelColumnFromNumber(int column)
        {
            string columnString = "";
            decimal columnNumber = column;
            while (columnNumber >= 0)
            {
                decimal currentLetterNumber = columnNumber % 26;
                char currentLetter = (char)(currentLetterNumber + 65);
                columnString = currentLetter.ToString() + columnString;
                columnNumber = (columnNumber - (currentLetterNumber + 1)) / 26;
            }
            return columnString;
        }

        private void btnProcessFile_Click(object sender, EventArgs e)
        {
            // RowStart is an offset within the used range, not a sheet row number. With a header
            // in the range's first row, 1 starts at the first data row.
            int RowStart = (int)this.ExcelAddCTL.seRowStart.Value;
            // Every picker needs a choice, because each selected index is used directly as a
            // column offset below.
            if (ExcelAddCTL.cmbSurnameField.SelectedIndex < 0 || ExcelAddCTL.cmbNameField.SelectedIndex < 0 ||
                ExcelAddCTL.cmbMailField.SelectedIndex < 0 || ExcelAddCTL.cmbIDField.SelectedIndex < 0 ||
                ExcelAddCTL.cmbCell.SelectedIndex < 0)
            {
                XtraMessageBox.Show("Please select a column for every field before processing the file");
                return;
            }
            // Cleared first so processing again replaces the list rather than appending to it.
            TempCustList.Clear();
            // Reads rows from RowStart to the last used row; a RowStart at or beyond RowCount
            // yields an empty list.
            for (int j = RowStart; j < CurRange.RowCount; j++)
            {
                CellValue csSurname = CurRange[j, ExcelAddCTL.cmbSurnameField.SelectedIndex].Value;
                CellValue csName = CurRange[j, ExcelAddCTL.cmbNameField.SelectedIndex].Value;
                CellValue csMail = CurRange[j, ExcelAddCTL.cmbMailField.SelectedIndex].Value;
                CellValue csIDNo = CurRange[j, ExcelAddCTL.cmbIDField.SelectedIndex].Value;
                CellValue csCell = CurRange[j, ExcelAddCTL.cmbCell.SelectedIndex].Value;

                // Rows whose mail cell has no text value are skipped, so the mail column decides
                // which rows become entries.
                if (string.IsNullOrEmpty(csMail.TextValue) == false)
                {
                    // Each field is turned into a string by cell type: booleans as True or False,
                    // dates as short date strings, numbers by default formatting and text as is.
                    // Empty or other cells become an empty string.
                    TempCustList.Add(
                        new TemporaryCustomer()
                        {
                            CustIDNo = csIDNo.IsBoolean ? csIDNo.BooleanValue.ToString() :
                                   csIDNo.IsDateTime ? csIDNo.DateTimeValue.ToShortDateString() :
                                   csIDNo.IsEmpty ? "" :
                                   csIDNo.IsNumeric ? csIDNo.NumericValue.ToString() :
                                   csIDNo.IsText ? csIDNo.TextValue :
                                   string.Empty,
                            CustSurname = csSurname.IsBoolean ? csSurname.BooleanValue.ToString() :
                                   csSurname.IsDateTime ? csSurname.DateTimeValue.ToShortDateString() :
                                   csSurname.IsEmpty ? "" :
                                   csSurname.IsNumeric ? csSurname.NumericValue.ToString() :
                                   csSurname.IsText ? csSurname.TextValue :
                                   string.Empty,
                            CustMail = csMail.IsBoolean ? csMail.BooleanValue.ToString() :
                                   csMail.IsDateTime ? csMail.DateTimeValue.ToShortDateString() :
                                   csMail.IsEmpty ? "" :
                                   csMail.IsNumeric ? csMail.NumericValue.ToString() :
                                   csMail.IsText ? csMail.TextValue :
                                   string.Empty,
                            CustName = csName.IsBoolean ? csName.BooleanValue.ToString() :
                                   csName.IsDateTime ? csName.DateTimeValue.ToShortDateString() :
                                   csName.IsEmpty ? "" :
                                   csName.IsNumeric ? csName.NumericValue.ToString() :
                                   csName.IsText ? csName.TextValue :
                                   string.Empty,
                            CustCellNo = csCell.IsBoolean ? csCell.BooleanValue.ToString() :
                                   csCell.IsDateTime ? csCell.DateTimeValue.ToShortDateString() :
                                   csCell.IsEmpty ? "" :
                                   csCell.IsNumeric ? csCell.NumericValue.ToString() :
                                   csCell.IsText ? csCell.TextValue :
                                   string.Empty
                        });
                }
            }

            //Show Details
            this.ExcelDetCTL.bsTempCust.DataSource = TempCustList;
        }

        private void btnSaveFile_Click(object sender, EventArgs e)
        {
            // Nothing is saved unless a company name was typed; the trimmed name is stored with
            // every entry.
            if (this.ExcelAddCTL.txtCompName.Text != string.Empty)
            {
                string Company = this.ExcelAddCTL.txtCompName.Text.Trim();

                foreach (TemporaryCustomer tc in TempCustList)
                {
                    bool blnIDExists = false;
                    bool blnMailExists = false;
                    bool blnExists = false;

                    //Check if file has ID number
                    if (tc.CustIDNo.Trim().Length > 5)
                    {
                        // An ID is looked up only when its trimmed length is over five, so "12345"
                        // is not checked. blnIDExists records that the lookup ran, not that it
                        // matched.
                        blnExists = Customers.CheckIfCustomerExist(tc.CustIDNo.Trim());
                        blnIDExists = true;
                    }
                    //Check if file has email
                    if (blnExists == false && tc.CustMail.Contains("@"))
                    {
                        // The e-mail is looked up only when the ID check found nothing and the
                        // address contains an @.
                        blnExists = Customers.CheckIfCustomerExisteMail(tc.CustMail.Trim());
                        blnMailExists = true;
                    }



                    if (blnExists == false)
                    {
                        // An entry that neither check matched is inserted as a new temporary
                        // customer.
                        Customers.InsertTempCustomers(
                            Company,
                            tc.CustMail,
                            tc.CustIDNo,
                            tc.CustSurname,
                            tc.CustName, tc.CustCellNo,
                            DateTime.Now
                            );
                    }
                    else
                    {
                        // When both lookups ran, the ID found nothing and the e-mail matched, so
                        // the number from the e-mail lookup overwrites the ID result.
                        string customerNumber = "";

                        if (blnIDExists)
                        {
                            customerNumber = Customers.GetCustomerNumberByID(tc.CustIDNo.Trim());
                        }
                        if (blnMailExists)
                        {
                            customerNumber = Customers.GetCustomerNumberByeMail(tc.CustMail.Trim());
                        }

                        // blnExists is always true on this branch.
                        Customers.InsertTempCustIfExistInCustomers(
                            Company,
                            tc.CustMail,
                            tc.CustIDNo,
                            tc.CustSurname,
                            tc.CustName,
                            DateTime.Now,
                            customerNumber,
                            tc.CustCellNo,
                            blnExists);
                    }
                }
            }
            else
            {
                XtraMessageBox.Show("Please insert a Company Name before saving the list",
                    "Company Name Required",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
            }
        }
        #endregion


    }
}
