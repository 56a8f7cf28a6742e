/*
 * Builds and receives goods-received vouchers for supplier deliveries. newGRV takes a voucher
 * number from the number pool, fills an empty header and then layers supplier, purchase order and
 * transfer request details onto it in that order. LoadPurchaseOrder turns each outstanding order
 * line into a receipt line with cost, selling price and markup. It refuses to load lines for a
 * prepaid order that has no payment. AddAliasLines adds or counts colour and size variants picked
 * from a dialog. SetButtons and SetUpGrid run last and read IsSaved, IsNewGRV and the header to
 * decide which buttons show and which grid columns can be edited.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Base;
using melvinix;
using MelvinixDataLib;
using DevExpress.XtraPrintingLinks;
using System.Net.Mail;
using System.Transactions;
using MiraLin.Classes;
using static MelvinixDataLib.SupplierLINQ;
using static MiraLin.Inventories;
using static MelvinixDataLib.InventoryDLLINQ;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using MelvinixGC;

namespace MiraLin
{
    public partial class frmGRVN : DevExpress.XtraEditors.XtraForm, IGRVForm
    {
        /// <summary>
        /// Asks the user to pick variants of the scanned item and adds one unit per picked alias.
        /// It increments an existing line that has the same AliasItemcode, or adds a new line
        /// otherwise. InvAliases is replaced first, so a cancelled dialog leaves it as an empty
        /// list.
        /// </summary>
        private void AddAliasLines(ItemScannedLine Line)
        {
            InvAliases = new List<InventoryAliasList>();

            var frmSelectA = new frmSelectAliases();
            frmSelectA.Description = Line.Description;
            frmSelectA.ItemCode = Line.ItemCode;

            frmSelectA.ShowDialog();

            if (frmSelectA.DialogResult == DialogResult.OK)
            {
                InvAliases = frmSelectA.InvAliases;

                foreach (InventoryAliasList item in InvAliases)
                {
                    // Records the scan under a key built from the item code and the alias, so each
                    // variant is counted on its own.
                    CountScan(ScanKey(Line.ItemCode, true, item.Alias));

                    // check if alias exist in the list
                    GRVLine GRVLine = bsGRVLine.List.OfType<GRVLine>().ToList().Find(f => f.AliasItemcode == item.Alias);
                    // A position of -1 means no receipt line carries this alias yet.
                    int position = bsGRVLine.IndexOf(GRVLine);

                    if (position > -1)
                    {
                        // Moving the binding position makes Current the matched line, so the edits
                        // below change the bound row itself.
                        bsGRVLine.Position = position;
                        GRVLine = new GRVLine();
                        GRVLine = ((GRVLine)bsGRVLine.Current);
                        // Each pick raises both the outstanding and the received quantity by one,
                        // and both totals are recalculated from the new quantity. For example, a
                        // Qty of 2 at Price 10 becomes 3 and 30.
                        GRVLine.BackOrder += 1;
                        GRVLine.Qty += 1;
                        GRVLine.DiscountedTotal = GRVLine.Qty.Value * GRVLine.Price.Value;
                        GRVLine.Total = GRVLine.Qty * GRVLine.Price;
                    }
                    else
                    {
                        GRVLine _GRVLine = new GRVLine();
                        // AddNew appends a row and makes it Current, so every field set below
                        // writes into the new bound line.
                        bsGRVLine.AddNew();
                        _GRVLine = ((GRVLine)bsGRVLine.Current);
                        _GRVLine.GRVNumber = GVH.GRVNumber;
                        _GRVLine.PartNumber = Line.ItemCode;
                        _GRVLine.Description = Line.Description;
                        _GRVLine.Qty = 0;
                        // The last received cost is used, rounded to two places, and the standard
                        // cost is used only when that is zero. For example, LRCost 0 and SDCost
                        // 12.345 give 12.35.
                        _GRVLine.Price = Line.LRCost == 0 ? Math.Round(Line.SDCost, 2) : Math.Round(Line.LRCost, 2);
                        _GRVLine.Warehouse = Line.ItemWarehouse;
                        _GRVLine.InventoryType = Line.InventoryType;
                        _GRVLine.BOQty = 0;
                        _GRVLine.BONumber = "";
                        // A new alias line starts with Qty 0 and BackOrder 1, so DiscountedTotal
                        // and Total below work out to zero.
                        _GRVLine.BackOrder = 1;
                        _GRVLine.Discount = 0;
                        _GRVLine.NotONotR = false;
                        _GRVLine.ShortSupply = false;
                        _GRVLine.DiscountedTotal = _GRVLine.Qty.Value * _GRVLine.Price.Value;
                        _GRVLine.Total = _GRVLine.Qty * _GRVLine.Price;
                        _GRVLine.LastReceivedCost = Line.LRCost == 0 ? Math.Round(Line.SDCost, 2) : Math.Round(Line.LRCost, 2);
                        _GRVLine.CurrentSelling = Line.UnitPrice;

                        // A markup of 1 replaces the formula when either value is zero, which also
                        // avoids dividing by a zero cost.
                        if (_GRVLine.LastReceivedCost == 0 || _GRVLine.CurrentSelling == 0)
                        {
                            _GRVLine.CurrentMarkup = 1;
                        }
                        else
                        {
                            // Markup is the percentage by which selling price, less tax, is above
                            // cost. With selling 115, tax 15 and cost 50: 115 / 1.15 = 100, and
                            // (100 - 50) / 50 * 100 = 100. Without tax, selling 80 and cost 50
                            // give 60.
                            _GRVLine.CurrentMarkup = Line.TaxPercentage > 0 

                                ? Math.Round((((double)(_GRVLine.CurrentSelling / (((double)Line.TaxPercentage / (double)100) + 1)) - Convert.ToDouble(_GRVLine.LastReceivedCost)) / Convert.ToDouble(_GRVLine.LastReceivedCost)) * (double)100, 2)
                                : Math.Round((((double)_GRVLine.CurrentSelling - Convert.ToDouble(_GRVLine.LastReceivedCost)) / Convert.ToDouble(_GRVLine.LastReceivedCost)) * (double)100, 2);
                        }

                        _GRVLine.SuggestedRetail = _GRVLine.CurrentSelling;
                        _GRVLine.IsFromPO = false;
                        // On-hand shown is the sum of normal and consignment on-hand quantities.
                        _GRVLine.CurrentOnHand = Line.OnHandQty + Line.ConsOHQty;
                        _GRVLine.TAX = (double)Line.TaxPercentage;


                        // alias
                        _GRVLine.IsAlias = true;
                        _GRVLine.Colour = item.Colour;
                        _GRVLine.Size = item.Size;
                        _GRVLine.AliasItemcode = item.Alias;
                    }
                }
            }
        }

        /// <summary>
        /// Sets visibility and read-only state from IsSaved, GType and the current header. GVH must
        /// already be assigned, because the import-cost flags are copied from it here.
        /// </summary>
        private void SetButtons()
        {
            this.btnPO.Visible = true;
            this.btnSave.Visible = IsSaved ? false : true;
            this.btnPrint.Visible = IsSaved ? true : false;
            this.btnPreview.Visible = IsSaved ? true : false;
            this.btnPrint.Visible = IsSaved ? true : false;
            this.btnCCV.Visible = IsSaved ? true : false;
            // The cancel button also needs the CancelGRV permission flag.
            this.btnCancelGRV.Visible = IsSaved && melvinix.PubClass.CancelGRV ? true : false;
            // GType New hides the new-task button.
            this.btnNewTask.Visible = GType == eNums.GRVType.New ? false : true;

            this.txtDiscountPerc.ReadOnly = IsSaved ? true : false;
            this.txtDiscount.ReadOnly = IsSaved ? true : false;
            this.meNotes.ReadOnly = IsSaved ? true : false;
            btnPrintLabels.Visible = IsSaved;
            // A saved pre-GRV hides the bottom items panel and the update-selling button.
            pnlItemsBottom.Visible = IsSaved && !GVH.PreGrv;
            btnUpdateSelling.Visible = IsSaved && !GVH.PreGrv;
            // Syncing to master needs a saved, non-pre-GRV voucher, inter-branch access and the
            // system maintenance flag.
            btnSyncToMaster.Visible = IsSaved && !GVH.PreGrv && AllowInterBranch && melvinix.PubClass.SystemMaintenance;
            deSuppInvDate.ReadOnly = IsSaved ? true : false;
            this.IsInternational = GVH.IsInternational;
            this.ImportCostsDone = GVH.ImportCostsDone;

            // Only international vouchers show the import cost button, and its caption depends on
            // whether import costs are already recorded.
            if (this.IsInternational)
            {
                btnImportCosts.Visible = true;
                if (this.ImportCostsDone)
                {
                    btnImportCosts.Text = "View Import Cost";
                }
                else
                {
                    btnImportCosts.Text = "Add Import Cost";
                }
            }
            else
            {
                btnImportCosts.Visible = false;
            }

            // This runs after the IsSaved-based setting above, so the final visibility of btnCCV
            // follows IsShortSupply alone.
            btnCCV.Visible = IsShortSupply;
            btnChangeSupplier.Visible = IsSaved ? true : false;
        }



        /// <summary>
        /// Sets which grid columns can be edited, depending on whether the voucher is new.
        /// </summary>
        private void SetUpGrid()
        {
            // When aliases are enabled, the size column is shown at grid position 4.
            if (InventoryDLLINQ.IsAliasesEnabled())
            {
                colSize.Visible = true;
                colSize.VisibleIndex = 4;
            }

            // On a new voucher, quantities, totals, discounts, short supply, markup and the
            // not-ordered flag can be edited. Cost price is editable only with the
            // GRVEditCostPrice permission, and selection is single-row.
            if (IsNewGRV)
            {
                colQty.OptionsColumn.AllowEdit = true;
                colPrice.OptionsColumn.AllowEdit = melvinix.PubClass.GRVEditCostPrice;
                colTotal.OptionsColumn.AllowEdit = true;
                colDiscount.OptionsColumn.AllowEdit = true;
                colShortSupply.OptionsColumn.AllowEdit = true;
                colCurrentMarkup.OptionsColumn.AllowEdit = true;
                colNotONotR.OptionsColumn.AllowEdit = true;
                gvGRVLines.OptionsSelection.MultiSelect = false;
                // Scan lines are loaded only for new vouchers.
                LoadScanLine();
            }
            else
            {
                // An existing voucher is fully read-only but allows selecting several rows.
                colQty.OptionsColumn.AllowEdit = false;
                colPrice.OptionsColumn.AllowEdit = false;
                colTotal.OptionsColumn.AllowEdit = false;
                colDiscount.OptionsColumn.AllowEdit = false;
                colShortSupply.OptionsColumn.AllowEdit = false;
                colCurrentMarkup.OptionsColumn.AllowEdit = false;
                colNotONotR.OptionsColumn.AllowEdit = false;
                gvGRVLines.OptionsSelection.MultiSelect = true;
            }

            gvGRVLines.OptionsBehavior.ReadOnly = IsNewGRV ? false : true;
            colDelete.Visible = IsNewGRV ? true : false;
        }

        /// <summary>
        /// Creates a new voucher when GType is New and then applies buttons and grid setup. Those two
        /// calls are outside the try block, so they run even when setup fails part-way and the
        /// empty catch swallows the error.
        /// </summary>
        public void newGRV()
        {
            try
            {
                if (GType == eNums.GRVType.New)
                {
                    // The pool is checked before a number is taken, with half-second pauses around
                    // the request.
                    NumberPool.CheckPool(NumberPool.PrefixField.GRVN, NumberPool.NumberField.GRVN, NumberPool.NumberType.GRVN);
                    System.Threading.Thread.Sleep(500);
                    GRVNum = NumberPool.GetNextItemNumber(NumberPool.NumberType.GRVN, null);
                    System.Threading.Thread.Sleep(500);
                    // The pool returns comma-separated text: the voucher number first and an
                    // integer kept in PoolField second. Text without a comma makes pools[1] throw,
                    // which ends the setup.
                    var pools = GRVNum.Split(',');

                    GRVNum = pools[0].ToString();
                    PoolField = Convert.ToInt32(pools[1].ToString());

                    // A fresh data context and a new header row bound through bsGRVHeader. Current
                    // is taken after AddNew, so GVH is the bound row.
                    FDB = new MelvinixDataContext();
                    GVH = new GRVHeader();
                    bsGRVHeader.AddNew();
                    GVH = ((GRVHeader)bsGRVHeader.Current);

                    // Every text field starts as an empty string and every amount as zero. Later
                    // steps overwrite only what their source supplies.
                    GVH.GRVNumber = GRVNum;
                    GVH.DeliveryDate = DateTime.Now;
                    GVH.OrderNumber = "";
                    GVH.SupplierNumber = "";
                    GVH.SupplierName = "";
                    GVH.AccountNumber = "";
                    GVH.Address1 = "";
                    GVH.Address2 = "";
                    GVH.Address3 = "";
                    GVH.Address4 = "";
                    GVH.AddressCode = "";
                    GVH.User = PubClass.PUserName;
                    GVH.Type = "";
                    GVH.DeliveryDate = DateTime.Now;
                    GVH.SubTotal = 0;
                    GVH.Discount = 0;
                    GVH.Exclusive = 0;
                    GVH.VAT = 0;
                    GVH.Inclusive = 0;
                    GVH.Notes = "";
                    GVH.WarehouseShortName = "";
                    GVH.RefNo = "";
                    GVH.InvoiceNo = "";
                    txtInvoiceNumber.Properties.ReadOnly = false;
                    // NoVat starts true. Supplier or order details below replace it when they
                    // load.
                    GVH.NoVat = true;
                    GVH.PreGrv = false;
                    GVH.IsPOPO = false;
                    GVH.IsInternational = false;
                    GVH.RequireCCV = false;
                    GVH.ImportCostsDone = false;
                    GVH.OrderDate = DateTime.Now;
                    GVH.IsConsignment = false;
                    GVH.DiscountPerc = 0;
                    GVH.Posted = false;
                    GVH.SupplierInvDate = DateTime.Now;

                    // Supplier details are filled first. A purchase order loaded afterwards
                    // overwrites them with the order header's values.
                    if (IsFromSupplier || IsFromTransferRequest)
                    {
                        LoadSupplier();
                    }
                    // The condition matches the guard inside LoadPurchaseOrder, so external calls
                    // load even with an empty order number.
                    if (SelectedPONumber != "" || IsFromExternal)
                    {
                        this.LoadPurchaseOrder(SelectedPONumber);
                    }

                    if (IsFromTransferRequest)
                    {
                        LoadStockTransferRequest(TransferRequestNumber, this.RequestingBranchCode);
                    }

                    // Cleared before SetButtons and SetUpGrid, which read it.
                    IsSaved = false;
                    bsGRVHeader.ResetBindings(false);
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "GRV", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            SetButtons();
            SetUpGrid();
        }

        /// <summary>
        /// Fills the header from the supplier SupplierNumber names: a new GRV from a supplier, or the
        /// supplier picked beside a new GRV before its items are scanned.
        /// </summary>
        private void LoadSupplier()
        {
            ThisSupp = new SupplierHeaderInfo();
            ThisSupp = SupplierLINQ.GetSupplierHeaderInfo(SupplierNumber);

            // A supplier that cannot be found only shows a message. The header keeps
            // its empty supplier fields, and btnSave is left as it was.
            if (ThisSupp != null)
            {
                GVH.SupplierNumber = ThisSupp.SupplierNumber;
                GVH.SupplierName = ThisSupp.SupplierName;
                GVH.AccountNumber = ThisSupp.DefaultExpenseAccount;
                GVH.Address1 = ThisSupp.Address1;
                GVH.Address2 = ThisSupp.Address2;
                GVH.Address3 = ThisSupp.Address3;
                GVH.Address4 = ThisSupp.Address4;
                GVH.AddressCode = ThisSupp.AddressCode;
                GVH.NoVat = ThisSupp.Vatable;
                GVH.IsInternational = ThisSupp.IsInternational;
                IsInternational = ThisSupp.IsInternational;
                btnSave.Enabled = true;
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Supplier could not be loaded.", "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns the IBT header form of a stock list reference if the
        /// stock list consists of digits, optionally preceded by "IBT",
        /// supporting both "IBT459" and "IBT 459"; otherwise returns null.
        /// </summary>
        private static string IbtReference(string stockList)
        {
            // Null becomes empty, and surrounding spaces are removed before the prefix test. The
            // prefix match ignores case, so " ibt 459 " and a bare "459" both give "IBT459".
            // "IBT", an empty string and "IBT45A" give null.
            string value = (stockList ?? "").Trim();
            if (value.StartsWith("IBT", StringComparison.OrdinalIgnoreCase))
            {
                value = value.Substring(3).Trim();
            }
            if (value.Length > 0 && value.All(char.IsDigit))
            {
                return "IBT" + value;
            }
            return null;
        }

        /// <summary>
        /// Reads the order with this number and, unless it is a prepaid order with no payment,
        /// replaces the receipt lines with its outstanding lines. Errors are shown in a message box
        /// rather than thrown.
        /// </summary>
        private void LoadPurchaseOrder(string SelectedPONumber)
        {
            if (SelectedPONumber != "" || IsFromExternal)
            {
                tabInv.TabPages[0].Show();
                try
                {
                    var hasInvoice = false;
                    btnPO.Visible = true;

                    if (GType == eNums.GRVType.New)
                    {
                        // A new data context is created for each load, replacing the one from
                        // newGRV.
                        FDB = new MelvinixDataContext();
                        OH = new OrderHeader();
                        OH = FDB.OrderHeaders.Where(T => T.OrderNumber == SelectedPONumber).FirstOrDefault();

                        if (OH != null)
                        {
                            GVH.Address1 = OH.Address1;
                            GVH.Address2 = OH.Address2;
                            GVH.Address3 = OH.Address3;
                            GVH.Address4 = OH.Address4;
                            GVH.AddressCode = OH.AddressCode;
                            GVH.OrderNumber = OH.OrderNumber;
                            GVH.SupplierNumber = OH.SupplierNumber;
                            GVH.SupplierName = OH.SupplierName;
                            GVH.AccountNumber = OH.AccountNumber;
                            GVH.OrderDate = OH.OrderDate;
                            GVH.User = PubClass.PUserName;
                            GVH.NoVat = OH.NoVat;
                            GVH.IsPOPO = OH.PPO;
                            GVH.IsInternational = OH.IsInternational;
                            GVH.IsConsignment = OH.IsConsignment;
                            GVH.WarehouseShortName = OH.WarehouseShortName;
                            // An order type of "BORDER" sets IsBOrder. Nothing here sets it back
                            // to false.
                            POType = OH.Type;
                            DefaultWarehouse = OH.WarehouseShortName;

                            if (POType == "BORDER")
                            {
                                IsBOrder = true;
                            }

                            // A stock list that reads as an IBT reference becomes the invoice
                            // number and locks that field, and the scanned column is shown.
                            // Otherwise the invoice number is kept and stays editable.
                            string ibtReference = IbtReference(OH.StockList);
                            GVH.InvoiceNo = ibtReference ?? GVH.InvoiceNo;
                            txtInvoiceNumber.Properties.ReadOnly = ibtReference != null;
                            ShowScannedColumn(ibtReference != null);

                            // GVH was changed directly, so the binding is refreshed to show the
                            // new values in bound controls.
                            bsGRVHeader.ResetBindings(false);
                        }
                        // A prepaid order can be received only when its payable record shows a
                        // positive AmountPaid. A missing payable record leaves hasInvoice false.
                        // Orders that are not prepaid always pass, including when no order header
                        // was found.
                        if (GVH.IsPOPO)
                        {
                            var AP = new AccountsPayable();
                            AP = FDB.AccountsPayables.Where(T => T.PONumber == SelectedPONumber).FirstOrDefault();

                            if (AP != null)
                            {
                                if (Convert.ToDouble(AP.AmountPaid) > 0)
                                {
                                    hasInvoice = true;
                                }
                                else
                                {
                                    hasInvoice = false;
                                }
                            }
                        }
                        else
                        {
                            hasInvoice = true;
                        }

                        if (hasInvoice)
                        {
                            // Scan counts and existing lines are cleared first so nothing from a
                            // previously loaded order carries over.
                            ScannedQty.Clear();
                            bsGRVLine.Clear();
                            OrderLines = new List<OrderLine>();
                            // Only lines still owed are loaded. An order line of 10 with 4 already
                            // received is included with BackOrder 6, and a fully received line is
                            // skipped.
                            OrderLines = FDB.OrderLines.Where(T => T.OrderNumber == SelectedPONumber && T.Quantity - T.GRVQty > 0).ToList();

                            if (OrderLines.Count > 0)
                            {
                                GRVLines = new List<GRVLine>();
                                foreach (OrderLine Item in OrderLines)
                                {
                                    double itemTaxPerc = (double)InventoryDLLINQ.GetItemTAXPercentage(Item.PartNumber,TaxTypeList);
                                    var _GRVLine = new GRVLine();
                                    _GRVLine.GRVNumber = GVH.GRVNumber;
                                    _GRVLine.PartNumber = Item.PartNumber;
                                    // Alias lines show the colour after the description, so
                                    // "Shirt" and "Red" give "Shirt-Red".
                                    _GRVLine.Description = Item.IsAlias ? Item.Description + "-" + Item.Colour : Item.Description;
                                    // Received quantity starts at zero, and totals stay zero until
                                    // quantities are entered or scanned.
                                    _GRVLine.Qty = 0;
                                    _GRVLine.Price = Convert.ToDouble(Item.Price);
                                    _GRVLine.Warehouse = Item.Warehouse;
                                    _GRVLine.InventoryType = Item.InventoryType;
                                    _GRVLine.BOQty = Convert.ToDouble(Item.BOQty);
                                    _GRVLine.BONumber = Item.BONumber;
                                    _GRVLine.BackOrder = Convert.ToDouble(Item.Quantity - Item.GRVQty);
                                    _GRVLine.Discount = 0;
                                    _GRVLine.DiscountedTotal = 0;
                                    _GRVLine.NotONotR = false;
                                    _GRVLine.ShortSupply = false;
                                    _GRVLine.Total = 0;
                                    // Non-alias items with a zero cost or selling price get 1
                                    // instead. The zero check below can therefore apply only to
                                    // alias values.
                                    _GRVLine.LastReceivedCost = Item.IsAlias ? Inventories.GetAliasCost(Item.AliasItemcode) : (InventoryDLLINQ.GetLastReceivedCostInventory(Item.PartNumber) == 0 ? 1 : InventoryDLLINQ.GetLastReceivedCostInventory(Item.PartNumber));
                                    _GRVLine.CurrentSelling = Item.IsAlias ? Inventories.GetAliasSelling(Item.AliasItemcode) : (InventoryDLLINQ.GetSellingPriceInventory(Item.PartNumber) == 0 ? 1 : InventoryDLLINQ.GetSellingPriceInventory(Item.PartNumber));

                                    if (_GRVLine.LastReceivedCost == 0 || _GRVLine.CurrentSelling == 0)
                                    {
                                        _GRVLine.CurrentMarkup = 1;
                                    }
                                    else
                                    {
                                        // Same markup rule as in AddAliasLines, using the item's
                                        // tax percentage from InventoryDLLINQ.
                                        _GRVLine.CurrentMarkup = itemTaxPerc > 0 

                                            ? Math.Round((((double)(_GRVLine.CurrentSelling / ((double)(itemTaxPerc / 100d) + 1)) - Convert.ToDouble(_GRVLine.LastReceivedCost)) / Convert.ToDouble(_GRVLine.LastReceivedCost)) * 100, 2)
                                            : Math.Round((((double)_GRVLine.CurrentSelling - Convert.ToDouble(_GRVLine.LastReceivedCost)) / Convert.ToDouble(_GRVLine.LastReceivedCost)) * 100, 2);
                                    }
                                    _GRVLine.SuggestedRetail = _GRVLine.CurrentSelling;

                                    _GRVLine.IsFromPO = true;
                                    // Alias lines take on-hand from the alias, and others take the
                                    // item's quantity in the order line's warehouse.
                                    _GRVLine.CurrentOnHand = Item.IsAlias ? Inventories.GetAliasInventoryOnHand(Item.AliasItemcode) : InventoryDL.GetInventoryWHOHQty(Item.PartNumber, Item.Warehouse);
                                    _GRVLine.TAX = itemTaxPerc;
                                    _GRVLine.IsAlias = Item.IsAlias;
                                    _GRVLine.Colour = Item.Colour;
                                    _GRVLine.Size = Item.Size;
                                    _GRVLine.AliasItemcode = Item.AliasItemcode;
                                    GRVLines.Add(_GRVLine);
                                }
                            }


                            // The built list replaces the grid's data source as a whole.
                            // Back-order lines are then loaded onto it.
                            bsGRVLine.DataSource = GRVLines;

                            LoadBOLines();
                        }
                        else
                        {
                            // Payment is required first, so no lines are loaded and saving is
                            // disabled.
                            DevExpress.XtraEditors.XtraMessageBox.Show("This Purchase Order requires a Payment before Receiving. Please contact the Accounts department.", "GRV", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            this.btnSave.Enabled = false;
                        }

                        btnSupplier.Visible = true;
                        // Saving is allowed only when the payment check passed.
                        this.btnSave.Enabled = hasInvoice;
                        // Value throws if the order's consignment flag is empty. The catch below
                        // then reports it.
                        IsConsignment = GVH.IsConsignment.Value;
                    }
                }
                catch (Exception ex)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message.ToString(), "Error Loading Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
