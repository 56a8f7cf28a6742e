/*
 * Lets a user enter serial and register numbers for the serial-tracked items on a goods-received
 * header, then writes them to the database. Before the form loads, the caller fills GRVH and
 * GRVLines. For existing receipts it also sets GRVSerialLines and IsNew, and for transfers the
 * transfer-request fields. Load fetches the firearm inventory group and the supplier licence, and
 * InitData turns each serial-tracked line into one editable row per unit. Grid edits are checked
 * against the other rows and the firearm register as cells change. Save walks the bound rows and
 * inserts serial transactions, inventory serial records and, for firearm rows, register entries,
 * each only when no matching record exists.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
using MelvinixDataLib.SerialNumbers;
using MelvinixTransfers;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using melvinix;

namespace MiraLin
{
    public partial class frmGRVSerialNumbers : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Long-lived data context shared by InitData and btnSave_Click; the Check helpers open
        /// their own short-lived contexts instead.
        /// </summary>
        MelvinixDataContext FDB = new MelvinixDataContext();

        /// <summary>
        /// Receipt lines supplied by the caller; InitData reads PartNumber and Qty from each.
        /// </summary>
        public List<GRVLine> GRVLines = new List<GRVLine>();
        /// <summary>
        /// Scratch list refilled for each receipt line in InitData with the saved serial records
        /// for that part, used only when IsNew is false.
        /// </summary>
        List<InventorySerialNumber> GRVSerialLinesByPart = new List<InventorySerialNumber>();

        /// <summary>
        /// Serial records already saved for this receipt, supplied by the caller and read only when
        /// IsNew is false.
        /// </summary>
        public List<InventorySerialNumber> GRVSerialLines = new List<InventorySerialNumber>();
        /// <summary>
        /// Register record fetched in InitData for the unit being built; it supplies the frame,
        /// receiver and PI numbers.
        /// </summary>
        FIREARMSALL FA = new FIREARMSALL();

        /// <summary>
        /// Receipt header supplied by the caller. It gives SNH its receipt, order and warehouse
        /// values, gives the supplier number for the licence lookup, and gives the supplier name
        /// and address lines written to the firearm register on save.
        /// </summary>
        public GRVHeader GRVH = new GRVHeader();
        /// <summary>
        /// Header object bound to bsNewSerialNumberHeader; its SerialNumbers member feeds the grid
        /// through bsSerialNumbers.
        /// </summary>
        NewSerialNumberHeader SNH = new NewSerialNumberHeader();
        /// <summary>
        /// Row list built by InitData and scanned by the in-list duplicate checks.
        /// </summary>
        List<NewSerialNumbers> SNL = new List<NewSerialNumbers>();
        /// <summary>
        /// Row being built in InitData or saved in btnSave_Click; InitData creates a new instance
        /// for each unit, so each row added to SNL is a separate object.
        /// </summary>
        NewSerialNumbers SNItem = new NewSerialNumbers();
        /// <summary>
        /// Transfer-in-transit records for the current part, refilled for each receipt line when
        /// IsFromTransferRequest is set; unit q of a part reads entry q-1.
        /// </summary>
        List<TransferStockInTransit> TSIT = new List<TransferStockInTransit>();

        /// <summary>
        /// Supplier licence fetched at load and passed to every firearm register insert.
        /// </summary>
        string FARLicense = "";
        /// <summary>
        /// Inventory group that marks an item as a firearm; InitData compares each part's group
        /// with it ordinally.
        /// </summary>
        string FAInvGroup = "";

        /// <summary>
        /// Row handle of the last focused or clicked row, updated by the three grid row handlers.
        /// </summary>
        int SelectedRow = 0;
        /// <summary>
        /// Set only after a save finishes without an exception; while it is false, btnClose_Click
        /// asks for confirmation.
        /// </summary>
        bool IsSaved = false;
        /// <summary>
        /// When false, InitData pre-fills rows from GRVSerialLines and the register instead of
        /// placeholder values.
        /// </summary>
        public bool IsNew = true;
        /// <summary>
        /// When true, InitData takes serial, frame and receiver numbers from transfer-in-transit
        /// records matching RequestingBranchCode and TransferRequestNumber.
        /// </summary>
        public bool IsFromTransferRequest = false;
        public string TransferRequestNumber = "";
        public string RequestingBranchCode = "";

        /// <summary>
        /// Which kind of cell the last CellValueChanged call handled; stored in CellThatChanged and
        /// switched on in gvSerialNumbers_KeyPress.
        /// </summary>
        enum CellChanged
        {
            SerialNumber,
            AltSerialNumber
        }

        /// <summary>
        /// Stays SerialNumber until a cell change sets it.
        /// </summary>
        CellChanged CellThatChanged = CellChanged.SerialNumber;

        public frmGRVSerialNumbers()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both lookups run before InitData builds any rows; Trim throws if GRVH.SupplierNumber is
        /// null, so the caller must set GRVH before the form is shown.
        /// </summary>
        private void frmGRVSerialNumbers_Load(object sender, EventArgs e)
        {
            FAInvGroup = FirearmsDL.GetFirearmsInventoryGroup();
            FARLicense = FirearmsDL.GetSupplierFARLicense(GRVH.SupplierNumber.Trim());
            InitData();
        }

        /// <summary>
        /// Builds SNH and SNL from the receipt lines. Each line whose part is serial-tracked adds
        /// Qty rows; other lines add nothing and do not advance the line counter.
        /// </summary>
        private void InitData()
        {
            SNH = new NewSerialNumberHeader();
            SNH.GRVNumber = GRVH.GRVNumber;
            SNH.OrderNumber = GRVH.OrderNumber;
            SNH.Warehouse = GRVH.WarehouseShortName;

            SNL = new List<NewSerialNumbers>();

            // i numbers every generated row across the receipt and becomes the row ID used by the
            // duplicate checks. j numbers the serial-tracked lines and becomes LineID. For two
            // serial lines with Qty 2 and 3, the rows get IDs 1 to 5 and LineIDs 1,1,2,2,2.
            int i = 1;
            int j = 1;
            foreach (GRVLine item in GRVLines)
            {
                bool isFA = false;
                bool isSER = InventoryDL.IsSerialInvItem(item.PartNumber);

                if (isSER == true)
                {
                    // The comparison is ordinal, so the part's group must equal FAInvGroup
                    // exactly, including case and spacing.
                    if (String.Compare(FAInvGroup, InventoryDL.GetInventoryItemGroup(item.PartNumber), StringComparison.Ordinal) == 0)
                    {
                        isFA = true;
                    }

                    if (this.IsFromTransferRequest == true)
                    {
                        TSIT = new List<TransferStockInTransit>();
                        using (TransfersDataContext TDB = new TransfersDataContext())
                        {
                            // Part codes are compared trimmed and upper-cased, while branch and
                            // request number must match exactly.
                            TSIT = (from q in TDB.TransferStockInTransits
                                    where q.RequestingBranch == this.RequestingBranchCode
                                       && q.TRNumber == this.TransferRequestNumber
                                       && q.ItemCode.ToUpper().Trim() == item.PartNumber.ToUpper().Trim()
                                    select q).ToList();
                        }
                    }

                    // The cast truncates a fractional quantity. A zero or negative quantity
                    // produces no rows but still advances j.
                    int qty = (int)item.Qty;

                    if (this.IsNew == false)
                    {
                        GRVSerialLinesByPart = new List<InventorySerialNumber>();
                        // Saved serials for this part, matched trimmed and upper-cased; their
                        // order in GRVSerialLines decides which unit each one fills.
                        GRVSerialLinesByPart = (from q in this.GRVSerialLines
                                                where q.PartNumber.ToUpper().Trim() == item.PartNumber.ToUpper().Trim()
                                                select q).ToList();
                    }

                    // q runs from 1 to qty, and unit q uses the (q-1)th saved serial or transfer
                    // record where one applies.
                    for (int q = 1; q < qty + 1; q++)
                    {
                        // For the first Count units of an existing receipt, this fetches the
                        // register entry linked by FARegID. FirstOrDefault leaves FA null when
                        // nothing matches, and the frame, receiver and PI branches below test for
                        // that.
                        if (this.IsNew == false && GRVSerialLinesByPart.Count >= q)
                        {
                            FA = new FIREARMSALL();
                            FA = (from a in FDB.FIREARMSALLs
                                  where a.ID == GRVSerialLinesByPart[q - 1].FARegID
                                  select a).FirstOrDefault();
                        }

                        SNItem = new NewSerialNumbers();
                        SNItem.ID = i;
                        SNItem.LineID = j;
                        SNItem.ItemCode = item.PartNumber;
                        SNItem.IsFA = isFA;

                        // The serial number comes first from a saved record, then from a transfer
                        // record, then falls back to the "NA" placeholder. For Qty 3 with two
                        // saved serials on an existing receipt, the third unit falls through to
                        // the transfer or placeholder branch.
                        if (this.IsNew == false && GRVSerialLinesByPart.Count >= q)
                        {
                            SNItem.SerialNumber = GRVSerialLinesByPart[q - 1].SerialNumber;
                        }
                        else
                        {
                            if (this.IsFromTransferRequest == true)
                            {
                                SNItem.SerialNumber = TSIT[q - 1].SerialNumber;
                            }
                            else
                            {
                                SNItem.SerialNumber = "NA";
                            }
                        }

                        // The register number comes only from saved records; rows from a transfer
                        // and new rows start as "NA".
                        if (this.IsNew == false && GRVSerialLinesByPart.Count >= q)
                        {
                            SNItem.AltSerialNumber = GRVSerialLinesByPart[q - 1].AlternateSerialNumber;
                        }
                        else
                        {
                            SNItem.AltSerialNumber = "NA";
                        }

                        // Frame, receiver and PI numbers also need a register entry. A saved
                        // serial whose FARegID matches nothing falls back to the transfer serial
                        // or "NA".
                        if (this.IsNew == false && GRVSerialLinesByPart.Count >= q && FA != null)
                        {
                            SNItem.FrameSerialNumber = FA.FrameSerialNumber;
                        }
                        else
                        {
                            if (this.IsFromTransferRequest == true)
                            {
                                // Frame and receiver numbers both take the transfer record's
                                // serial number.
                                SNItem.FrameSerialNumber = TSIT[q - 1].SerialNumber;
                            }
                            else
                            {
                                SNItem.FrameSerialNumber = "NA";
                            }
                        }

                        if (this.IsNew == false && GRVSerialLinesByPart.Count >= q && FA != null)
                        {
                            SNItem.ReceiverSerialNumber = FA.ReceiverSerialNumber;
                        }
                        else
                        {
                            if (this.IsFromTransferRequest == true)
                            {
                                SNItem.ReceiverSerialNumber = TSIT[q - 1].SerialNumber;
                            }
                            else
                            {
                                SNItem.ReceiverSerialNumber = "NA";
                            }
                        }

                        if (this.IsNew == false && GRVSerialLinesByPart.Count >= q && FA != null)
                        {
                            SNItem.PINumber = FA.PINumber;
                        }
                        else
                        {
                            SNItem.PINumber = "NA";
                        }

                        SNL.Add(SNItem);

                        i = i + 1;
                    }

                    j = j + 1;
                }
            }

            this.SNH.SerialNumbers = SNL;
            // Setting DataSource last binds the header text boxes and, through bsSerialNumbers and
            // its SerialNumbers member, the grid rows.
            this.bsNewSerialNumberHeader.DataSource = this.SNH;
        }

        /// <summary>
        /// Closing before a successful save asks for confirmation; answering No leaves the form
        /// open with its rows intact.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (this.IsSaved == false)
            {
                DialogResult Response = XtraMessageBox.Show("Serial Numbers not saved! Do you want to close without saving?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (Response == DialogResult.Yes)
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

        private void txtPINumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Update PI Number for all rows in bindinging datasource on key press
            if (e.KeyChar == (Char)13)
            {
                // Pressing Enter with a non-empty box overwrites PINumber on every row in
                // bsSerialNumbers, firearm and non-firearm alike; an empty box changes nothing.
                if (this.txtPINumber.Text != string.Empty)
                {
                    List<NewSerialNumbers> SNList = bsSerialNumbers.List.OfType<NewSerialNumbers>().ToList();
                    foreach (NewSerialNumbers item in SNList)
                    {
                        item.PINumber = this.txtPINumber.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the edited cell as soon as its value changes. A failed check only shows a message
        /// and reselects the cell, so the value stays in place for the user to correct.
        /// </summary>
        private void gvSerialNumbers_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            string SerNumber = "";
            string RegNumber = "";
            int ID = 0;

            // ColumnHandle is the column's position in the view's Columns collection, so handle 4
            // is colSerialNumber; reordering the designer's AddRange list changes which case runs.
            switch (e.Column.ColumnHandle)
            {
                case (4): //SerialNumber
                    this.CellThatChanged = CellChanged.SerialNumber;
                    // Values are read from the focused row, which is the row being edited;
                    // ToString throws if a cell holds null.
                    SerNumber = gvSerialNumbers.GetFocusedRowCellValue("SerialNumber").ToString();
                    RegNumber = gvSerialNumbers.GetFocusedRowCellValue("AltSerialNumber").ToString();
                    ID = (int)gvSerialNumbers.GetFocusedRowCellValue("ID");

                    // The row's own ID is excluded, so a row never counts as a duplicate of
                    // itself.
                    if (CheckSerInList(SerNumber, ID) == true)
                    {
                        XtraMessageBox.Show("Serial Number Already in the List. Please enter another number.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        gvSerialNumbers.SelectCell(e.RowHandle, e.Column);
                    }

                    break;
                case (7): //AltSerialNumber (Register)
                    this.CellThatChanged = CellChanged.AltSerialNumber;

                    // Register checks run only for firearm rows; the unboxing cast needs IsFA to
                    // hold a bool.
                    if ((bool)gvSerialNumbers.GetFocusedRowCellValue("IsFA") == true)
                    {
                        RegNumber = gvSerialNumbers.GetFocusedRowCellValue("AltSerialNumber").ToString();
                        SerNumber = gvSerialNumbers.GetFocusedRowCellValue("SerialNumber").ToString();
                        ID = (int)gvSerialNumbers.GetFocusedRowCellValue("ID");

                        // The chain stops at the first check that matches: the register number
                        // anywhere in the firearm register, then the register and serial pair in
                        // the register, then the register number on another row, then the pair on
                        // another row.
                        if (CheckRegINFA(RegNumber) == true)
                        {
                            XtraMessageBox.Show("Register Number Already in Firearm Register. Please enter another number.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            gvSerialNumbers.SelectCell(e.RowHandle, e.Column);
                        }
                        else if (CheckRegAndSerInFA(SerNumber, RegNumber) == true)
                        {
                            XtraMessageBox.Show("Register Number And Serial Number Already in the List. Please enter another number.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            gvSerialNumbers.SelectCell(e.RowHandle, e.Column);
                        }
                        else if (CheckRegInList(RegNumber, ID) == true)
                        {
                            XtraMessageBox.Show("Register Number Already in the List. Please enter another number.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            gvSerialNumbers.SelectCell(e.RowHandle, e.Column);
                        }
                        else if (CheckSerANDRegInList(SerNumber, RegNumber, ID) == true)
                        {
                            XtraMessageBox.Show("Register Number And Serial Number Already in the List. Please enter another number.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            gvSerialNumbers.SelectCell(e.RowHandle, e.Column);
                        }
                        else if (CheckRegAndSerInFA(SerNumber, RegNumber) == true)
                        {
                            XtraMessageBox.Show("Register Number And Serial Number Already in the List. Please enter another number.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            gvSerialNumbers.SelectCell(e.RowHandle, e.Column);
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// These three handlers keep SelectedRow in step with the grid's focus and clicks.
        /// </summary>
        private void gvSerialNumbers_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            this.SelectedRow = e.FocusedRowHandle;
        }

        private void gvSerialNumbers_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            this.SelectedRow = e.RowHandle;
        }

        private void gvSerialNumbers_RowClick(object sender, RowClickEventArgs e)
        {
            this.SelectedRow = e.RowHandle;
        }

        private void gvSerialNumbers_KeyPress(object sender, KeyPressEventArgs e)
        {
            string SerNumber = "";
            string RegNumber = "";
            if (e.KeyChar == (Char)13)
            {
                switch (this.CellThatChanged)
                {
                    case (CellChanged.SerialNumber):
                        SerNumber = gvSerialNumbers.GetFocusedRowCellValue("SerialNumber").ToString();
                        RegNumber = gvSerialNumbers.GetFocusedRowCellValue("AltSerialNumber").ToString();
                        break;
                    case (CellChanged.AltSerialNumber):
                        SerNumber = gvSerialNumbers.GetFocusedRowCellValue("SerialNumber").ToString();
                        RegNumber = gvSerialNumbers.GetFocusedRowCellValue("AltSerialNumber").ToString();
                        break;
                }
            }
        }

        /// <summary>
        /// Opens its own context, which is disposed after the single Any query; both sides are
        /// trimmed and upper-cased before comparing.
        /// </summary>
        private bool CheckRegINFA(string RegNumber)
        {
            bool IsPresent = false;

            using (MelvinixDataContext FDBS = new MelvinixDataContext())
            {
                IsPresent = (from q in FDBS.FIREARMSALLs
                             where q.REG.ToUpper().Trim() == RegNumber.Trim().ToUpper()
                             select q).Any();
            }

            return IsPresent;
        }

        /// <summary>
        /// True only when one register entry has both this register number and this serial number,
        /// each compared trimmed and upper-cased.
        /// </summary>
        private bool CheckRegAndSerInFA(string RegNumber, string SerNumber)
        {
            bool IsPresent = false;

            using (MelvinixDataContext FDBS = new MelvinixDataContext())
            {
                IsPresent = (from q in FDBS.FIREARMSALLs
                             where q.REG.ToUpper().Trim() == RegNumber.Trim().ToUpper()
                             && q.SERNUM.ToUpper().Trim() == SerNumber.Trim().ToUpper()
                             select q).Any();
            }

            return IsPresent;
        }

        /// <summary>
        /// Scans SNL for another row, one with a different ID, that has the same register number.
        /// Rows left untouched by InitData all hold "NA", so checking "NA" matches any other
        /// untouched row.
        /// </summary>
        private bool CheckRegInList(string RegNumber, int ID)
        {
            bool isCheck = false;
            isCheck = SNL.Any(x => x.AltSerialNumber.Trim().ToUpper() == RegNumber.Trim().ToUpper() && x.ID != ID);
            return isCheck;
        }

        /// <summary>
        /// Same scan as CheckRegInList, but on the serial number. With row 1 holding "AB12" and row
        /// 2 holding " ab12 ", checking "AB12" for ID 1 finds row 2 after trimming and
        /// upper-casing.
        /// </summary>
        private bool CheckSerInList(string SerNumber, int ID)
        {
            bool isCheck = false;
            isCheck = SNL.Any(x => x.SerialNumber.Trim().ToUpper() == SerNumber.Trim().ToUpper() && x.ID != ID);
            return isCheck;
        }


        /// <summary>
        /// Matches only when a single other row has both the same serial number and the same
        /// register number.
        /// </summary>
        private bool CheckSerANDRegInList(string SerNumber, string RegNumber, int ID)
        {
            bool isCheck = false;
            isCheck = SNL.Any(x => x.SerialNumber.Trim().ToUpper() == SerNumber.Trim().ToUpper()
                                   && x.AltSerialNumber.Trim().ToUpper() == RegNumber.Trim().ToUpper()
                                   && x.ID != ID);
            return isCheck;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Static, so one audit logger is shared by every instance of the form. Save logs one entry
        /// per new serial transaction and one per new register entry.
        /// </summary>
        public static AuditTrail Loging = new AuditTrail();
        /// <summary>
        /// No transaction is opened here. If an exception is thrown partway, rows already processed
        /// are not undone by this method, IsSaved stays false and Save stays visible. Each insert
        /// is guarded by an existence check, so a repeated save skips records it finds already
        /// written.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            DialogResult R = XtraMessageBox.Show("Continue to save these Serial Items?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (R == DialogResult.Yes)
            {
                try
                {
                    // Validate and EndEdit push any pending grid or text-box edit into the bound
                    // objects before the rows are read.
                    this.Validate();
                    bsSerialNumbers.EndEdit();
                    List<NewSerialNumbers> SNList = bsSerialNumbers.List.OfType<NewSerialNumbers>().ToList();

                    // Loop through serial numbers
                    foreach (NewSerialNumbers item in SNList)
                    {
                        this.SNItem = new NewSerialNumbers();
                        this.SNItem = item;

                        // A serial transaction is written only when none exists for this part,
                        // serial number and receipt number.
                        bool isSerialPresent = FDB.SerialTransactions.Any(x => x.PartNumber.ToUpper().Trim() == SNItem.ItemCode
                                                                                   && x.SerialNumber.ToUpper().Trim() == SNItem.SerialNumber.ToUpper().Trim()
                                                                                   && x.TransactionNumber.ToUpper().Trim() == SNH.GRVNumber.ToUpper().Trim());
                        if (isSerialPresent == false)
                        {
                            InvoiceDL.SerialTransactionInsert(SNH.Warehouse.ToUpper(), SNItem.SerialNumber.ToUpper().Trim(),
                                                              InvoiceDL.TransType.GRV, SNItem.ItemCode.ToUpper().Trim(),
                                                              PubClass.PUserName,
                                                              SNH.GRVNumber, null);
                            Loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.Financial, AuditTrail.ActionType.GetSerialNumFromGRV,
                                 SNH.GRVNumber.Trim(), AuditTrail.ObjectType.GRV, SNItem.ItemCode.ToUpper().Trim(),
                                 SNItem.SerialNumber.ToUpper().Trim(), "", "GRV Serial numbers", null);
                        }



                        // The inventory serial record is looked up by the register and serial pair
                        // alone, not by part or receipt.
                        bool IsInvSerPresent = FDB.InventorySerialNumbers.Any(x => x.AlternateSerialNumber.ToUpper().Trim() == SNItem.AltSerialNumber.ToUpper().Trim()
                                                                                  && x.SerialNumber.ToUpper().Trim() == SNItem.SerialNumber.ToUpper().Trim());

                        if (IsInvSerPresent == false)
                        {
                            // Add to InventorySerialNumber Table
                            InventoryDL.InventorySerialNumberInsert(SNItem.ItemCode.ToUpper().Trim(),
                                                                    SNH.Warehouse.ToUpper(), SNH.OrderNumber, SNH.GRVNumber,
                                                                    SNItem.SerialNumber.ToUpper().Trim(), SNItem.AltSerialNumber.ToUpper().Trim(), 0.00);
                        }

                        // Add to Firearm register
                        if (SNItem.IsFA == true)
                        {
                            bool isFAPresent = FDB.FIREARMSALLs.Any(x => x.REG.ToUpper().Trim() == SNItem.AltSerialNumber
                                                                      && x.SERNUM.ToUpper().Trim() == SNItem.SerialNumber.ToUpper().Trim());
                            if (isFAPresent == false)
                            {
                                string BranchCode = InventoryDLLINQ.GetWarehouseBranchCode(SNH.Warehouse);
                                string TypeofFirearm = InventoryDLLINQ.GetItemInventoryType(SNItem.ItemCode.ToUpper().Trim());
                                string AFModel = FirearmsLINQ.GetItemModel(SNItem.ItemCode.ToUpper().Trim());
                                string AFCalibre = FirearmsLINQ.GetItemCalibre(SNItem.ItemCode.ToUpper().Trim());
                                string AddLine1 = GRVH.Address1 == null ? "" : GRVH.Address1.Trim();
                                string AddLine2 = GRVH.Address2 == null ? "" : GRVH.Address2.Trim();
                                string AddLine3 = GRVH.Address3 == null ? "" : GRVH.Address3.Trim();
                                string AddLine4 = GRVH.Address4 == null ? "" : GRVH.Address4.Trim();
                                string AddLine5 = GRVH.AddressCode == null ? "" : GRVH.AddressCode.Trim();
                                // Joins five address parts with commas and turns null lines into
                                // empty text, so lines A, null, C, null and E give "A,,C,,E".
                                string addAddress = AddLine1 + "," + AddLine2 + "," + AddLine3 + "," + AddLine4 + "," + AddLine5;

                                FirearmsLINQ.InsertFirearmRegister(SNItem.AltSerialNumber.ToUpper().Trim(),
                                                                    GRVH.SupplierName, addAddress,
                                                                    FARLicense, SNItem.SerialNumber.ToUpper().Trim(),
                                                                    BranchCode,
                                                                    false,
                                                                    false,
                                                                    TypeofFirearm,
                                                                    AFCalibre,
                                                                    AFModel,
                                                                    SNItem.PINumber,
                                                                    FirearmsLINQ.GetItemAction(SNItem.ItemCode.ToUpper().Trim()),
                                                                    FirearmsLINQ.GetItemCalibreCode(SNItem.ItemCode.ToUpper().Trim()),
                                                                    FirearmsLINQ.GetItemMake(SNItem.ItemCode.ToUpper().Trim()),
                                                                    SNItem.FrameSerialNumber.ToUpper().Trim(),
                                                                    "NA",
                                                                    SNItem.ReceiverSerialNumber.ToUpper().Trim(),
                                                                    "NA",
                                                                    GRVH.SupplierNumber);

                                // Reads back the new entry's ID using the same register and serial
                                // match; Single throws when none or several entries match, and the
                                // catch below handles that.
                                int FARID = (from q in FDB.FIREARMSALLs
                                             where q.REG.ToUpper().Trim() == SNItem.AltSerialNumber
                                             && q.SERNUM.ToUpper().Trim() == SNItem.SerialNumber.ToUpper().Trim()
                                             select q.ID).Single();

                                // Links the inventory serial record to the new register entry.
                                InventoryDL.UpdateInvSerialNumFARegID(SNItem.SerialNumber.ToUpper().Trim(), FARID, SNItem.AltSerialNumber.ToUpper().Trim());

                                Loging.Log(DateTime.Now, PubClass.PUserName, AuditTrail.FunctionType.Financial, AuditTrail.ActionType.AddToFARegister,
                                    SNH.GRVNumber.Trim(), AuditTrail.ObjectType.GRV, SNItem.ItemCode.ToUpper().Trim(),
                                    SNItem.SerialNumber.ToUpper().Trim(), FARID.ToString(), "GRV Serial Numbers", null);
                            }
                        }
                    }
                    // Reached only when every row was processed without an exception; hiding Save
                    // stops the same rows being submitted again from this form.
                    this.IsSaved = true;
                    XtraMessageBox.Show("Serial Items Saved.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.btnSave.Visible = false;
                }
                catch (Exception ex)
                {
                    // Any failure shows the full exception text and leaves the form open for
                    // another attempt.
                    XtraMessageBox.Show(ex.ToString(), "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void gvSerialNumbers_ShownEditor(object sender, EventArgs e)
        {
            // BeginInvoke defers SelectAll until the current event has finished, so the editor is
            // fully shown and typing replaces the whole cell text.
            this.BeginInvoke(new Action(() => this.gvSerialNumbers.ActiveEditor.SelectAll()));
        }
    }
}
