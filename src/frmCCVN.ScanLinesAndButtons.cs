/*
 * Turns one scanned item into voucher rows and keeps the form's controls in line with the
 * voucher's state. AddNewLine is the entry point: it first settles which warehouse the item comes
 * from, then follows the item's NotTally, alias and serial flags into branches. Each branch either
 * adds a row through bsCCVLine, plus a serial row through bsCCVSerial, or raises the quantity of a
 * matching row; alias items with several variants are passed on to AddAliasLines. Every branch
 * fills rows through the shared CCVLine field and stamps them with CCVNum, and firearm details are
 * added to CCVH.SNotes. SetButtons and SetStatus read TransactionClosed, Processed, Cancelled,
 * IsNewCCV and CCVSt to decide what is shown and what can be edited.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;
using MelvinixShared;
using DevExpress.XtraEditors;
using Inventories = MelvinixDataLib.InventoryDLLINQ;
using InventoriesDL = MelvinixDataLib.InventoryDL;

namespace MiraLin
{
    public partial class frmCCVN : DevExpress.XtraEditors.XtraForm, ICCVForm
    {
        #region Methods
        /// <summary>
        /// Every scanned line passes through here. The branches are chosen in this order: NotTally
        /// items that are not aliases always get a new row; non-alias or alias-only items are
        /// merged into an existing row or added as a new one; the remaining alias items go to the
        /// variant picker.
        /// </summary>
        private void AddNewLine(MelvinixDataLib.InventoryDLLINQ.ItemScannedLine Line)
        {
            // The PO number and supplier invoice fields are hidden each time a line is added,
            // whichever branch runs after this.
            lblPONumber.Visible = false;
            txtPONumber.Visible = false;

            txtSupplierInvNumber.Visible = false;
            lblSupInv.Visible = false;

            // The serial flag is read once here and decides the later branches. The row's
            // SerialNumber value is still taken from Line.IsSerialItem directly.
            bool IsSerial = Line.IsSerialItem;

            // The warehouse comparison trims and upper-cases both sides and compares them
            // ordinally, so " wh1" and "WH1" count as the same warehouse and nothing below runs.
            if (string.Compare(UserDefaultWH.Trim().ToUpper(), Line.ItemWarehouse.Trim().ToUpper(), StringComparison.Ordinal) != 0)
            {
                // The item can only be moved to the user's default warehouse if it exists there.
                // Otherwise it keeps the warehouse it was scanned with.
                if (MelvinixDataLib.InventoryDLLINQ.IsItemInWarehouse(Line.ItemCode, UserDefaultWH.Trim().ToUpper()))
                {

                    double UserWarehouseOH = MelvinixDataLib.InventoryDL.GetInventoryWHOHQty(Line.ItemCode, UserDefaultWH.Trim().ToUpper());
                    double ConsWarehouseOH = MelvinixDataLib.InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, UserDefaultWH.Trim().ToUpper());

                    // The default warehouse counts as having stock if either its normal on-hand or
                    // its consignment on-hand is above zero.
                    if ((UserWarehouseOH <= 0) && (ConsWarehouseOH <= 0))
                    {

                        double selectedWarehouseOH = MelvinixDataLib.InventoryDL.GetInventoryWHOHQty(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper());
                        double selectedWarehouseOHCons = MelvinixDataLib.InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper());

                        // The default warehouse has no stock here, so the item is moved only if
                        // its scanned warehouse is empty as well. For example, default 0/0 and
                        // scanned 5/0 keeps the scanned warehouse, while default 0/0 and scanned
                        // 0/0 switches to the default.
                        if ((selectedWarehouseOH <= 0) && (selectedWarehouseOHCons <= 0))
                        {
                            Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
                        }

                    }
                    else
                    {
                        // The default warehouse has stock of either kind, so it always wins over
                        // the scanned warehouse.
                        Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
                    }

                }

            }


            #region NotTally
            // A NotTally non-alias item is never merged into an existing row. A non-serial scan
            // always adds a new row with quantity 1, even when the same part number is already
            // listed.
            if (Line.NotTally && !Line.IsAlias)
            {
                if (IsSerial)
                {
                    //this item is serialized, make sure that the item and serial number are not there already
                    var itemSelected = bsCCVLine.List.OfType<MelvinixDataLib.CCVLine>().ToList()
                                                        .Find(f => f.SerialNumber.ToUpper() == Line.Serialnumber.ToUpper());

                    // Both checks have to pass before the scan is rejected. Find returns null when
                    // no row has this serial, and the comparison upper-cases both serials, so
                    // "ab12" and "AB12" are treated as duplicates.
                    int index = bsCCVLine.IndexOf(itemSelected);
                    if (itemSelected != null && index > -1)
                    {
                        //already selected
                        XtraMessageBox.Show("This serial item is already in the CCV line!", "CCV", MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                        // Returning here leaves both grids and the header notes untouched for a
                        // duplicate serial.
                        return;
                    }

                    CCVLine = new MelvinixDataLib.CCVLine();

                    //bind datasource
                    bsCCVLine.AddNew();

                    // AddNew creates a bound row and makes it current, so the values are written
                    // into the row the grid shows through Current rather than into a separate
                    // object.
                    CCVLine = (CCVLine)bsCCVLine.Current;
                    CCVLine.CCVNumber = CCVNum;
                    CCVLine.PartNumber = Line.ItemCode;
                    CCVLine.Description = Line.Description;
                    CCVLine.GRVQty = 0;
                    CCVLine.Quantity = 1;
                    // UnitPrice and Total are both rounded to two decimals and are equal because
                    // the quantity starts at 1. For example, an LRCost of 10.5 gives 10.5 for
                    // both.
                    CCVLine.UnitPrice = Math.Round(Line.LRCost, 2);
                    CCVLine.Total = Math.Round(Line.LRCost, 2);
                    CCVLine.WareHouse = Line.ItemWarehouse;
                    CCVLine.GINNumber = "";
                    CCVLine.Dispatched = false;
                    CCVLine.Received = false;
                    CCVLine.InventoryType = Line.InventoryType;
                    CCVLine.POQty = 0;
                    // SerialNumber is empty for non-serial items. The duplicate checks upper-case
                    // every row's SerialNumber, so it has to hold a value rather than null.
                    CCVLine.SerialNumber = (Line.IsSerialItem == true ? Line.Serialnumber : "");
                    CCVLine.TAX = (double)(Line.TaxPercentage);
                    CCVLine.IsAlias = Line.IsAlias;
                    // "NA" marks a line with no colour or size variant. The alias lookups match on
                    // AliasItemcode, so these rows are never matched when an alias is scanned.
                    CCVLine.Colour = "NA";
                    CCVLine.Size = "NA";
                    CCVLine.AliasItemcode = "NA";
                    // Every serialized unit also gets its own row in the serial grid. It carries
                    // the same CCVNum, part number and warehouse as the voucher line.
                    bsCCVSerial.AddNew();
                    var ccvSL = (CCVSerial)bsCCVSerial.Current;
                    // An item counts as a firearm when its inventory group matches the firearms
                    // group exactly, with an ordinal, case-sensitive comparison.
                    if (string.Compare(MelvinixDataLib.FirearmsDL.GetFirearmsInventoryGroup(), MelvinixDataLib.InventoryDL.GetInventoryItemGroup(Line.ItemCode), StringComparison.Ordinal) == 0)
                    {
                        // The firearm register ID from the scan is stored on the serial row and is
                        // then used to look up the register number.
                        ccvSL.FARegID = Convert.ToInt32(Line.FARegID);

                        string regno = MelvinixDataLib.FirearmsDL.GetFARegNum(Line.Serialnumber.Trim(), Convert.ToInt32(ccvSL.FARegID));
                        // Each firearm adds one CRLF-separated line to the header notes with the
                        // item code, the trimmed serial and the register number. Because the text
                        // is appended, the notes collect one entry per firearm scanned.
                        CCVH.SNotes += ("\r\nItemcode: " + Line.ItemCode + " Serialnumber: " + Line.Serialnumber.Trim() + " Register number: " + regno);
                    }
                    else
                    {
                        // Non-firearm serial rows always carry a register ID of 0.
                        ccvSL.FARegID = 0;
                    }

                    ccvSL.CCVNumber = CCVNum;
                    ccvSL.PartNumber = Line.ItemCode;
                    ccvSL.SerialNumber = Line.Serialnumber;
                    ccvSL.Warehouse = Line.ItemWarehouse;
                }
                else
                {
                    //nonserialized
                    //add new row anyway

                    CCVLine = new MelvinixDataLib.CCVLine();

                    //bind datasource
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
                    CCVLine.SerialNumber = (Line.IsSerialItem == true ? Line.Serialnumber : "");
                    CCVLine.TAX = (double)(Line.TaxPercentage);
                    CCVLine.IsAlias = Line.IsAlias;
                    CCVLine.Colour = "NA";
                    CCVLine.Size = "NA";
                    CCVLine.AliasItemcode = "NA";

                }
            }
            #endregion NotTally
            else if (!Line.IsAlias || Line.IsAliasOnly)
            {
                object item;
                if (Line.IsAliasOnly)
                {
                    // An alias-only scan is matched against existing rows by alias code, so
                    // different colour or size variants of one part stay on separate rows.
                    item = bsCCVLine.List.OfType<MelvinixDataLib.CCVLine>().ToList()
                                                        .Find(f => f.AliasItemcode == Line.AliasItemCode);
                }
                else
                {

                    // A plain item is matched by part number. Find returns the first row with that
                    // part number.
                    item = bsCCVLine.List.OfType<MelvinixDataLib.CCVLine>().ToList()
                                                        .Find(f => f.PartNumber == Line.ItemCode);
                }


                int index = bsCCVLine.IndexOf(item);
                #region NotSerial & Line Exists
                // A non-serial item that is already listed is merged instead of added. The grid
                // position is moved to that row so that Current returns it.
                if (index > -1 && !IsSerial)
                {
                    //find item in grid

                    bsCCVLine.Position = (index);
                    CCVLine = new MelvinixDataLib.CCVLine();
                    CCVLine = (CCVLine)bsCCVLine.Current;

                    // Only Quantity and Total change here. Total is recalculated from the scanned
                    // cost, so with an LRCost of 10.5 and a quantity going from 2 to 3 it becomes
                    // 31.5, while UnitPrice keeps the value it had when the row was created.
                    CCVLine.Quantity = CCVLine.Quantity + 1;
                    CCVLine.Total = Math.Round(Convert.ToDouble(Line.LRCost * CCVLine.Quantity), 2);
                }
                #endregion NotSerial & Line Exists
                #region NotSerial & Line New
                else if (index == -1 && !IsSerial)
                {
                    //nonserialized
                    //add new row anyway

                    CCVLine = new MelvinixDataLib.CCVLine();

                    //bind datasource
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
                    CCVLine.SerialNumber = (Line.IsSerialItem == true ? Line.Serialnumber : "");
                    CCVLine.TAX = (double)(Line.TaxPercentage);
                    CCVLine.IsAlias = Line.IsAlias;
                    // Colour and size for an alias-only item come from the alias record, and the
                    // alias code is stored so the next scan of the same alias finds this row.
                    if (Line.IsAliasOnly)
                    {
                        var AliasL = new Inventories.InventoryAliasList();
                        AliasL = Inventories.GetAlias(Line.AliasItemCode);
                        CCVLine.Colour = AliasL.Colour;
                        CCVLine.Size = AliasL.Size;
                        CCVLine.AliasItemcode=Line.AliasItemCode;
                    }
                    else
                    {
                        CCVLine.Colour = "NA";
                        CCVLine.Size = "NA";
                        CCVLine.AliasItemcode = "NA";
                    }
                }
                #endregion NotSerial & Line New
                #region Serial
                else if(IsSerial)
                {
                    //find item in grid
                    var serItem = bsCCVLine.List.OfType<MelvinixDataLib.CCVLine>().ToList()
                                                       .Find(f => f.SerialNumber.ToUpper() == Line.Serialnumber.ToUpper());

                    // Serial items are never merged. A serial already in the grid, matched without
                    // regard to case, is rejected with a message before any row is added.
                    int serIndex = bsCCVLine.IndexOf(serItem);
                    if (serItem != null && serIndex > -1)
                    {
                        //already selected
                        XtraMessageBox.Show("This serial item is already in the CCV line!", "CCV", MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                        return;
                    }

                    CCVLine = new MelvinixDataLib.CCVLine();

                    //bind datasource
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
                    CCVLine.SerialNumber = (Line.IsSerialItem == true ? Line.Serialnumber : "");
                    CCVLine.TAX = (double)(Line.TaxPercentage);
                    CCVLine.IsAlias = Line.IsAlias;
                    CCVLine.Colour = "NA";
                    CCVLine.Size = "NA";
                    CCVLine.AliasItemcode = "NA";
                    bsCCVSerial.AddNew();
                    var ccvSL = (CCVSerial)bsCCVSerial.Current;
                    // This is the same firearm check as in the NotTally branch. A firearm adds its
                    // register number to the header notes, and any other item gets a register ID
                    // of 0.
                    if (string.Compare(MelvinixDataLib.FirearmsDL.GetFirearmsInventoryGroup(), MelvinixDataLib.InventoryDL.GetInventoryItemGroup(Line.ItemCode), StringComparison.Ordinal) == 0)
                    {
                        ccvSL.FARegID = Convert.ToInt32(Line.FARegID);

                        string regno = MelvinixDataLib.FirearmsDL.GetFARegNum(Line.Serialnumber.Trim(), Convert.ToInt32(ccvSL.FARegID));
                        CCVH.SNotes += ("\r\nItemcode: " + Line.ItemCode + " Serialnumber: " + Line.Serialnumber.Trim() + " Register number: " + regno);
                    }
                    else
                    {
                        ccvSL.FARegID = 0;
                    }

                    ccvSL.CCVNumber = CCVNum;
                    ccvSL.PartNumber = Line.ItemCode;
                    ccvSL.SerialNumber = Line.Serialnumber;
                    ccvSL.Warehouse = Line.ItemWarehouse;
                }
                #endregion Serial
                #region Remaining
                else
                {
                    //add new row anyway

                    CCVLine = new MelvinixDataLib.CCVLine();

                    //bind datasource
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
                    CCVLine.SerialNumber = (Line.IsSerialItem == true ? Line.Serialnumber : "");
                    CCVLine.TAX = (double)(Line.TaxPercentage);
                    CCVLine.IsAlias = Line.IsAlias;
                    CCVLine.IsAlias = Line.IsAlias;
                    if (Line.IsAliasOnly)
                    {
                        var AliasL = new Inventories.InventoryAliasList();
                        AliasL = Inventories.GetAlias(Line.AliasItemCode);
                        CCVLine.Colour = AliasL.Colour;
                        CCVLine.Size = AliasL.Size;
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
                        var ccvSL = (CCVSerial)bsCCVSerial.Current;
                        if (string.Compare(MelvinixDataLib.FirearmsDL.GetFirearmsInventoryGroup(), MelvinixDataLib.InventoryDL.GetInventoryItemGroup(Line.ItemCode), StringComparison.Ordinal) == 0)
                        {
                            ccvSL.FARegID = Convert.ToInt32(Line.FARegID);

                            string regno = MelvinixDataLib.FirearmsDL.GetFARegNum(Line.Serialnumber.Trim(), Convert.ToInt32(ccvSL.FARegID));
                            CCVH.SNotes += ("\r\nItemcode: " + Line.ItemCode + " Serialnumber: " + Line.Serialnumber.Trim() + " Register number: " + regno);
                        }
                        else
                        {
                            ccvSL.FARegID = 0;
                        }

                        ccvSL.CCVNumber = CCVNum;
                        ccvSL.PartNumber = Line.ItemCode;
                        ccvSL.SerialNumber = Line.Serialnumber;
                        ccvSL.Warehouse = Line.ItemWarehouse;
                    }
                }
                #endregion Remaining
            }
            else if(Line.IsAlias)
            {
                // Reached only for alias items that are not alias-only, whatever their NotTally
                // flag. The user picks the variants in a dialog.
                AddAliasLines(Line);
            }
            
        

        }

        /// <summary>
        /// Adds or updates one voucher row per variant chosen in the alias dialog, matching
        /// existing rows by alias code. Nothing is added when the dialog is not closed with OK.
        /// </summary>
        private void AddAliasLines(MelvinixDataLib.InventoryDLLINQ.ItemScannedLine Line)
        {
            // The list is reset before the dialog opens, so a cancelled dialog leaves InvAliases
            // empty rather than holding an earlier selection.
            InvAliases = new List<Inventories.InventoryAliasList>();
            var frm = new frmSelectAliases();
            frm.Description = Line.Description;
            frm.ItemCode = Line.ItemCode;
            DialogResult result = frm.ShowDialog();
            var selectedAliases = (result == DialogResult.OK ? frm.InvAliases : null);
            frm.Dispose();

            if (result == DialogResult.OK)
            {
                InvAliases = selectedAliases;
                foreach (Inventories.InventoryAliasList item in InvAliases)
                {
                    var LineItem = bsCCVLine.List.OfType<MelvinixDataLib.CCVLine>().ToList()
                                           .Find(f => f.AliasItemcode == item.Alias);


                    int LineIndex = bsCCVLine.IndexOf(LineItem);

                    // A variant already on the voucher has its quantity raised by the quantity
                    // picked and its Total recalculated as LRCost times the new quantity, rounded
                    // to two decimals.
                    if (LineIndex > -1)
                    {

                        bsCCVLine.Position = LineIndex;
                        CCVLine = new MelvinixDataLib.CCVLine();
                        CCVLine = (CCVLine)bsCCVLine.Current;

                        CCVLine.Quantity = CCVLine.Quantity + item.Qty;
                        CCVLine.Total = Math.Round(Convert.ToDouble(Line.LRCost * CCVLine.Quantity), 2);

                    }
                    else
                    {


                        CCVLine = new MelvinixDataLib.CCVLine();

                        //bind datasource
                        bsCCVLine.AddNew();

                        CCVLine = (CCVLine)bsCCVLine.Current;
                        CCVLine.CCVNumber = CCVNum;
                        CCVLine.PartNumber = Line.ItemCode;
                        // New variant rows show the colour after the item description, for example
                        // "Shirt - Red", and take their quantity from the dialog selection.
                        CCVLine.Description = Line.Description + " - " + item.Colour;
                        CCVLine.GRVQty = 0;
                        CCVLine.Quantity = item.Qty;
                        CCVLine.UnitPrice = Math.Round(Line.LRCost, 2);
                        CCVLine.Total = Math.Round(Convert.ToDouble(Line.LRCost * CCVLine.Quantity), 2);
                        CCVLine.WareHouse = Line.ItemWarehouse;
                        CCVLine.GINNumber = "";
                        CCVLine.Dispatched = false;
                        CCVLine.Received = false;
                        CCVLine.InventoryType = Line.InventoryType;
                        CCVLine.POQty = 0;
                        CCVLine.SerialNumber = (Line.IsSerialItem == true ? Line.Serialnumber : "");
                        CCVLine.TAX = (double)(Line.TaxPercentage);
                        // IsAlias is forced to true, and AliasItemcode holds the variant's alias
                        // so later scans of that variant find this row.
                        CCVLine.IsAlias = true;
                        CCVLine.Colour = item.Colour;
                        CCVLine.Size = item.Size;
                        CCVLine.AliasItemcode = item.Alias;
                    }
                }
                
            }
        }


        /// <summary>
        /// Runs whenever a bound row changes. Totals are recalculated only while the voucher is not
        /// processed, so a finalised voucher keeps the totals it was saved with.
        /// </summary>
        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            if (!Processed)
            {
                CalculateLineTotals();
            }
        }
        #endregion Methods


        #region Control Functions
        /// <summary>
        /// Sets which actions are shown and which fields can be edited from the voucher flags, so
        /// it must be called again whenever TransactionClosed, Processed, Cancelled or IsNewCCV
        /// changes.
        /// </summary>
        private void SetButtons()
        {

            // Save is offered only while the voucher is still open. Once it is closed, Save
            // disappears and the print, preview, email and task actions appear instead.
            btnSave.Visible = (TransactionClosed == false);
            // Update is shown only for an existing voucher that is closed but not processed and
            // not cancelled. For example, a saved closed voucher shows it, while a finalised one
            // does not.
            btnUpdate.Visible = (Cancelled ? false : (IsNewCCV ? false : (TransactionClosed && !Processed ? true : false)));
            btnPrint.Visible = (TransactionClosed ? true : false);
            btnPreview.Visible = (TransactionClosed ? true : false);
            btnEMail.Visible = (TransactionClosed ? true : false);
            // Cancel needs a closed voucher that has not already been cancelled.
            btnCancel.Visible = (Cancelled ? false : (TransactionClosed ? true : false));
            btnTask.Visible = (TransactionClosed ? true : false);
            btnPrintDispNote.Visible = false;
            cmbCCVType.ReadOnly = TransactionClosed;
            txtSuppAddCode.Properties.ReadOnly = TransactionClosed;
            txtSuppAdd4.Properties.ReadOnly = TransactionClosed;
            txtSuppAdd3.Properties.ReadOnly = TransactionClosed;
            txtSuppAdd2.Properties.ReadOnly = TransactionClosed;
            txtSuppAdd1.Properties.ReadOnly = TransactionClosed;
            txtSuppName.Properties.ReadOnly = TransactionClosed;
            cmbCCVType.Properties.ReadOnly = TransactionClosed;
            txtCustAddCode.Properties.ReadOnly = TransactionClosed;
            txtCustAdd4.Properties.ReadOnly = TransactionClosed;
            txtCustAdd3.Properties.ReadOnly = TransactionClosed;
            txtCustAdd2.Properties.ReadOnly = TransactionClosed;
            txtCustAdd1.Properties.ReadOnly = TransactionClosed;
            txtCustName.Properties.ReadOnly = TransactionClosed;
            // The supplier credit number, supplier invoice number, notes and date lock only when
            // the voucher is processed. This lets them still be edited on a closed voucher through
            // Update.
            txtSupCreditNumber.Properties.ReadOnly = Processed;
            txtSupplierInvNumber.Properties.ReadOnly = Processed;
            txtPONumber.Properties.ReadOnly = TransactionClosed;
            txtAccountNumber.Properties.ReadOnly = TransactionClosed;
            txtCustNotes.Properties.ReadOnly = TransactionClosed;
            txtNotes.Properties.ReadOnly = Processed;
            txtUser.Properties.ReadOnly = true;
            txtGRVNumber.Properties.ReadOnly = TransactionClosed;
            dtCCVDate.Properties.ReadOnly = Processed;
            txtCCVNumber.Properties.ReadOnly = true;
            chkConsignment.Properties.ReadOnly = TransactionClosed;
            cmbGRVNumber.Properties.ReadOnly = TransactionClosed;
            txtInclusive.Properties.ReadOnly = TransactionClosed;
            txtVAT.Properties.ReadOnly = TransactionClosed;
            txtExclusive.Properties.ReadOnly = TransactionClosed;
            txtSubTotal.Properties.ReadOnly = TransactionClosed;
            // The GRV number is shown as a read-only text box once the voucher is closed, and as a
            // selectable combo while it is open. The label stays visible in both cases.
            txtGRVNumber.Visible = TransactionClosed;
            cmbGRVNumber.Visible = !TransactionClosed;
            lblGRVNumber.Visible = true;



        }
        /// <summary>
        /// Shows the status label for CCVSt and locks the line grid once the voucher is processed
        /// or cancelled.
        /// </summary>
        private void SetStatus()
        {
            lblStatus.Visible = true;
            switch (CCVSt)
            {
                case CCVStatus.New:
                    lblStatus.Text = "NEW";
                    lblStatus.Appearance.ForeColor = Color.Maroon;
                    break;
                case CCVStatus.Saved:
                    lblStatus.Text = "SAVED";
                    lblStatus.Appearance.ForeColor = Color.DarkGreen;
                    break;
                case CCVStatus.Processed:
                    lblStatus.Text = "FINALISED";
                    lblStatus.Appearance.ForeColor = Color.DarkGreen;
                    break;
                case CCVStatus.Cancelled:
                    lblStatus.Text = "CANCELLED";
                    lblStatus.Appearance.ForeColor = Color.DarkGreen;
                    break;

            }

            // A processed or cancelled voucher's lines cannot be edited, and their delete column
            // is hidden as well.
            gVCCVLine.OptionsBehavior.ReadOnly = Processed || Cancelled;
            colDelete.Visible = !Cancelled && !Processed;


            // The size column is shown at the third position only when aliases are enabled.
            // Nothing here hides it again when they are disabled.
            if (Inventories.IsAliasesEnabled())
            {
                colSize.Visible = true;
                colSize.VisibleIndex = 2;
            }
        }
        /// <summary>
        /// Once the type drop-down closes, the combo's Text, the chosen type, is passed to
        /// SetControls, which adjusts the form for the cost-to-company type.
        /// </summary>
        private void cmbCCVType_Closed(object sender, ClosedEventArgs e)
        {
            string CostToCompanyType = cmbCCVType.Text;
            this.SetControls(CostToCompanyType);
        }

        #endregion
    }
}
