/*
 * Turns each scanned item into rows of the CCV line grid through the bsCCVLine and bsCCVSerial
 * binding sources and the shared CCVLine field, which is left pointing at the row just added or
 * increased. AddNewLine may first move the scan to the user's default warehouse. It then merges
 * the scan into a matching row, adds a new row, refuses a serial that is already listed, or passes
 * alias items to AddAliasLines and its picker dialog. Serial rows also get a CCVSerial record, and
 * firearm serials append a register line to CCVH.SNotes. SetButtons and SetStatus lock or show
 * controls from TransactionClosed, Processed, Cancelled and CCVSt, and grid edits recalculate
 * totals until the CCV is processed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using MelvinixDataLib;
using static MelvinixDataLib.InventoryDL;
using static DevExpress.XtraEditors.XtraMessageBox;
using Control = System.Windows.Forms.Control;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace MiraLin
{
    public partial class frmCCVN : XtraForm
    {
        /// <summary>
        /// Lifecycle state of the open CCV as read by SetStatus. Processed is shown as "FINALISED",
        /// and None has no case there, so the status label keeps whatever text it already had.
        /// </summary>
        private enum CCVStatus
        { 
            None,
            New,
            Saved,
            Processed,
            Cancelled
        }

        /// <summary>
        /// Adds one scanned item to the CCV with one of four outcomes: a new row, a quantity
        /// increase on a matching row, a refusal for a serial already listed, or the alias picker
        /// via AddAliasLines. Line itself may be changed, because its warehouse can be rewritten
        /// before any row is built.
        /// </summary>
        private void AddNewLine(InventoryDLLINQ.ItemScannedLine Line)
        {
            // These PO and supplier invoice fields are hidden on every scan, including one that is
            // then refused as a duplicate serial.
            lblPONumber.Visible = false;
            txtPONumber.Visible = false;
            txtSupplierInvNumber.Visible = false;
            lblSupInv.Visible = false;

            var IsSerial = Line.IsSerialItem;

            // Both warehouse codes are trimmed and upper-cased before an ordinal compare, so "
            // main" and "MAIN" count as the same and no reassignment is considered.
            if(string.Compare(UserDefaultWH.Trim().ToUpper(), Line.ItemWarehouse.Trim().ToUpper(), StringComparison.Ordinal) != 0)
            {
                // The scan can only move to the default warehouse if the item exists there.
                bool InWH = InventoryDLLINQ.IsItemInWarehouse(Line.ItemCode, UserDefaultWH.Trim().ToUpper());
                if (InWH)
                {
                    double usrWHQty = GetInventoryWHOHQty(Line.ItemCode, UserDefaultWH.Trim().ToUpper());
                    double usrWHQtyCons = GetInventoryWHOHQtyCons(Line.ItemCode, UserDefaultWH.Trim().ToUpper());
                    // If the default warehouse has a positive GetInventoryWHOHQty or
                    // GetInventoryWHOHQtyCons, the scan moves there. If both are zero or less, it
                    // moves only when the scanned warehouse has neither. For example, default 0/0
                    // with scanned 5/0 stays put, default 0/0 with scanned 0/0 moves, and default
                    // 2/0 always moves.
                    if (usrWHQty <= 0 && usrWHQtyCons <= 0)
                    {
                        double whQty = GetInventoryWHOHQty(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper());
                        double whQtyCons = GetInventoryWHOHQtyCons(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper());
                        if (whQty <= 0 && whQtyCons <= 0)
                        {
                            Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
                        }
                    }
                    else Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
                }
            }

            // NotTally scans of non-alias items never merge into an existing row. Each non-serial
            // scan of this kind gets its own quantity-1 row, while serial scans are still checked
            // for duplicates first.
            if (Line.NotTally && Line.IsAlias == false)
            {
                if (IsSerial)
                {
                    var CCVLines = bsCCVLine.List.OfType<CCVLine>().ToList();
                    // Serials are matched case-insensitively by upper-casing both sides, so "ab12"
                    // and "AB12" count as the same serial.
                    var itm = CCVLines.Find(f => f.SerialNumber.ToUpper() == Line.Serialnumber.ToUpper());
                    var lineIndex = bsCCVLine.IndexOf(itm);

                    // Returning here happens before any row is added, so the only lasting effects
                    // are the hidden fields and any warehouse change on Line.
                    if (itm != null && lineIndex > -1)
                    {
                        XtraMessageBox.Show("This serial item is already in the CCV line!", "CCV",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    #region Not Alias - Serial

                    CCVLine = new CCVLine();

                    // BindingSource.AddNew appends a row and makes it Current, so the cast picks
                    // up the new bound object and every assignment below edits the row the grid
                    // shows. The instance created on the line above is replaced.
                    bsCCVLine.AddNew();
                    CCVLine = (CCVLine)bsCCVLine.Current;
                    CCVLine.CCVNumber = CCVNum;
                    CCVLine.PartNumber = Line.ItemCode;
                    CCVLine.Description = Line.Description;
                    CCVLine.GRVQty = 0;
                    CCVLine.Quantity = 1;
                    // UnitPrice and Total are both Line.LRCost rounded to two places, because the
                    // quantity starts at 1.
                    CCVLine.UnitPrice = Math.Round(Line.LRCost, 2);
                    CCVLine.Total = Math.Round(Line.LRCost, 2);
                    CCVLine.WareHouse = Line.ItemWarehouse;
                    CCVLine.GINNumber = "";
                    CCVLine.Dispatched = false;
                    CCVLine.Received = false;
                    CCVLine.InventoryType = Line.InventoryType;
                    CCVLine.POQty = 0;
                    CCVLine.SerialNumber = Line.IsSerialItem ? Line.Serialnumber : "";
                    CCVLine.TAX = Line.TaxPercentage;
                    CCVLine.IsAlias = Line.IsAlias;
                    CCVLine.Colour = "NA";
                    CCVLine.Size = "NA";
                    CCVLine.AliasItemcode = "NA";

                    // Each serial row gets a companion CCVSerial record, added the same way so
                    // bsCCVSerial.Current is the new record.
                    bsCCVSerial.AddNew();
                    var CCVsl = (CCVSerial)bsCCVSerial.Current;

                    // The firearm check is an exact ordinal match between the item's inventory
                    // group and the firearms group. Only then is FARegID carried over and the
                    // register number looked up.
                    if (string.Compare(FirearmsDL.GetFirearmsInventoryGroup(), GetInventoryItemGroup(Line.ItemCode),
                            StringComparison.Ordinal) == 0)
                    {
                        // The FARegID stored on the serial record is passed with the trimmed
                        // serial to GetFARegNum, which returns the register number written into
                        // the notes.
                        CCVsl.FARegID = Convert.ToInt32(Line.FARegID);
                        var fParam = FirearmsDL.GetFARegNum(Line.Serialnumber.Trim(), Convert.ToInt32(CCVsl.FARegID));
                        // Each firearm serial appends one line, starting with CRLF, to
                        // CCVH.SNotes, so the notes grow by one line per such scan.
                        CCVH.SNotes +=
                            $"\r\nItemcode: {Line.ItemCode} Serialnumber: {Line.Serialnumber.Trim()} Register number: {fParam}";
                    }
                    else
                        CCVsl.FARegID = 0;

                    CCVsl.CCVNumber = CCVNum;
                    CCVsl.PartNumber = Line.ItemCode;
                    CCVsl.SerialNumber = Line.Serialnumber;
                    CCVsl.Warehouse = Line.ItemWarehouse;

                    #endregion
                }
                else
                {
                    #region Not Alias - non Serial

                    CCVLine = new CCVLine();

                    bsCCVLine.AddNew();
                    CCVLine = (CCVLine)bsCCVLine.Current;
                    CCVLine.CCVNumber = CCVNum;
                    CCVLine.PartNumber = Line.ItemCode;
                    CCVLine.Description = Line.Description;
                    CCVLine.GRVQty = 0;
                    CCVLine.Quantity = 1;
                    CCVLine.UnitPrice = Math.Round(Line.LRCost, 2);
                    CCVLine.Total = Math.Round(Line.LRCost, 2);
                    CCVLine.WareHouse = Line.ItemWarehouse;
                    CCVLine.GINNumber = "";
                    CCVLine.Dispatched = false;
                    CCVLine.Received = false;
                    CCVLine.InventoryType = Line.InventoryType;
                    CCVLine.POQty = 0;
                    CCVLine.SerialNumber = Line.IsSerialItem ? Line.Serialnumber : "";
                    CCVLine.TAX = Line.TaxPercentage;
                    CCVLine.IsAlias = Line.IsAlias;
                    CCVLine.Colour = "NA";
                    CCVLine.Size = "NA";
                    CCVLine.AliasItemcode = "NA";

                    #endregion
                }
            }
            else
            {
                // Tallied scans and alias scans arrive here. Plain items and alias-only items are
                // handled in this block, while full alias items (IsAlias without IsAliasOnly) go
                // to the picker.
                if (Line.IsAlias == false || Line.IsAliasOnly)
                {
                    object itm = new { };

                    if (Line.IsAliasOnly)
                    {
                        var CCVLines = bsCCVLine.List.OfType<CCVLine>().ToList();
                        // Alias-only scans merge on AliasItemcode and other scans merge on
                        // PartNumber. Both are exact, case-sensitive comparisons, unlike the
                        // upper-cased serial check.
                        itm = CCVLines.Find(f => f.AliasItemcode == Line.AliasItemCode);
                    }
                    else
                    {
                        var CCVLines = bsCCVLine.List.OfType<CCVLine>().ToList();
                        itm = CCVLines.Find(f => f.PartNumber == Line.ItemCode);
                    }
                    // Find returns null when nothing matches and IndexOf then gives -1, which is
                    // the not-found value tested below.
                    var lineIndex = bsCCVLine.IndexOf(itm);

                    // A repeated non-serial scan increases the existing row's quantity. Total is
                    // recomputed from Line.LRCost times the new quantity: with LRCost 10.5 and
                    // quantity 2, the row becomes quantity 3 and Total 31.5.
                    if (lineIndex > -1 && !IsSerial)
                    {
                        // Setting Position makes the matched row Current, and the cast below reads
                        // that row.
                        bsCCVLine.Position = lineIndex;
                        CCVLine = new CCVLine();
                        CCVLine = (CCVLine)bsCCVLine.Current;
                        CCVLine.Quantity += 1;
                        CCVLine.Total = Math.Round(Convert.ToDouble(Line.LRCost * CCVLine.Quantity), 2);
                    }
                    else if (lineIndex == -1 && !IsSerial)
                    {
                        CCVLine = new CCVLine();

                        bsCCVLine.AddNew();
                        CCVLine = (CCVLine)bsCCVLine.Current;
                        CCVLine.CCVNumber = CCVNum;
                        CCVLine.PartNumber = Line.ItemCode;
                        CCVLine.Description = Line.Description;
                        CCVLine.GRVQty = 0;
                        CCVLine.Quantity = 1;
                        CCVLine.UnitPrice = Math.Round(Line.LRCost, 2);
                        CCVLine.Total = Math.Round(Line.LRCost, 2);
                        CCVLine.WareHouse = Line.ItemWarehouse;
                        CCVLine.GINNumber = "";
                        CCVLine.Dispatched = false;
                        CCVLine.Received = false;
                        CCVLine.InventoryType = Line.InventoryType;
                        CCVLine.POQty = 0;
                        CCVLine.SerialNumber = Line.IsSerialItem ? Line.Serialnumber : "";
                        CCVLine.TAX = Line.TaxPercentage;
                        CCVLine.IsAlias = Line.IsAlias;

                        // A new alias-only row takes its colour and size from Inventories.GetAlias
                        // for the scanned alias code instead of the NA placeholders.
                        if (Line.IsAliasOnly)
                        { 
                            var A = new Inventories.InventoryAliasList();
                            A = Inventories.GetAlias(Line.AliasItemCode);
                            CCVLine.Colour = A.Colour;
                            CCVLine.Size = A.Size;
                            CCVLine.AliasItemcode = Line.AliasItemCode;
                        }
                        else
                        {
                            CCVLine.Colour = "NA";
                            CCVLine.Size = "NA";
                            CCVLine.AliasItemcode = "NA";
                        }
                    }
                    else if (IsSerial)
                    {
                        var CCVLines = bsCCVLine.List.OfType<CCVLine>().ToList();
                        var serialItm = CCVLines.Find(f => f.SerialNumber.ToUpper() == Line.Serialnumber.ToUpper());
                        var serialLineIndex = bsCCVLine.IndexOf(serialItm);

                        if (serialItm != null && serialLineIndex > -1)
                        {
                            XtraMessageBox.Show("This serial item is already in the CCV line!", "CCV",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }

                        CCVLine = new CCVLine();

                        bsCCVLine.AddNew();
                        CCVLine = (CCVLine)bsCCVLine.Current;
                        CCVLine.CCVNumber = CCVNum;
                        CCVLine.PartNumber = Line.ItemCode;
                        CCVLine.Description = Line.Description;
                        CCVLine.GRVQty = 0;
                        CCVLine.Quantity = 1;
                        CCVLine.UnitPrice = Math.Round(Line.LRCost, 2);
                        CCVLine.Total = Math.Round(Line.LRCost, 2);
                        CCVLine.WareHouse = Line.ItemWarehouse;
                        CCVLine.GINNumber = "";
                        CCVLine.Dispatched = false;
                        CCVLine.Received = false;
                        CCVLine.InventoryType = Line.InventoryType;
                        CCVLine.POQty = 0;
                        CCVLine.SerialNumber = Line.IsSerialItem ? Line.Serialnumber : "";
                        CCVLine.TAX = Line.TaxPercentage;
                        CCVLine.IsAlias = Line.IsAlias;
                        CCVLine.Colour = "NA";
                        CCVLine.Size = "NA";
                        CCVLine.AliasItemcode = "NA";

                        bsCCVSerial.AddNew();
                        var CCVsl = (CCVSerial)bsCCVSerial.Current;

                        if (string.Compare(FirearmsDL.GetFirearmsInventoryGroup(), GetInventoryItemGroup(Line.ItemCode),
                                StringComparison.Ordinal) == 0)
                        {
                            CCVsl.FARegID = Convert.ToInt32(Line.FARegID);
                            var fParam = FirearmsDL.GetFARegNum(Line.Serialnumber.Trim(), Convert.ToInt32(CCVsl.FARegID));
                            CCVH.SNotes +=
                                $"\r\nItemcode: {Line.ItemCode} Serialnumber: {Line.Serialnumber.Trim()} Register number: {fParam}";
                        }
                        else
                            CCVsl.FARegID = 0;

                        CCVsl.CCVNumber = CCVNum;
                        CCVsl.PartNumber = Line.ItemCode;
                        CCVsl.SerialNumber = Line.Serialnumber;
                        CCVsl.Warehouse = Line.ItemWarehouse;
                    }
                    else
                    {
                        CCVLine = new CCVLine();

                        bsCCVLine.AddNew();
                        CCVLine = (CCVLine)bsCCVLine.Current;
                        CCVLine.CCVNumber = CCVNum;
                        CCVLine.PartNumber = Line.ItemCode;
                        CCVLine.Description = Line.Description;
                        CCVLine.GRVQty = 0;
                        CCVLine.Quantity = 1;
                        CCVLine.UnitPrice = Math.Round(Line.LRCost, 2);
                        CCVLine.Total = Math.Round(Line.LRCost, 2);
                        CCVLine.WareHouse = Line.ItemWarehouse;
                        CCVLine.GINNumber = "";
                        CCVLine.Dispatched = false;
                        CCVLine.Received = false;
                        CCVLine.InventoryType = Line.InventoryType;
                        CCVLine.POQty = 0;
                        CCVLine.SerialNumber = Line.IsSerialItem ? Line.Serialnumber : "";
                        CCVLine.TAX = Line.TaxPercentage;
                        CCVLine.IsAlias = Line.IsAlias;
                        CCVLine.IsAlias = Line.IsAlias;
                        if (Line.IsAliasOnly)
                        {
                            var A = new Inventories.InventoryAliasList();
                            A = Inventories.GetAlias(Line.AliasItemCode);
                            CCVLine.Colour = A.Colour;
                            CCVLine.Size = A.Size;
                            CCVLine.AliasItemcode = Line.AliasItemCode;
                        }
                        else
                        {
                            CCVLine.Colour = "NA";
                            CCVLine.Size = "NA";
                            CCVLine.AliasItemcode = "NA";
                        }

                        if (Line.IsSerialItem)
                        {
                            bsCCVSerial.AddNew();
                            var CCVsl = (CCVSerial)bsCCVSerial.Current;

                            if (string.Compare(FirearmsDL.GetFirearmsInventoryGroup(),
                                    GetInventoryItemGroup(Line.ItemCode),
                                    StringComparison.Ordinal) == 0)
                            {
                                CCVsl.FARegID = Convert.ToInt32(Line.FARegID);
                                var fParam = FirearmsDL.GetFARegNum(Line.Serialnumber.Trim(),
                                    Convert.ToInt32(CCVsl.FARegID));
                                CCVH.SNotes +=
                                    $"\r\nItemcode: {Line.ItemCode} Serialnumber: {Line.Serialnumber.Trim()} Register number: {fParam}";
                            }
                            else
                                CCVsl.FARegID = 0;

                            CCVsl.CCVNumber = CCVNum;
                            CCVsl.PartNumber = Line.ItemCode;
                            CCVsl.SerialNumber = Line.Serialnumber;
                            CCVsl.Warehouse = Line.ItemWarehouse;
                        }
                    }
                }
                else if (Line.IsAlias)
                {
                    // For full alias items, quantities come entirely from the picker dialog, and
                    // no row is added directly here.
                    AddAliasLines(Line);
                }
            }
        }

        /// <summary>
        /// Shows frmSelectAliases for the scanned item and merges every chosen alias into the grid.
        /// New rows get the item description followed by " - " and the colour. For example, with
        /// LRCost 4, an alias row already at quantity 3 and 2 more picked, the row becomes quantity
        /// 5 and Total 20.
        /// </summary>
        private void AddAliasLines(InventoryDLLINQ.ItemScannedLine Line)
        {
            // InvAliases is reset first, so a cancelled dialog leaves an empty list rather than
            // the previous scan's choices.
            InvAliases = new List<Inventories.InventoryAliasList>();

            var frm = new frmSelectAliases();
            frm.Description = Line.Description;
            frm.ItemCode = Line.ItemCode;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                InvAliases = frm.InvAliases;
                foreach (var item in InvAliases)
                {
                    var CCVLines = bsCCVLine.List.OfType<CCVLine>().ToList();
                    // Alias rows are matched on AliasItemcode alone with an exact comparison, so a
                    // part number shared by several aliases still gets one row per alias.
                    var itm = CCVLines.Find(f => f.AliasItemcode == item.Alias);
                    int lineIndex = bsCCVLine.IndexOf(itm);

                    if (lineIndex > -1)
                    {
                        bsCCVLine.Position = lineIndex;
                        CCVLine = new CCVLine();
                        CCVLine = (CCVLine)bsCCVLine.Current;
                        // A variant already listed goes up by the quantity picked in the dialog.
                        CCVLine.Quantity += item.Qty;
                        CCVLine.Total = Math.Round(Convert.ToDouble(Line.LRCost * CCVLine.Quantity), 2);
                    }
                    else
                    {
                        CCVLine = new CCVLine();

                        bsCCVLine.AddNew();
                        CCVLine = (CCVLine)bsCCVLine.Current;
                        CCVLine.CCVNumber = CCVNum;
                        CCVLine.PartNumber = Line.ItemCode;
                        CCVLine.Description = Line.Description + " - " + item.Colour;
                        CCVLine.GRVQty = 0;
                        // A new variant line takes the quantity from the picker, and its Total is
                        // the cost of that quantity.
                        CCVLine.Quantity = item.Qty;
                        CCVLine.UnitPrice = Math.Round(Line.LRCost, 2);
                        CCVLine.Total = Math.Round(Convert.ToDouble(Line.LRCost * CCVLine.Quantity), 2);
                        CCVLine.WareHouse = Line.ItemWarehouse;
                        CCVLine.GINNumber = "";
                        CCVLine.Dispatched = false;
                        CCVLine.Received = false;
                        CCVLine.InventoryType = Line.InventoryType;
                        CCVLine.POQty = 0;
                        CCVLine.SerialNumber = Line.IsSerialItem ? Line.Serialnumber : "";
                        CCVLine.TAX = Line.TaxPercentage;
                        // Rows from the picker are always flagged as alias rows and carry the
                        // picked alias code, colour and size.
                        CCVLine.IsAlias = true;
                        CCVLine.Colour = item.Colour;
                        CCVLine.Size = item.Size;
                        CCVLine.AliasItemcode = item.Alias;
                    }
                }
            }
            // The dialog is disposed whether or not OK was chosen, and only after its InvAliases
            // has been read.
            frm.Dispose();
        }

        /// <summary>
        /// Every item change in the bound list triggers CalculateLineTotals while the CCV is not
        /// processed. Once Processed is true, edits leave the totals as they are.
        /// </summary>
        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            if (!Processed)
            {
                CalculateLineTotals();
            }
        }

        /// <summary>
        /// Save is shown only while the transaction is open. Print, preview, email and task appear
        /// once it is closed, and Cancel also requires that the CCV is not already cancelled.
        /// </summary>
        private void SetButtons()
        {
            btnSave.Visible = TransactionClosed ? false : true;
            // If Cancelled is true the button is hidden; otherwise, if IsNewCCV is true it is
            // hidden; otherwise it is shown only when TransactionClosed is true and Processed is
            // false.
            btnUpdate.Visible = Cancelled ? false : IsNewCCV ? false : (!TransactionClosed || Processed) ? false : true;
            btnPrint.Visible = TransactionClosed;
            btnPreview.Visible = TransactionClosed;
            btnEMail.Visible = TransactionClosed;
            btnCancel.Visible = Cancelled ? false : TransactionClosed;
            btnTask.Visible = TransactionClosed;
            btnPrintDispNote.Visible = false;
            cmbCCVType.ReadOnly = TransactionClosed;
            txtSuppAddCode.ReadOnly = TransactionClosed;
            txtSuppAdd4.ReadOnly = TransactionClosed;
            txtSuppAdd3.ReadOnly = TransactionClosed;
            txtSuppAdd2.ReadOnly = TransactionClosed;
            txtSuppAdd1.ReadOnly = TransactionClosed;
            txtSuppName.ReadOnly = TransactionClosed;
            cmbCCVType.ReadOnly = TransactionClosed;
            txtCustAddCode.ReadOnly = TransactionClosed;
            txtCustAdd4.ReadOnly = TransactionClosed;
            txtCustAdd3.ReadOnly = TransactionClosed;
            txtCustAdd2.ReadOnly = TransactionClosed;
            txtCustAdd1.ReadOnly = TransactionClosed;
            txtCustName.ReadOnly = TransactionClosed;
            // Supplier credit and invoice numbers, notes and date lock on Processed rather than
            // TransactionClosed, so they stay editable on a closed CCV until it is processed.
            txtSupCreditNumber.ReadOnly = Processed;
            txtSupplierInvNumber.ReadOnly = Processed;
            txtPONumber.ReadOnly = TransactionClosed;
            txtAccountNumber.ReadOnly = TransactionClosed;
            txtCustNotes.ReadOnly = TransactionClosed;
            txtNotes.ReadOnly = Processed;
            // The user and CCV number fields are read-only in every state.
            txtUser.ReadOnly = true;
            txtGRVNumber.ReadOnly = TransactionClosed;
            dtCCVDate.ReadOnly = Processed;
            txtCCVNumber.ReadOnly = true;
            chkConsignment.ReadOnly = TransactionClosed;
            cmbGRVNumber.ReadOnly = TransactionClosed;

            txtInclusive.ReadOnly = TransactionClosed;
            txtVAT.ReadOnly = TransactionClosed;
            txtExclusive.ReadOnly = TransactionClosed;
            txtSubTotal.ReadOnly = TransactionClosed;

            // The GRV number appears as a text box once the transaction is closed and as a
            // selectable combo otherwise, so only one of them is visible at a time.
            txtGRVNumber.Visible = TransactionClosed;
            cmbGRVNumber.Visible = TransactionClosed ? false : true;
            lblGRVNumber.Visible = true;
        }

        /// <summary>
        /// Sets the status label's text and colour from CCVSt, then applies the grid rules, which
        /// read the Processed and Cancelled flags rather than CCVSt.
        /// </summary>
        private void SetStatus()
        {
            lblStatus.Visible = true;
            switch (CCVSt)
            {
                case CCVStatus.New:
                    {
                        lblStatus.Text = "NEW";
                        lblStatus.Appearance.ForeColor = Color.Maroon;
                        break;
                    }
                case CCVStatus.Saved:
                    {
                        lblStatus.Text = "SAVED";
                        lblStatus.Appearance.ForeColor = Color.DarkGreen;
                        break;
                    }
                case CCVStatus.Processed:
                    {
                        lblStatus.Text = "FINALISED";
                        lblStatus.Appearance.ForeColor = Color.DarkGreen;
                        break;
                    }
                case CCVStatus.Cancelled:
                    {
                        lblStatus.Text = "CANCELLED";
                        lblStatus.Appearance.ForeColor = Color.DarkGreen;
                        break;
                    }
            }
            // A processed or cancelled CCV makes the whole line grid read-only and hides the
            // delete column.
            gVCCVLine.OptionsBehavior.ReadOnly = Processed || Cancelled;
            colDelete.Visible = Cancelled ? false : Processed ? false : true;

            // This method only ever shows the size column, placing it at index 2 when aliases are
            // enabled; it does not hide the column when they are disabled.
            if (InventoryDLLINQ.IsAliasesEnabled())
            {
                colSize.Visible = true;
                colSize.VisibleIndex = 2;
            }
        }

        /// <summary>
        /// Runs whenever the dropdown closes. e.CloseMode is not checked, so a cancelled close
        /// still calls SetControls with the current text.
        /// </summary>
        private void cmbCCVType_Closed(object sender, ClosedEventArgs e)
        {
            // Text holds the chosen item's value once the dropdown has closed.
            string curCCVType = cmbCCVType.Text;
            SetControls(curCCVType);
        }
    }
}
