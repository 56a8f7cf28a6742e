/*
 * Collects per-unit serial, register, frame, receiver and PI numbers for a goods-received note and
 * writes them to the serial-transaction, inventory-serial and firearm-register tables. On load,
 * InitData expands each serial-tracked GRV line into one grid row per unit. Each row is prefilled
 * from earlier saved serials, from transfer-in-transit records, or with "NA". The header SNH and
 * its row list SNL are bound through bsNewSerialNumberHeader, so grid edits change the same
 * objects that the in-list duplicate checks read. Callers must set GRVH, GRVLines, IsNew,
 * GRVSerialLines and the transfer fields before showing the form, because Load reads them.
 * btnSave_Click rejects the whole batch on any repeated or already-used register number, then
 * inserts only records not yet present.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;
using System.Data.SqlClient;

namespace MiraLin
{
    public partial class frmGRVSerialNumbers : DevExpress.XtraEditors.XtraForm
    {
        public frmGRVSerialNumbers()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Looks up the firearm inventory group and the supplier's firearm licence once, before
        /// InitData uses the group to flag rows. GRVH.SupplierNumber must be non-null here or Trim
        /// throws.
        /// </summary>
        private void frmGRVSerialNumbers_Load(object sender, EventArgs e)
        {
            FAInvGroup = MelvinixDataLib.FirearmsDL.GetFirearmsInventoryGroup();

            FARLicense = MelvinixDataLib.FirearmsDL.GetSupplierFARLicense(GRVH.SupplierNumber.Trim());

            InitData();
        }

        /// <summary>
        /// Rebuilds SNH and SNL from scratch, so calling it again discards any numbers typed in.
        /// SLID numbers rows across the whole GRV and is the key the list checks use to skip a
        /// row's own entry; GRVLID counts only serial-tracked lines. Example: lines A (serial, qty
        /// 2), B (not serial) and C (serial, qty 1) give row IDs 1, 2, 3 with LineIDs 1, 1, 2.
        /// </summary>
        private void InitData()
        {
            SNH = new MelvinixDataLib.SerialNumbers.NewSerialNumberHeader();
            SNH.GRVNumber = GRVH.GRVNumber;
            SNH.OrderNumber = GRVH.OrderNumber;
            SNH.Warehouse = GRVH.WarehouseShortName;

            SNL = new List<MelvinixDataLib.SerialNumbers.NewSerialNumbers>();
            int SLID = 1;
            int GRVLID = 1;
            foreach (MelvinixDataLib.GRVLine GRVLine in GRVLines)
            {
                // Reset for each line so a firearm flag never carries over to the next part.
                bool IsFA = false;

                if (MelvinixDataLib.InventoryDL.IsSerialInvItem(GRVLine.PartNumber) == true)
                {
                    // The ordinal comparison means the item group must match the firearm group
                    // exactly, including case.
                    if (string.Compare(FAInvGroup, MelvinixDataLib.InventoryDL.GetInventoryItemGroup(GRVLine.PartNumber), StringComparison.Ordinal) == 0)
                    {
                        IsFA = true;
                    }

                    // On a transfer, each row takes its numbers from TSIT by position, so the i-th
                    // unit of this part gets TSIT[i - 1].
                    if (IsFromTransferRequest == true)
                    {
                        TSIT = new List<MelvinixDataLib.TransferStockInTransit>();
                        using (MelvinixDataLib.MelvinixDataContext FDC = new MelvinixDataLib.MelvinixDataContext())
                        {
                            TSIT = (from x in FDC.TransferStockInTransits
                                    where x.RequestingBranch == RequestingBranchCode && x.TRNumber == TransferRequestNumber && x.ItemCode.ToUpper().Trim() == GRVLine.PartNumber.ToUpper().Trim()
                                    select x).ToList();
                        }
                    }

                    // The cast to int drops any fraction, so a quantity of 2.9 gives two rows; a
                    // quantity of zero or less gives none.
                    int qty = (int)GRVLine.Qty.Value;

                    // When editing a saved GRV, the saved serials for this part are matched by
                    // trimmed, upper-cased part number so each unit row can be refilled in order.
                    if (IsNew != true)
                    {
                        GRVSerialLinesByPart = GRVSerialLines.Where(x => x.PartNumber.ToUpper().Trim() == GRVLine.PartNumber.ToUpper().Trim()).ToList();
                    }

                    for (int i = 1; i < (qty + 1); i++)
                    {
                        // Only units that have a saved serial get a firearm lookup. With 3 units
                        // and 2 saved serials, unit 3 skips it and falls through to the transfer
                        // or "NA" defaults below. FirstOrDefault yields null when no firearm row
                        // has that ID, which is why the frame, receiver and PI branches also test
                        // FA != null.
                        if (IsNew != true && GRVSerialLinesByPart.Count >= i)
                        {
                            FA = new MelvinixDataLib.FIREARMSALL();
                            FA = FDB.FIREARMSALLs.Where(x => x.ID == GRVSerialLinesByPart[i - 1].FARegID).FirstOrDefault();
                        }

                        // A new object is needed for each unit because SNItem is added to SNL by
                        // reference; reusing one instance would make every row the same.
                        SNItem = new MelvinixDataLib.SerialNumbers.NewSerialNumbers();
                        SNItem.ID = SLID;
                        SNItem.LineID = GRVLID;
                        SNItem.ItemCode = GRVLine.PartNumber;
                        SNItem.IsFA = IsFA;

                        // The serial is taken from the saved serial first, then from the transfer
                        // record, then falls back to the "NA" placeholder.
                        if (IsNew != true && GRVSerialLinesByPart.Count >= i)
                        {
                            SNItem.SerialNumber = GRVSerialLinesByPart[i - 1].SerialNumber;
                        }
                        else if (IsFromTransferRequest == true)
                        {
                            SNItem.SerialNumber = TSIT[i - 1].SerialNumber;
                        }
                        else
                        {
                            SNItem.SerialNumber = "NA";
                        }

                        // The register number is never taken from a transfer record, so on a
                        // transfer every row starts with "NA" here.
                        if (IsNew != true && GRVSerialLinesByPart.Count >= i)
                        {
                            SNItem.AltSerialNumber = GRVSerialLinesByPart[i - 1].AlternateSerialNumber;
                        }
                        else
                        {
                            SNItem.AltSerialNumber = "NA";
                        }

                        // On the transfer path, the frame and receiver numbers are both set to the
                        // unit's serial number from TSIT.
                        if (IsNew != true && GRVSerialLinesByPart.Count >= i && FA != null)
                        {
                            SNItem.FrameSerialNumber = FA.FrameSerialNumber;
                        }
                        else if (IsFromTransferRequest == true)
                        {
                            SNItem.FrameSerialNumber = TSIT[i - 1].SerialNumber;
                        }
                        else
                        {
                            SNItem.FrameSerialNumber = "NA";
                        }

                        if (IsNew != true && GRVSerialLinesByPart.Count >= i && FA != null)
                        {
                            SNItem.ReceiverSerialNumber = FA.ReceiverSerialNumber;
                        }
                        else if (IsFromTransferRequest == true)
                        {
                            SNItem.ReceiverSerialNumber = TSIT[i - 1].SerialNumber;
                        }
                        else
                        {
                            SNItem.ReceiverSerialNumber = "NA";
                        }

                        // A PI number comes only from a saved firearm record; every other row
                        // starts as "NA".
                        if (IsNew != true && GRVSerialLinesByPart.Count >= i && FA != null)
                        {
                            SNItem.PINumber = FA.PINumber;
                        }
                        else
                        {
                            SNItem.PINumber = "NA";
                        }


                        SNL.Add(SNItem);

                        SLID++;
                    }

                    GRVLID++;
                }
            }

            // Binding the header also feeds bsSerialNumbers, whose DataMember is SerialNumbers, so
            // the grid shows SNL.
            SNH.SerialNumbers = SNL;
            bsNewSerialNumberHeader.DataSource = SNH;
            // Mono drops the designer's DataMember while the form initialises: bind the rows to SNL again.
            bsSerialNumbers.DataMember = "SerialNumbers";
        }

        /// <summary>
        /// After a successful save, the form closes without asking; otherwise the user must confirm
        /// losing the unsaved numbers.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (IsSaved == true)
            {
                this.Dispose();
                this.Close();
            }
            else
            {
                if (DevExpress.XtraEditors.XtraMessageBox.Show("Serial Numbers not saved! Do you want to close without saving?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    this.Dispose();
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Pressing Enter in the header PI box copies its text into every row's PINumber. An empty
        /// box leaves the rows unchanged, so existing values aren't blanked.
        /// </summary>
        private void txtPINumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)(Keys.Enter))
            {
                if (txtPINumber.Text != string.Empty)
                {
                    foreach (var Item in bsSerialNumbers.List.OfType<MelvinixDataLib.SerialNumbers.NewSerialNumbers>().ToList())
                    {
                        Item.PINumber = txtPINumber.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Runs after an edited cell is committed. Column handles follow the order in which columns
        /// were added to the view, so 4 is SerialNumber and 3 is AltSerialNumber. A failed check
        /// only shows a message and reselects the cell; the value stays in the row, and
        /// btnSave_Click checks register numbers again before writing.
        /// </summary>
        private void gvSerialNumbers_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            string SerNumber = "";
            string RegNumber = "";
            int ID = 0;
            switch (e.Column.ColumnHandle)
            {
                case 4://Serial Number
                    // Recorded so the grid's Enter handler knows which column was last edited.
                    CellThatChanged = CellChanged.SerialNumber;
                    SerNumber = gvSerialNumbers.GetFocusedRowCellValue("SerialNumber").ToString();
                    RegNumber = gvSerialNumbers.GetFocusedRowCellValue("AltSerialNumber").ToString();
                    ID = (int)gvSerialNumbers.GetFocusedRowCellValue("ID");

                    if (CheckSerInList(SerNumber, ID) == true)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("Serial Number Already in the List. Please enter another number.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        gvSerialNumbers.SelectCell(e.RowHandle, e.Column);
                    }
                    break;
                // Register numbers are checked only on firearm rows; other rows accept any value
                // here. The checks stop at the first hit, so only one message shows. They run in
                // this order: register in the firearm register, register plus serial there,
                // register in this list, then serial and register together in this list.
                case 3://Register Number
                    CellThatChanged = CellChanged.AltSerialNumber;
                    if ((bool)gvSerialNumbers.GetFocusedRowCellValue("IsFA") == true)
                    {
                        RegNumber = gvSerialNumbers.GetFocusedRowCellValue("AltSerialNumber").ToString();
                        SerNumber = gvSerialNumbers.GetFocusedRowCellValue("SerialNumber").ToString();
                        ID = (int)gvSerialNumbers.GetFocusedRowCellValue("ID");

                        if (CheckRegINFA(RegNumber) == true)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Register Number Already in Firearm Register. Please enter another number.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            gvSerialNumbers.SelectCell(e.RowHandle, e.Column);
                        }
                        else
                            if (CheckRegAndSerInFA(RegNumber, SerNumber) == true)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Register Number And Serial Number Already in the List. Please enter another number.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            gvSerialNumbers.SelectCell(e.RowHandle, e.Column);
                        }
                        else
                            if (CheckRegInList(RegNumber, ID) == true)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Register Number Already in the List. Please enter another number.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            gvSerialNumbers.SelectCell(e.RowHandle, e.Column);
                        }
                        else
                            if (CheckSerANDRegInList(SerNumber, RegNumber, ID) == true)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Register Number And Serial Number Already in the List. Please enter another number.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            gvSerialNumbers.SelectCell(e.RowHandle, e.Column);
                        }
                        else
                            if (CheckRegAndSerInFA(RegNumber, SerNumber) == true)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Register Number And Serial Number Already in the List. Please enter another number.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            gvSerialNumbers.SelectCell(e.RowHandle, e.Column);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// These three handlers keep SelectedRow equal to the focused or clicked row handle; a
        /// group row gives a negative handle.
        /// </summary>
        private void gvSerialNumbers_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvSerialNumbers_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvSerialNumbers_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// Enter handling branches on the column last edited, as recorded by
        /// gvSerialNumbers_CellValueChanged.
        /// </summary>
        private void gvSerialNumbers_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)(Keys.Enter))
            {
                switch (CellThatChanged)
                {
                    case CellChanged.SerialNumber:
                        string SerNumber = gvSerialNumbers.GetFocusedRowCellValue("SerialNumber").ToString();
                        string RegNumber = gvSerialNumbers.GetFocusedRowCellValue("AltSerialNumber").ToString();
                        break;
                    case CellChanged.AltSerialNumber:
                        SerNumber = gvSerialNumbers.GetFocusedRowCellValue("SerialNumber").ToString();
                        RegNumber = gvSerialNumbers.GetFocusedRowCellValue("AltSerialNumber").ToString();
                        break;
                }
            }

        }

        /// <summary>
        /// Each database check opens and disposes its own context. Both sides are trimmed and
        /// upper-cased, so " ab12" matches "AB12".
        /// </summary>
        private bool CheckRegINFA(string RegNumber)
        {
            bool Found = false;
            using (MelvinixDataLib.MelvinixDataContext FDC = new MelvinixDataLib.MelvinixDataContext())
            {
                Found = (from x in FDC.FIREARMSALLs
                         where x.REG.ToUpper().Trim() == RegNumber.Trim().ToUpper()
                         select x).Any();
            }
            return Found;
        }

        /// <summary>
        /// True only when a single firearm row holds both this register number and this serial,
        /// after trimming and upper-casing.
        /// </summary>
        private bool CheckRegAndSerInFA(string RegNumber, string SerNumber)
        {
            bool Found = false;
            using (MelvinixDataLib.MelvinixDataContext FDC = new MelvinixDataLib.MelvinixDataContext())
            {
                Found = (from x in FDC.FIREARMSALLs
                         where x.REG.ToUpper().Trim() == RegNumber.Trim().ToUpper() && x.SERNUM.ToUpper().Trim() == SerNumber.Trim().ToUpper()
                         select x).Any();
            }
            return Found;
        }

        /// <summary>
        /// The list checks scan SNL, the same objects the grid edits, and skip the row whose ID is
        /// passed in. Example: row 1 holds "ab1 " and row 2 is edited to "AB1", so checking with ID
        /// 2 finds row 1 and returns true.
        /// </summary>
        private bool CheckRegInList(string RegNumber, int ID)
        {
            var FoundSN = SNL.Any(x => x.AltSerialNumber.Trim().ToUpper() == RegNumber.Trim().ToUpper() && x.ID != ID);
            return FoundSN;
        }

        /// <summary>
        /// Matches the same way on SerialNumber. Because unfilled rows hold "NA", setting a row to
        /// "NA" matches any other placeholder row.
        /// </summary>
        private bool CheckSerInList(string SerNumber, int ID)
        {
            var FoundSN = SNL.Any(x => x.SerialNumber.Trim().ToUpper() == SerNumber.Trim().ToUpper() && x.ID != ID);
            return FoundSN;
        }

        /// <summary>
        /// True only when another row repeats both numbers together.
        /// </summary>
        private bool CheckSerANDRegInList(string SerNumber, string RegNumber, int ID)
        {
            var FoundSN = SNL.Any(x => x.SerialNumber.Trim().ToUpper() == SerNumber.Trim().ToUpper() && x.AltSerialNumber.Trim().ToUpper() == RegNumber.Trim().ToUpper() && x.ID != ID);
            return FoundSN;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Validate commits the focused editor and EndEdit pushes pending binding changes, so Items
        /// holds what is on screen. All register checks finish before any write, and any error
        /// returns with nothing saved.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show("Continue to save these Serial Items?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    Validate();
                    bsSerialNumbers.EndEdit();
                    List<MelvinixDataLib.SerialNumbers.NewSerialNumbers> Items = bsSerialNumbers.List.OfType<MelvinixDataLib.SerialNumbers.NewSerialNumbers>().ToList();

                    List<string> DuplicateRegisterErrors = new List<string>();
                    // Groups register numbers that InventoryDL.IsRealAltSerial accepts, by their
                    // trimmed, upper-cased value. It reports each group of two or more together
                    // with its serials.
                    foreach (IGrouping<string, MelvinixDataLib.SerialNumbers.NewSerialNumbers> RegisterGroup in Items.Where(x => MelvinixDataLib.InventoryDL.IsRealAltSerial(x.AltSerialNumber)).GroupBy(x => x.AltSerialNumber.Trim().ToUpper()).Where(g => g.Count() > 1))
                    {
                        DuplicateRegisterErrors.Add(RegisterGroup.Key + ": entered " + RegisterGroup.Count() + " times (serials " + string.Join(", ", RegisterGroup.Select(x => (x.SerialNumber ?? "").Trim())) + ")");
                    }

                    // AltSerialInUseBy returns the serial that already holds this register number,
                    // or null when the number is free.
                    foreach (MelvinixDataLib.SerialNumbers.NewSerialNumbers SerialItemCheck in Items)
                    {
                        string ExistingSerial = MelvinixDataLib.InventoryDL.AltSerialInUseBy(SerialItemCheck.AltSerialNumber, SerialItemCheck.SerialNumber, 0);
                        if (ExistingSerial != null)
                        {
                            DuplicateRegisterErrors.Add(SerialItemCheck.AltSerialNumber.Trim().ToUpper() + " (serial " + (SerialItemCheck.SerialNumber ?? "").Trim() + "): already used by serial " + ExistingSerial);
                        }
                    }

                    // At most 20 errors are listed; with 23 errors the message shows 20 lines,
                    // then "... and 3 more".
                    if (DuplicateRegisterErrors.Count > 0)
                    {
                        DevExpress.XtraEditors.XtraMessageBox.Show("These register numbers are used more than once. Each serial must have its own register number:\r\n\r\n" + string.Join("\r\n", DuplicateRegisterErrors.Take(20)) + (DuplicateRegisterErrors.Count > 20 ? "\r\n... and " + (DuplicateRegisterErrors.Count - 20) + " more" : "") + "\r\n\r\nCorrect them and save again. Nothing was saved.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // Each record type is inserted only when missing, so saving a GRV again writes
                    // only new rows. The writes are separate calls with no shared transaction. If
                    // an item fails, rows written for earlier items stay, and the catch below
                    // shows the exception.
                    foreach (MelvinixDataLib.SerialNumbers.NewSerialNumbers SerialItem in Items)
                    {
                        SNItem = new MelvinixDataLib.SerialNumbers.NewSerialNumbers();
                        SNItem = SerialItem;

                        // A serial transaction counts as present when the part, serial and GRV
                        // number already match.
                        if (FDB.SerialTransactions.Any(x => x.PartNumber.ToUpper().Trim() == SNItem.ItemCode && x.SerialNumber.ToUpper().Trim() == SNItem.SerialNumber.ToUpper().Trim() && x.TransactionNumber.ToUpper().Trim() == SNH.GRVNumber.ToUpper().Trim()) == false)
                        {
                            MelvinixDataLib.InvoiceDL.SerialTransactionInsert(SNH.Warehouse.ToUpper(), SNItem.SerialNumber.ToUpper().Trim(), MelvinixDataLib.InvoiceDL.TransType.GRV, SNItem.ItemCode.ToUpper().Trim(), melvinix.PubClass.PUserName, SNH.GRVNumber);
                            Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, MelvinixDataLib.AuditTrail.FunctionType.Purchasing, MelvinixDataLib.AuditTrail.ActionType.UpdateSerialTrans, SNH.GRVNumber.Trim(), MelvinixDataLib.AuditTrail.ObjectType.Item, SNItem.ItemCode.ToUpper().Trim(), SNItem.SerialNumber.ToUpper().Trim(), "", "GRV Serial numbers");
                        }

                        // The inventory serial is keyed on register number plus serial, so the
                        // same serial with a new register number is inserted as a new row.
                        if (FDB.InventorySerialNumbers.Any(x => x.AlternateSerialNumber.ToUpper().Trim() == SNItem.AltSerialNumber.ToUpper().Trim() && x.SerialNumber.ToUpper().Trim() == SNItem.SerialNumber.ToUpper().Trim()) == false)
                        {
                            MelvinixDataLib.InventoryDL.InventorySerialNumberInsert(SNItem.ItemCode.ToUpper().Trim(), SNH.Warehouse.ToUpper(), SNH.OrderNumber, SNH.GRVNumber, SNItem.SerialNumber.ToUpper().Trim(), SNItem.AltSerialNumber.ToUpper().Trim(), 0.0);
                        }

                        // Firearm rows also get a register entry, built from the supplier, its
                        // licence and item details from the firearms lookups.
                        if (SNItem.IsFA == true)
                        {
                            if (FDB.FIREARMSALLs.Any(x => x.REG.ToUpper().Trim() == SNItem.AltSerialNumber && x.SERNUM.ToUpper().Trim() == SNItem.SerialNumber.ToUpper().Trim()) == false)
                            {
                                var WHBranchCode = MelvinixDataLib.InventoryDLLINQ.GetWarehouseBranchCode(SNH.Warehouse);
                                var FAType = MelvinixDataLib.InventoryDLLINQ.GetItemInventoryType(SNItem.ItemCode.ToUpper().Trim());
                                var ItemModel = MelvinixDataLib.FirearmsLINQ.GetItemModel(SNItem.ItemCode.ToUpper().Trim());
                                var ItemCalibre = MelvinixDataLib.FirearmsLINQ.GetItemCalibre(SNItem.ItemCode.ToUpper().Trim());

                                // Null address parts become empty, so the join always keeps five
                                // comma-separated slots. With Address3 and Address4 null, it gives
                                // "a,b,,,code".
                                var Address1 = GRVH.Address1 == null ? "" : GRVH.Address1.Trim();
                                var Address2 = GRVH.Address2 == null ? "" : GRVH.Address2.Trim();
                                var Address3 = GRVH.Address3 == null ? "" : GRVH.Address3.Trim();
                                var Address4 = GRVH.Address4 == null ? "" : GRVH.Address4.Trim();
                                var AddressCode = GRVH.AddressCode == null ? "" : GRVH.AddressCode.Trim();

                                String Address = Address1 + "," + Address2 + "," + Address3 + "," + Address4 + "," + AddressCode;

                                MelvinixDataLib.FirearmsLINQ.InsertFirearmRegister(SNItem.AltSerialNumber.ToUpper().Trim(), GRVH.SupplierName, Address, FARLicense, SNItem.SerialNumber.ToUpper().Trim(), WHBranchCode, false, false, FAType, ItemCalibre, ItemModel, SNItem.PINumber, MelvinixDataLib.FirearmsLINQ.GetItemAction(SNItem.ItemCode.ToUpper().Trim()), MelvinixDataLib.FirearmsLINQ.GetItemCalibreCode(SNItem.ItemCode.ToUpper().Trim()), MelvinixDataLib.FirearmsLINQ.GetItemMake(SNItem.ItemCode.ToUpper().Trim()), SNItem.FrameSerialNumber.ToUpper().Trim(), "NA", SNItem.ReceiverSerialNumber.ToUpper().Trim(), "NA", GRVH.SupplierNumber);
                                // Reads back the new register row's ID. Single throws if no row or
                                // more than one row matches, and that lands in the catch below.
                                // The ID then links the inventory serial to its firearm register
                                // entry.
                                var FARID = FDB.FIREARMSALLs.Where(x => x.REG.ToUpper().Trim() == SNItem.AltSerialNumber && x.SERNUM.ToUpper().Trim() == SNItem.SerialNumber.ToUpper().Trim()).Select(x => x.ID).Single();
                                MelvinixDataLib.InventoryDL.UpdateInvSerialNumFARegID(SNItem.SerialNumber.ToUpper().Trim(), FARID, SNItem.AltSerialNumber.ToUpper().Trim());
                                Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, MelvinixDataLib.AuditTrail.FunctionType.Purchasing, MelvinixDataLib.AuditTrail.ActionType.ItemSerialAdded, SNH.GRVNumber.Trim(), MelvinixDataLib.AuditTrail.ObjectType.Item, SNItem.ItemCode.ToUpper().Trim(), SNItem.SerialNumber.ToUpper().Trim(), FARID.ToString(), "GRV Serial Numbers");
                            }
                        }
                    }

                    // Marking the batch saved lets Close skip its prompt. Hiding Save stops the
                    // same batch being submitted twice from this form.
                    IsSaved = true;

                    DevExpress.XtraEditors.XtraMessageBox.Show("Serial Items Saved.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    btnSave.Visible = false;
                }
                catch (Exception ex)
                {
                    // Shows the full exception text, including the stack trace.
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.ToString(), "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// BeginInvoke defers SelectAll until the current event has finished, so it runs once the
        /// editor is fully shown. Typing then replaces the old value, such as "NA".
        /// </summary>
        private void gvSerialNumbers_ShownEditor(object sender, EventArgs e)
        {
            // Automatically select all the text when the editor is shown
            this.BeginInvoke(new Action(() =>
            {
                gvSerialNumbers.ActiveEditor.SelectAll();
            }));
        }
    }
}
