/*
 * Builds a new goods-received voucher (GRV) on the frmGRVN form: header defaults, supplier and
 * purchase-order data, grid lines and button states. newGRV drives the flow. It draws a GRV number
 * from the number pool, adds a bound GRVHeader held in GVH and optionally copies supplier details.
 * It then calls LoadPurchaseOrder and LoadStockTransferRequest, and ends with SetButtons and
 * SetUpGrid, which read IsSaved, IsNewGRV, GType and GVH to decide what is visible and editable.
 * AddAliasLines adds alias rows picked in a dialog, or raises the quantity of rows already there.
 * Lines live in bsGRVLine and the header in bsGRVHeader, so changes made through their Current
 * items show in the bound controls.
 */
namespace MiraLin
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraEditors;
    using MelvinixDataLib;
    using MelvinixDataLib.Classes.eNumerations;
    using System.Linq;
    using MelvinixAccount.Classes;
    using Inventories;
    using MiraLin.Classes;
    using DevExpress.XtraGrid.Views.Grid;
    using Classes.eNums;
    using MelvinixAccount.Classes.TaxTypes;

    public partial class frmGRVN : XtraForm
    {
        /// <summary>
        /// Lets the user pick aliases for a scanned item and merges them into bsGRVLine, matched on
        /// AliasItemcode. InvAliases is reset first, so after a cancelled dialog it is an empty
        /// list.
        /// </summary>
        private void AddAliasLines(InventoryDLLINQ.ItemScannedLine Line)
        {
            InvAliases = new List<InventoryAliasList>();
            frmSelectAliases s = new frmSelectAliases();
            s.Description = Line.Description;
            s.ItemCode = Line.ItemCode;
            s.ShowDialog();
            if (s.DialogResult == DialogResult.OK)
            {
                InvAliases = s.InvAliases;

                foreach (InventoryAliasList s1 in InvAliases)
                {
                    // Only the first row whose AliasItemcode matches is taken; a negative index
                    // from IndexOf sends control to the branch that adds a new row.
                    GRVLine i = bsGRVLine.List.OfType<GRVLine>().ToList().Find(f => f.AliasItemcode == s1.Alias);
                    int idx = bsGRVLine.IndexOf(i);
                    if (idx > -1)
                    {
                        // Moving Position makes the matched row Current, which is how it is
                        // reached as n.
                        bsGRVLine.Position = idx;
                        GRVLine n = new GRVLine();
                        n = (GRVLine)bsGRVLine.Current;
                        n.BackOrder += 1;
                        n.Qty += 1;
                        // Both totals ignore Discount: Qty 3 and Price 12.50 give 37.5 for
                        // DiscountedTotal and Total alike.
                        n.DiscountedTotal = (double)n.Qty * (double)n.Price;
                        n.Total = (double?)((double)n.Qty * (double)n.Price);
                    }
                    else
                    {
                        GRVLine LV = new GRVLine();
                        // AddNew appends a row to the bound list and makes it Current, so LV is
                        // the row the grid shows and its fields are set in place.
                        bsGRVLine.AddNew();
                        LV = (GRVLine)bsGRVLine.Current;
                        LV.GRVNumber = GVH.GRVNumber;
                        LV.PartNumber = Line.ItemCode;
                        LV.Description = Line.Description;
                        // A new alias row starts at Qty 0 with BackOrder 1; only a repeat pick of
                        // an existing row raises Qty.
                        LV.Qty = 0;
                        // Cost prefers the last received cost and falls back to SDCost when that
                        // is zero, rounded to two places: LRCost 0 and SDCost 10.456 give 10.46.
                        LV.Price = Line.LRCost == 0 ? Math.Round(Line.SDCost, 2) : Math.Round(Line.LRCost, 2);
                        LV.Warehouse = Line.ItemWarehouse;
                        LV.InventoryType = Line.InventoryType;
                        LV.BOQty = 0;
                        LV.BONumber = "";
                        LV.BackOrder = 1;
                        LV.Discount = 0;
                        LV.NotONotR = false;
                        LV.ShortSupply = false;
                        LV.DiscountedTotal = (double)LV.Qty * (double)LV.Price;
                        LV.Total = (double?)((double)LV.Qty * (double)LV.Price);
                        LV.LastReceivedCost = Line.LRCost == 0 ? Math.Round(Line.SDCost, 2) : Math.Round(Line.LRCost, 2);
                        LV.CurrentSelling = Line.UnitPrice;
                        // With a zero cost the markup formula would divide by zero, so a fixed 1.0
                        // is stored instead.
                        if (LV.LastReceivedCost == 0 || LV.CurrentSelling == 0)
                        {
                            LV.CurrentMarkup = 1.0;
                        }
                        else
                        {
                            // Markup is percent over cost, with the selling price taken net of tax
                            // when the item is taxed: selling 115, tax 15, cost 80 gives 115/1.15
                            // = 100 and (100-80)/80*100 = 25; untaxed, the same prices give 43.75.
                            LV.CurrentMarkup = Line.TaxPercentage > 0 ? Math.Round((((double)LV.CurrentSelling / ((double)Line.TaxPercentage / 100 + 1) - Convert.ToDouble(LV.LastReceivedCost)) / Convert.ToDouble(LV.LastReceivedCost)) * 100, 2) : Math.Round((((double)LV.CurrentSelling - Convert.ToDouble(LV.LastReceivedCost)) / Convert.ToDouble(LV.LastReceivedCost)) * 100, 2);
                        }
                        LV.SuggestedRetail = LV.CurrentSelling;
                        LV.IsFromPO = false;
                        // On-hand adds the scanned item's normal and consignment quantities.
                        LV.CurrentOnHand = Line.OnHandQty + Line.ConsOHQty;
                        LV.TAX = (double)Line.TaxPercentage;
                        LV.IsAlias = true;
                        LV.Colour = s1.Colour;
                        LV.Size = s1.Size;
                        LV.AliasItemcode = s1.Alias;
                    }
                }
            }
        }
        /// <summary>
        /// Sets visibility and read-only state of the form's controls from IsSaved, GType, user
        /// rights and the current header, and copies IsInternational and ImportCostsDone from GVH
        /// into the form. GVH must be set before this runs, since several lines read it.
        /// </summary>
        private void SetButtons()
        {
            this.btnPO.Visible = true;
            // An unsaved GRV shows Save; a saved one hides it and shows printing, preview, labels
            // and supplier change instead.
            this.btnSave.Visible = !IsSaved;
            this.btnPrint.Visible = IsSaved;
            this.btnPreview.Visible = IsSaved;
            this.btnPrint.Visible = IsSaved;
            this.btnCCV.Visible = IsSaved;
            this.btnCancelGRV.Visible = melvinix.PubClass.InventoryMaintenance && IsSaved;
            this.btnNewTask.Visible = GType != GRVType.New;
            this.txtDiscountPerc.Properties.ReadOnly = IsSaved;
            this.txtDiscount.ReadOnly = IsSaved;
            this.meNotes.ReadOnly = IsSaved;
            this.btnPrintLabels.Visible = IsSaved;
            // The items panel and selling-price update stay hidden for a pre-GRV even once it is
            // saved.
            this.pnlItemsBottom.Visible = IsSaved && !GVH.PreGrv;
            this.btnUpdateSelling.Visible = IsSaved && !GVH.PreGrv;
            // Sync to master needs all four: saved, not a pre-GRV, inter-branch allowed and the
            // user's SystemMaintenance right.
            btnSyncToMaster.Visible = IsSaved && !GVH.PreGrv && AllowInterBranch && melvinix.PubClass.SystemMaintenance;
            this.deSuppInvDate.Properties.ReadOnly = IsSaved;
            IsInternational = GVH.IsInternational;
            ImportCostsDone = GVH.ImportCostsDone;
            // International GRVs always show the import-cost button, and its caption tells whether
            // costs are already recorded.
            if (IsInternational)
            {
                btnImportCosts.Visible = true;
                if (ImportCostsDone)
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
            // Coming after the earlier IsSaved assignment, this one decides whether btnCCV shows,
            // from IsShortSupply alone.
            btnCCV.Visible = IsShortSupply;
            btnChangeSupplier.Visible = (IsSaved ? true : false);
        }
        /// <summary>
        /// Configures the line grid for editing a new GRV or for viewing a saved one. The Size
        /// column is shown at position 4 when aliases are enabled and is not touched otherwise.
        /// </summary>
        private void SetUpGrid()
        {
            if (InventoryDLLINQ.IsAliasesEnabled())
            {
                colSize.Visible = true;
                colSize.VisibleIndex = 4;
            }
            // A new GRV unlocks quantity, price, totals, discount, flags and markup with single
            // selection and starts scan input through LoadScanLine; otherwise all those columns
            // are locked and multi-select is on.
            if (IsNewGRV)
            {
                this.colQty.OptionsColumn.AllowEdit = true;
                colPrice.OptionsColumn.AllowEdit = true;
                colTotal.OptionsColumn.AllowEdit = true;
                colDiscount.OptionsColumn.AllowEdit = true;
                colShortSupply.OptionsColumn.AllowEdit = true;
                colCurrentMarkup.OptionsColumn.AllowEdit = true;
                colNotONotR.OptionsColumn.AllowEdit = true;
                gvGRVLines.OptionsSelection.MultiSelect = false;
                LoadScanLine();
            }
            else
            {
                this.colQty.OptionsColumn.AllowEdit = false;
                colPrice.OptionsColumn.AllowEdit = false;
                colTotal.OptionsColumn.AllowEdit = false;
                colDiscount.OptionsColumn.AllowEdit = false;
                colShortSupply.OptionsColumn.AllowEdit = false;
                colCurrentMarkup.OptionsColumn.AllowEdit = false;
                colNotONotR.OptionsColumn.AllowEdit = false;
                gvGRVLines.OptionsSelection.MultiSelect = true;
            }
            // The view-wide ReadOnly and the delete column follow the same IsNewGRV switch as the
            // per-column settings.
            gvGRVLines.OptionsBehavior.ReadOnly = !IsNewGRV;
            colDelete.Visible = IsNewGRV;
        }
        /// <summary>
        /// Starts a new GRV when GType is New; for other types it only refreshes buttons and grid.
        /// Any exception during setup is shown in a message box, and SetButtons and SetUpGrid still
        /// run afterwards.
        /// </summary>
        public void newGRV()
        {
            try
            {
                if (GType == GRVType.New)
                {
                    // CheckPool is called for the GRV prefix and number fields before a number is
                    // drawn, and each pool call is followed by a half-second pause.
                    MelvinixDataLib.NumberPool.CheckPool(NumberPool.PrefixField.GRVPrefix, NumberPool.NumberField.GRVNumber, NumberPool.NumberType.GRVNumber);
                    System.Threading.Thread.Sleep(500);
                    GRVNum = MelvinixDataLib.NumberPool.GetNextItemNumber(NumberPool.NumberType.GRVNumber);
                    System.Threading.Thread.Sleep(500);
                    // The pool returns "number,poolfield"; a reply without a comma makes ss[1]
                    // throw, and the catch below reports the error to the user.
                    string[] ss = GRVNum.Split(new char[] { ',' });
                    GRVNum = ss[0].ToString();
                    // A non-numeric second part makes Convert throw into the catch as well.
                    PoolField = Convert.ToInt32(ss[1].ToString());
                    // A fresh data context is created for this GRV; LoadPurchaseOrder creates
                    // another when it loads an order.
                    FDB = new MelvinixDataContext();
                    GVH = new GRVHeader();
                    // The header is created through bsGRVHeader so bound controls edit GVH
                    // directly; each field gets a default of an empty string, zero, false or the
                    // current date.
                    bsGRVHeader.AddNew();
                    GVH = (GRVHeader)bsGRVHeader.Current;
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
                    GVH.User = melvinix.PubClass.PUserName;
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
                    // NoVat starts true and is overwritten by the supplier's Vatable value or the
                    // order's NoVat when those load.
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

                    // Supplier details are copied for supplier and transfer-request GRVs; a
                    // supplier that cannot be found only raises an error box and leaves the blank
                    // defaults.
                    if (IsFromSupplier || IsFromTransferRequest)
                    {
                        ThisSupp = new SupplierLINQ.SupplierHeaderInfo();
                        ThisSupp = SupplierLINQ.GetSupplierHeaderInfo(SupplierNumber);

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
                            // Save is enabled once a supplier has loaded.
                            btnSave.Enabled = true;
                        }
                        else
                        {
                            XtraMessageBox.Show("Supplier could not be loaded.", "Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // The single | evaluates both sides; an external source loads an order even
                    // with no PO number. LoadPurchaseOrder repeats this check.
                    if (SelectedPONumber != "" | IsFromExternal)
                    {
                        LoadPurchaseOrder(SelectedPONumber);
                    }
                    if (IsFromTransferRequest)
                    {
                        LoadStockTransferRequest(TransferRequestNumber, RequestingBranchCode);
                    }
                    // Marking the GRV unsaved makes SetButtons show Save and hide the after-save
                    // actions.
                    IsSaved = false;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "GRV", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            SetButtons();
            SetUpGrid();  
        }
        /// <summary>
        /// Fills GVH and the line grid from purchase order SelectedPONumber; the order is read only
        /// when GType is New. Save ends enabled only when the payment rule passes, and any error is
        /// shown under "Error Loading Purchase Order".
        /// </summary>
        private void LoadPurchaseOrder(string SelectedPONumber)
        {
            if (SelectedPONumber != "" | IsFromExternal)
            {
                this.tabInv.TabPages[0].Show();
                try
                {
                    bool HasPaid = false;
                    this.btnPO.Visible = true;
                    if (GType == GRVType.New)
                    {
                        FDB = new MelvinixDataContext();

                        OH = new OrderHeader();
                        // If no order matches, OH is null and the header keeps its current values,
                        // yet the payment check and line query below still run.
                        OH = FDB.OrderHeaders.Where(T => T.OrderNumber == SelectedPONumber).FirstOrDefault();

                        #region Order Header
                        if (OH != null)
                        {
                            //Load ORDER into GRV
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
                            GVH.User = melvinix.PubClass.PUserName;
                            GVH.NoVat = OH.NoVat;
                            GVH.IsPOPO = OH.PPO;
                            GVH.IsInternational = OH.IsInternational;
                            GVH.IsConsignment = OH.IsConsignment;
                            GVH.WarehouseShortName = OH.WarehouseShortName;
                            POType = OH.Type;
                            DefaultWarehouse = OH.WarehouseShortName;
                            // IsBOrder is set true here and is never cleared in this method.
                            if (POType == "BORDER")
                            {
                                IsBOrder = true;
                            }
                        }
                        #endregion
                        // An IsPOPO order may be received only when an accounts-payable record for
                        // it shows an amount paid above zero; with no such record HasPaid stays
                        // false. Any other order counts as paid.
                        if (GVH.IsPOPO)
                        {
                            AccountsPayable AP = new AccountsPayable();
                            AP = FDB.AccountsPayables.Where(T => T.PONumber == SelectedPONumber).FirstOrDefault();
                            if (AP != null)
                            {
                                if (Convert.ToDouble(AP.AmountPaid) > 0)
                                {
                                    HasPaid = true;
                                }
                                else
                                {
                                    HasPaid = false;
                                }
                            }
                        }
                        else
                        {
                            HasPaid = true;
                        }


                        if (HasPaid)
                        {
                            // Existing grid rows are cleared before the order's lines are loaded.
                            bsGRVLine.Clear();
                            OrderLines = new List<OrderLine>();

                            // Only lines with quantity still outstanding are taken: ordered 10
                            // with 4 already received gives a row with BackOrder 6.
                            OrderLines = FDB.OrderLines.Where(T => T.OrderNumber == SelectedPONumber && T.Quantity - T.GRVQty > 0).ToList();

                            // With no outstanding lines GRVLines is not rebuilt, so the data
                            // source below is set to whatever list GRVLines already held.
                            if (OrderLines.Count > 0)
                            {
                                GRVLines = new List<GRVLine>();

                                foreach (OrderLine L in OrderLines)
                                {
                                    double TAXPercentage = (double)InventoryDLLINQ.GetItemTAXPercentage(L.PartNumber, TaxTypeList);
                                    GRVLine GL = new GRVLine();
                                    GL.GRVNumber = GVH.GRVNumber;
                                    GL.PartNumber = L.PartNumber;
                                    // Alias lines show their colour after the description, as
                                    // Description-Colour.
                                    GL.Description = L.IsAlias ? L.Description + "-" + L.Colour : L.Description;
                                    // Qty starts at zero for the user to enter, and both totals
                                    // start at zero to match.
                                    GL.Qty = 0;
                                    GL.Price = Convert.ToDouble(L.Price);

                                    GL.Warehouse = L.Warehouse;
                                    GL.InventoryType = L.InventoryType;
                                    GL.BOQty = Convert.ToDouble(L.BOQty);
                                    GL.BONumber = L.BONumber;
                                    GL.BackOrder = Convert.ToDouble(L.Quantity - L.GRVQty);
                                    GL.Discount = 0;
                                    GL.DiscountedTotal = 0;
                                    GL.NotONotR = false;
                                    GL.ShortSupply = false;
                                    GL.Total = 0;
                                    // For non-alias items a zero last received cost or selling
                                    // price becomes 1, so the zero check below can only catch
                                    // alias values; cost 1 and selling 1 untaxed give a markup of
                                    // 0.
                                    GL.LastReceivedCost = L.IsAlias ? Inventories.GetAliasCost(L.AliasItemcode) : (InventoryDLLINQ.GetLastReceivedCostInventory(L.PartNumber) == 0) ? 1 : InventoryDLLINQ.GetLastReceivedCostInventory(L.PartNumber);
                                    GL.CurrentSelling = L.IsAlias ? Inventories.GetAliasSelling(L.AliasItemcode) : (InventoryDLLINQ.GetSellingPriceInventory(L.PartNumber) == 0) ? 1 : InventoryDLLINQ.GetSellingPriceInventory(L.PartNumber);
                                    if (GL.LastReceivedCost == 0 || GL.CurrentSelling == 0)
                                    {
                                        GL.CurrentMarkup = 1.0;
                                    }
                                    else
                                    {
                                        // Same net-of-tax markup as for alias rows: tax 15,
                                        // selling 230 and cost 100 give 200 net and a markup of
                                        // 100.
                                        GL.CurrentMarkup = TAXPercentage > 0 ? Math.Round((((double)GL.CurrentSelling / ((double)TAXPercentage / 100 + 1) - Convert.ToDouble(GL.LastReceivedCost)) / Convert.ToDouble(GL.LastReceivedCost)) * 100, 2) : Math.Round((((double)GL.CurrentSelling - Convert.ToDouble(GL.LastReceivedCost)) / Convert.ToDouble(GL.LastReceivedCost)) * 100, 2);
                                    }
                                    GL.SuggestedRetail = GL.CurrentSelling;
                                    GL.IsFromPO = true;
                                    // Alias items take alias on-hand; other items take on-hand in
                                    // the line's warehouse.
                                    GL.CurrentOnHand = L.IsAlias ? Inventories.GetAliasInventoryOnHand(L.AliasItemcode) : InventoryDL.GetInventoryWHOHQty(L.PartNumber, L.Warehouse);
                                    GL.TAX = TAXPercentage;
                                    GL.IsAlias = L.IsAlias;
                                    GL.Colour = L.Colour;
                                    GL.Size = L.Size;
                                    GL.AliasItemcode = L.AliasItemcode;
                                    GRVLines.Add(GL);
                                }
                            }
                            // Rebinding replaces the grid's rows with the built list before
                            // LoadBOLines is called.
                            bsGRVLine.DataSource = GRVLines;
                            LoadBOLines();
                        }
                        else
                        {
                            // An order that needs payment first gets a warning and no lines, and
                            // Save is disabled.
                            DevExpress.XtraEditors.XtraMessageBox.Show("This Purchase Order requires a Payment before Receiving. Please contact the Accounts department.", "GRV", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            btnSave.Enabled = false;
                        }
                    }
                    btnSupplier.Visible = true;
                    // For a GType other than New, HasPaid stays false, so Save ends disabled.
                    btnSave.Enabled = HasPaid;
                    // IsConsignment comes from the header, whether set by the order or left at
                    // newGRV's default.
                    IsConsignment = (bool)GVH.IsConsignment;
                }
                catch (Exception ex)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message.ToString(), "Error Loading Purchase Order", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
