/*
 * Puts the inventory details control into add mode, either with a blank item or with a copy of the
 * item currently shown, and takes it out of that mode again. Both add paths append a new row to
 * bsDetails for the item and another to bsWarehouse for its warehouse record. Each path reads the
 * new rows back through Current, fills their columns with defaults, switches the buttons to save
 * mode and unlocks the part-number box. They share the NewItem, NewWHItem, NewItemSaved and IsNew
 * members with the rest of the class. CancelAddNewInventoryItem reverses this: it cancels the
 * pending edit on bsDetails, reloads the item named by _Partnumber and returns the buttons and
 * flags to view mode.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraSpreadsheet.Model;
using MelvinixDataLib;
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Windows.Forms;

namespace MiraLin
{
    public partial class ctrlInventoryDetails : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Starts a blank item. The Inventory row gets fixed defaults except for Deleted,
        /// InventoryCategory, InventoryGroup, InventoryType and Other, which come from the
        /// control's Deleted, IBrand, IGroup, IType and IsOther members, so those must hold the
        /// wanted values before the call. The warehouse row is tied to Division, and all its period
        /// counters start at zero.
        /// </summary>
        public void AddNewItem()
        {
            // The cancel button appears only when ProfileAddNewAllowed is true; the other buttons
            // are switched further down.
            btnCancelAdd.Visible = ProfileAddNewAllowed;

            // These two instances are replaced below by the rows that AddNew creates, so after the
            // method returns NewItem and NewWHItem point at the bound rows.
            NewItem = new Inventory();
            NewWHItem = new InventoryWarehouse();
            // AddNew appends a row to the details binding source, and the cast of Current that
            // follows relies on that new row being the current one, so nothing may move the
            // position between the two calls.
            bsDetails.AddNew();
            // NewItemSaved false and IsNew true mark the control as holding an unsaved new row;
            // CancelAddNewInventoryItem sets them back to true and false.
            NewItemSaved = false;
            IsNew = true;

            NewItem = (Inventory)bsDetails.Current;

            // Text columns start as empty strings rather than null, and flags and amounts start at
            // false or zero.
            NewItem.AccountCode = "";
            NewItem.Active = true;
            NewItem.Alert = false;
            NewItem.AltCode = "";
            NewItem.Barcode = "";
            NewItem.BarcodeImage = null;
            NewItem.BOM = false;
            NewItem.Clearance = false;
            NewItem.Cloth = "";
            NewItem.Colour = "";
            // Most date columns start at the current time; the exceptions are the special-price
            // window below and LastReceivedDate and LastSellingDate, which start null.
            NewItem.CommissionDateFrom = DateTime.Now;
            NewItem.CommissionDateTo = DateTime.Now;
            NewItem.CommissionPerc = 0;
            NewItem.ConsOHQty = 0;
            NewItem.ConsOOQty = 0;
            NewItem.CoreItem = false;
            NewItem.Counted = 0;
            NewItem.DateFromInv = DateTime.Now;
            NewItem.DateFromWeb = DateTime.Now;
            // Deleted is copied from the control's own Deleted member, not forced to false as it
            // is for the warehouse row.
            NewItem.Deleted = Deleted;
            NewItem.Description = "";
            NewItem.Discontinued = false;
            NewItem.ImportDutyPercentage = 0;
            NewItem.Imported = false;
            NewItem.InternationalCost = 0;
            // Category, group and type come from the control's IBrand, IGroup and IType members,
            // so the new item takes whatever classification those hold at the moment of the call.
            NewItem.InventoryCategory = IBrand;
            NewItem.InventoryGroup = IGroup;
            NewItem.InventoryGroupAlt2 = "*";
            NewItem.InventoryGroupAlt3 = "*";
            NewItem.InventoryType = IType;
            NewItem.IsWholesale = false;
            NewItem.LabourItem = false;
            NewItem.LabourTime = 0;
            NewItem.LastReceivedCost = 0;
            NewItem.LastReceivedDate = null;
            NewItem.LastSellingDate = null;
            NewItem.Location = "None";
            NewItem.LotSize = false;
            NewItem.Standard = false;
            NewItem.Category = false;
            NewItem.Markup = false;
            NewItem.MarkUpPerc = 0;
            NewItem.Metal = false;
            NewItem.NonStockItem = false;
            NewItem.Notes = "";
            NewItem.NotTally = false;
            NewItem.OnHandQty = 0;
            NewItem.OnOrderQty = 0;
            NewItem.Other = IsOther;
            NewItem.PartNumber = "";
            NewItem.Posted = false;
            NewItem.PublishWeb = false;
            NewItem.ReOrderPoint = 0;
            NewItem.ReOrderQty = 0;
            NewItem.Serialised = false;
            NewItem.SetAmt = false;
            NewItem.Sise = "";
            NewItem.SpecialPrice = 0;
            // The special-price window is placed entirely in the past: run on day D it spans D-32
            // to D-31, so the current date never falls inside it for a freshly added item.
            NewItem.SpecialPriceFromDate = DateTime.Now.AddDays(-32);
            NewItem.SpecialPriceToDate = DateTime.Now.AddDays(-31);
            NewItem.Specifications = "";
            NewItem.StandardCost = 0;
            // Supplier, TaxType and Unit get fixed text defaults; Supplier is the string "0", not
            // a number.
            NewItem.Supplier = "0";
            NewItem.TaxType = "VAT";
            NewItem.Thumbnail = null;
            NewItem.TransportCostPerc = 0;
            NewItem.Unit = "ea";
            NewItem.UnitPrice = 0;
            NewItem.WholesalePrice = 0;
            NewItem.Wood = false;
            // Units starts at 1 while every other quantity on the row starts at 0.
            NewItem.Units = 1;
            NewItem.FAAction = "NA";
            NewItem.FACalibreCode = 0;
            NewItem.FAModel = "NA";
            NewItem.FAType = "NA";
            NewItem.LastActionDate = DateTime.Now;
            NewItem.MasterAction = false;
            NewItem.BarcodeChanged = false;
            NewItem.SellingChanged = false;
            NewItem.ItemcodeChanged = false;
            NewItem.ItemcodeFrom = "";

            // The part number is editable only while adding; CancelAddNewInventoryItem locks it
            // again.
            txtPartnumber.Properties.ReadOnly = false;

            // Save mode shows Save and hides Update, duplicate and create-barcode, the reverse of
            // what CancelAddNewInventoryItem sets.
            btnSave.Visible = true;
            btnUpdate.Visible = false;
            btnDuplicateAddNew.Visible = false;
            btnCreateBarcode.Visible = false;

            // The warehouse row is added the same way, AddNew then Current, so the same rule about
            // the current position applies to bsWarehouse.
            bsWarehouse.AddNew();

            NewWHItem = (InventoryWarehouse)bsWarehouse.Current;
            // The warehouse row's part number starts empty here, whereas the duplicate path copies
            // it from the source item.
            NewWHItem.PartNumber = "";
            // The warehouse row is assigned to the control's Division.
            NewWHItem.WareHouse = Division;
            NewWHItem.OnHandQty = 0;
            NewWHItem.OnOrderQty = 0;
            NewWHItem.LastReceivedCost = 0;
            NewWHItem.Location = "None";
            // Active on the warehouse row is a number, 1, not a boolean as on the Inventory row.
            NewWHItem.Active = 1;

            // The cost, bought, adjusted, sold and sales-amount counters for the current period
            // each have thirteen slots, 01 to 13, all zeroed here.
            NewWHItem.CostThis01 = 0;
            NewWHItem.CostThis02 = 0;
            NewWHItem.CostThis03 = 0;
            NewWHItem.CostThis04 = 0;
            NewWHItem.CostThis05 = 0;
            NewWHItem.CostThis06 = 0;
            NewWHItem.CostThis07 = 0;
            NewWHItem.CostThis08 = 0;
            NewWHItem.CostThis09 = 0;
            NewWHItem.CostThis10 = 0;
            NewWHItem.CostThis11 = 0;
            NewWHItem.CostThis12 = 0;
            NewWHItem.CostThis13 = 0;

            NewWHItem.QtyBuyThis01 = 0;
            NewWHItem.QtyBuyThis02 = 0;
            NewWHItem.QtyBuyThis03 = 0;
            NewWHItem.QtyBuyThis04 = 0;
            NewWHItem.QtyBuyThis05 = 0;
            NewWHItem.QtyBuyThis06 = 0;
            NewWHItem.QtyBuyThis07 = 0;
            NewWHItem.QtyBuyThis08 = 0;
            NewWHItem.QtyBuyThis09 = 0;
            NewWHItem.QtyBuyThis10 = 0;
            NewWHItem.QtyBuyThis11 = 0;
            NewWHItem.QtyBuyThis12 = 0;
            NewWHItem.QtyBuyThis13 = 0;

            NewWHItem.QtyAdjustThis01 = 0;
            NewWHItem.QtyAdjustThis02 = 0;
            NewWHItem.QtyAdjustThis03 = 0;
            NewWHItem.QtyAdjustThis04 = 0;
            NewWHItem.QtyAdjustThis05 = 0;
            NewWHItem.QtyAdjustThis06 = 0;
            NewWHItem.QtyAdjustThis07 = 0;
            NewWHItem.QtyAdjustThis08 = 0;
            NewWHItem.QtyAdjustThis09 = 0;
            NewWHItem.QtyAdjustThis10 = 0;
            NewWHItem.QtyAdjustThis11 = 0;
            NewWHItem.QtyAdjustThis12 = 0;
            NewWHItem.QtyAdjustThis13 = 0;

            NewWHItem.QtySellThis01 = 0;
            NewWHItem.QtySellThis02 = 0;
            NewWHItem.QtySellThis03 = 0;
            NewWHItem.QtySellThis04 = 0;
            NewWHItem.QtySellThis05 = 0;
            NewWHItem.QtySellThis06 = 0;
            NewWHItem.QtySellThis07 = 0;
            NewWHItem.QtySellThis08 = 0;
            NewWHItem.QtySellThis09 = 0;
            NewWHItem.QtySellThis10 = 0;
            NewWHItem.QtySellThis11 = 0;
            NewWHItem.QtySellThis12 = 0;
            NewWHItem.QtySellThis13 = 0;

            NewWHItem.AmtSellThis01 = 0;
            NewWHItem.AmtSellThis02 = 0;
            NewWHItem.AmtSellThis03 = 0;
            NewWHItem.AmtSellThis04 = 0;
            NewWHItem.AmtSellThis05 = 0;
            NewWHItem.AmtSellThis06 = 0;
            NewWHItem.AmtSellThis07 = 0;
            NewWHItem.AmtSellThis08 = 0;
            NewWHItem.AmtSellThis09 = 0;
            NewWHItem.AmtSellThis10 = 0;
            NewWHItem.AmtSellThis11 = 0;
            NewWHItem.AmtSellThis12 = 0;
            NewWHItem.AmtSellThis13 = 0;

            // Single-value totals for the last period are zeroed as well.
            NewWHItem.CostLast = 0;
            NewWHItem.QtyBuyLast = 0;
            NewWHItem.QtyAdjustLast = 0;
            NewWHItem.QtySellLast = 0;
            NewWHItem.AmtSellLast = 0;

            NewWHItem.Deleted = false;

            // Received and sales counters have twelve slots each, 01 to 12, in a Last and a This
            // set, unlike the thirteen-slot counters above.
            NewWHItem.ReceivedLast01 = 0;
            NewWHItem.ReceivedLast02 = 0;
            NewWHItem.ReceivedLast03 = 0;
            NewWHItem.ReceivedLast04 = 0;
            NewWHItem.ReceivedLast05 = 0;
            NewWHItem.ReceivedLast06 = 0;
            NewWHItem.ReceivedLast07 = 0;
            NewWHItem.ReceivedLast08 = 0;
            NewWHItem.ReceivedLast09 = 0;
            NewWHItem.ReceivedLast10 = 0;
            NewWHItem.ReceivedLast11 = 0;
            NewWHItem.ReceivedLast12 = 0;
            NewWHItem.ReceivedThis01 = 0;
            NewWHItem.ReceivedThis02 = 0;
            NewWHItem.ReceivedThis03 = 0;
            NewWHItem.ReceivedThis04 = 0;
            NewWHItem.ReceivedThis05 = 0;
            NewWHItem.ReceivedThis06 = 0;
            NewWHItem.ReceivedThis07 = 0;
            NewWHItem.ReceivedThis08 = 0;
            NewWHItem.ReceivedThis09 = 0;
            NewWHItem.ReceivedThis10 = 0;
            NewWHItem.ReceivedThis11 = 0;
            NewWHItem.ReceivedThis12 = 0;

            NewWHItem.SalesLast01 = 0;
            NewWHItem.SalesLast02 = 0;
            NewWHItem.SalesLast03 = 0;
            NewWHItem.SalesLast04 = 0;
            NewWHItem.SalesLast05 = 0;
            NewWHItem.SalesLast06 = 0;
            NewWHItem.SalesLast07 = 0;
            NewWHItem.SalesLast08 = 0;
            NewWHItem.SalesLast09 = 0;
            NewWHItem.SalesLast10 = 0;
            NewWHItem.SalesLast11 = 0;
            NewWHItem.SalesLast12 = 0;
            NewWHItem.SalesThis01 = 0;
            NewWHItem.SalesThis02 = 0;
            NewWHItem.SalesThis03 = 0;
            NewWHItem.SalesThis04 = 0;
            NewWHItem.SalesThis05 = 0;
            NewWHItem.SalesThis06 = 0;
            NewWHItem.SalesThis07 = 0;
            NewWHItem.SalesThis08 = 0;
            NewWHItem.SalesThis09 = 0;
            NewWHItem.SalesThis10 = 0;
            NewWHItem.SalesThis11 = 0;
            NewWHItem.SalesThis12 = 0;

            // DateOHUpdated is stamped with the current time together with the zero on-hand
            // quantity.
            NewWHItem.DateOHUpdated = DateTime.Now;

            // Last-period bought and sold quantities also have twelve slots each.
            NewWHItem.QtyBuyLast01 = 0;
            NewWHItem.QtyBuyLast02 = 0;
            NewWHItem.QtyBuyLast03 = 0;
            NewWHItem.QtyBuyLast04 = 0;
            NewWHItem.QtyBuyLast05 = 0;
            NewWHItem.QtyBuyLast06 = 0;
            NewWHItem.QtyBuyLast07 = 0;
            NewWHItem.QtyBuyLast08 = 0;
            NewWHItem.QtyBuyLast09 = 0;
            NewWHItem.QtyBuyLast10 = 0;
            NewWHItem.QtyBuyLast11 = 0;
            NewWHItem.QtyBuyLast12 = 0;

            NewWHItem.QtySellLast01 = 0;
            NewWHItem.QtySellLast02 = 0;
            NewWHItem.QtySellLast03 = 0;
            NewWHItem.QtySellLast04 = 0;
            NewWHItem.QtySellLast05 = 0;
            NewWHItem.QtySellLast06 = 0;
            NewWHItem.QtySellLast07 = 0;
            NewWHItem.QtySellLast08 = 0;
            NewWHItem.QtySellLast09 = 0;
            NewWHItem.QtySellLast10 = 0;
            NewWHItem.QtySellLast11 = 0;
            NewWHItem.QtySellLast12 = 0;

            NewWHItem.ConsOHQty = 0;

            // The combos are set from IGroup, the group just written to the new row, and costing
            // rights are applied only after all fields are in place.
            SetItemCombos(IGroup);
            SetCostingRights();
        }

        /// <summary>
        /// Starts a new item as a copy of the item currently shown in bsDetails. Description,
        /// prices, classification and most flags and costs are copied. Quantities, notes, the
        /// thumbnail, the duty, international and transport cost figures, the reorder settings and
        /// the Discontinued, Posted and PublishWeb flags are reset. The warehouse row is built
        /// fresh with zeroed counters and shares only the part number with the source.
        /// </summary>
        public void AddDuplicateItem()
        {
            // The source row has to be captured before AddNew, because afterwards Current refers
            // to the new, empty row and the copy would read its own blanks.
            Inventory olditem = new Inventory();
            olditem = (Inventory)bsDetails.Current;

            NewItem = new Inventory();
            NewWHItem = new InventoryWarehouse();
            // Same add sequence as AddNewItem: append, flag the row as new and unsaved, then take
            // the new row from Current.
            bsDetails.AddNew();
            NewItemSaved = false;
            IsNew = true;

            NewItem = (Inventory)bsDetails.Current;

            NewItem.AccountCode = olditem.AccountCode;
            NewItem.Active = olditem.Active;
            NewItem.Alert = olditem.Alert;
            NewItem.AltCode = olditem.AltCode;
            // Barcode and barcode image are copied as they stand, so the duplicate starts with the
            // same barcode as its source until it is changed.
            NewItem.Barcode = olditem.Barcode;
            NewItem.BarcodeImage = olditem.BarcodeImage;
            NewItem.BOM = olditem.BOM;
            NewItem.Clearance = olditem.Clearance;
            NewItem.Cloth = olditem.Cloth;
            NewItem.Colour = olditem.Colour;
            NewItem.CommissionDateFrom = olditem.CommissionDateFrom;
            NewItem.CommissionDateTo = olditem.CommissionDateTo;
            NewItem.CommissionPerc = olditem.CommissionPerc;
            // ConsOHQty and ConsOOQty are zeroed rather than copied, as are OnHandQty and
            // OnOrderQty below, so no stock figures carry over.
            NewItem.ConsOHQty = 0;
            NewItem.ConsOOQty = 0;
            NewItem.CoreItem = olditem.CoreItem;
            NewItem.Counted = olditem.Counted;
            NewItem.DateFromInv = DateTime.Now;
            NewItem.DateFromWeb = DateTime.Now;
            // Deleted again comes from the control's member, not from the source item.
            NewItem.Deleted = Deleted;
            NewItem.Description = olditem.Description;
            NewItem.Discontinued = false;
            NewItem.ImportDutyPercentage = 0;
            NewItem.Imported = olditem.Imported;
            NewItem.InternationalCost = 0;
            // Classification is taken from the source item here, not from IBrand, IGroup and IType
            // as in AddNewItem.
            NewItem.InventoryCategory = olditem.InventoryCategory;
            NewItem.InventoryGroup = olditem.InventoryGroup;
            NewItem.InventoryGroupAlt2 = olditem.InventoryGroupAlt2;
            NewItem.InventoryGroupAlt3 = olditem.InventoryGroupAlt3;
            NewItem.InventoryType = olditem.InventoryType;
            NewItem.IsWholesale = olditem.IsWholesale;
            NewItem.LabourItem = olditem.LabourItem;
            NewItem.LabourTime = olditem.LabourTime;
            NewItem.LastReceivedCost = olditem.LastReceivedCost;
            NewItem.LastReceivedDate = olditem.LastReceivedDate;
            NewItem.LastSellingDate = olditem.LastSellingDate;
            NewItem.Location = olditem.Location;
            NewItem.LotSize = olditem.LotSize;
            NewItem.Standard = olditem.Standard;
            NewItem.Category = olditem.Category;
            NewItem.Markup = olditem.Markup;
            NewItem.MarkUpPerc = olditem.MarkUpPerc;
            NewItem.Metal = olditem.Metal;
            NewItem.NonStockItem = olditem.NonStockItem;
            NewItem.Notes = "";
            NewItem.NotTally = olditem.NotTally;
            NewItem.OnHandQty = 0;
            NewItem.OnOrderQty = 0;
            NewItem.Other = olditem.Other;
            // The part number is copied too; the part-number box is made editable below.
            NewItem.PartNumber = olditem.PartNumber;
            NewItem.Posted = false;
            NewItem.PublishWeb = false;
            NewItem.ReOrderPoint = 0;
            NewItem.ReOrderQty = 0;
            NewItem.Serialised = olditem.Serialised;
            NewItem.SetAmt = olditem.SetAmt;
            NewItem.Sise = olditem.Sise;
            NewItem.SpecialPrice = olditem.SpecialPrice;
            NewItem.SpecialPriceFromDate = olditem.SpecialPriceFromDate;
            NewItem.SpecialPriceToDate = olditem.SpecialPriceToDate;
            NewItem.Specifications = olditem.Specifications;
            NewItem.StandardCost = olditem.StandardCost;
            NewItem.Supplier = olditem.Supplier;
            NewItem.TaxType = olditem.TaxType;
            // The thumbnail is not carried over, unlike BarcodeImage above.
            NewItem.Thumbnail = null;
            NewItem.TransportCostPerc = 0;
            NewItem.Unit = olditem.Unit;
            NewItem.UnitPrice = olditem.UnitPrice;
            NewItem.WholesalePrice = olditem.WholesalePrice;
            NewItem.Wood = olditem.Wood;
            NewItem.Units = olditem.Units;
            NewItem.FAAction = olditem.FAAction;
            NewItem.FACalibreCode = olditem.FACalibreCode;
            NewItem.FAModel = olditem.FAModel;
            NewItem.FAType = olditem.FAType;
            // The tracking flags and ItemcodeFrom are reset exactly as for a blank item.
            NewItem.LastActionDate = DateTime.Now;
            NewItem.MasterAction = false;
            NewItem.BarcodeChanged = false;
            NewItem.SellingChanged = false;
            NewItem.ItemcodeChanged = false;
            NewItem.ItemcodeFrom = "";

            txtPartnumber.Properties.ReadOnly = false;

            btnSave.Visible = true;
            btnUpdate.Visible = false;
            btnDuplicateAddNew.Visible = false;
            btnCreateBarcode.Visible = false;

            bsWarehouse.AddNew();

            NewWHItem = (InventoryWarehouse)bsWarehouse.Current;
            // Unlike AddNewItem, the warehouse row gets the source's part number.
            NewWHItem.PartNumber = olditem.PartNumber;
            NewWHItem.WareHouse = Division;
            NewWHItem.OnHandQty = 0;
            NewWHItem.OnOrderQty = 0;
            NewWHItem.LastReceivedCost = 0;
            NewWHItem.Location = "None";
            // This is the same value as the 1 in AddNewItem, written with an explicit nullable
            // short cast.
            NewWHItem.Active = (short?)1;

            // From here on the warehouse counters are zeroed exactly as in AddNewItem, so keeping
            // the two add paths in step means editing both lists.
            NewWHItem.CostThis01 = 0;
            NewWHItem.CostThis02 = 0;
            NewWHItem.CostThis03 = 0;
            NewWHItem.CostThis04 = 0;
            NewWHItem.CostThis05 = 0;
            NewWHItem.CostThis06 = 0;
            NewWHItem.CostThis07 = 0;
            NewWHItem.CostThis08 = 0;
            NewWHItem.CostThis09 = 0;
            NewWHItem.CostThis10 = 0;
            NewWHItem.CostThis11 = 0;
            NewWHItem.CostThis12 = 0;
            NewWHItem.CostThis13 = 0;

            NewWHItem.QtyBuyThis01 = 0;
            NewWHItem.QtyBuyThis02 = 0;
            NewWHItem.QtyBuyThis03 = 0;
            NewWHItem.QtyBuyThis04 = 0;
            NewWHItem.QtyBuyThis05 = 0;
            NewWHItem.QtyBuyThis06 = 0;
            NewWHItem.QtyBuyThis07 = 0;
            NewWHItem.QtyBuyThis08 = 0;
            NewWHItem.QtyBuyThis09 = 0;
            NewWHItem.QtyBuyThis10 = 0;
            NewWHItem.QtyBuyThis11 = 0;
            NewWHItem.QtyBuyThis12 = 0;
            NewWHItem.QtyBuyThis13 = 0;

            NewWHItem.QtyAdjustThis01 = 0;
            NewWHItem.QtyAdjustThis02 = 0;
            NewWHItem.QtyAdjustThis03 = 0;
            NewWHItem.QtyAdjustThis04 = 0;
            NewWHItem.QtyAdjustThis05 = 0;
            NewWHItem.QtyAdjustThis06 = 0;
            NewWHItem.QtyAdjustThis07 = 0;
            NewWHItem.QtyAdjustThis08 = 0;
            NewWHItem.QtyAdjustThis09 = 0;
            NewWHItem.QtyAdjustThis10 = 0;
            NewWHItem.QtyAdjustThis11 = 0;
            NewWHItem.QtyAdjustThis12 = 0;
            NewWHItem.QtyAdjustThis13 = 0;

            NewWHItem.QtySellThis01 = 0;
            NewWHItem.QtySellThis02 = 0;
            NewWHItem.QtySellThis03 = 0;
            NewWHItem.QtySellThis04 = 0;
            NewWHItem.QtySellThis05 = 0;
            NewWHItem.QtySellThis06 = 0;
            NewWHItem.QtySellThis07 = 0;
            NewWHItem.QtySellThis08 = 0;
            NewWHItem.QtySellThis09 = 0;
            NewWHItem.QtySellThis10 = 0;
            NewWHItem.QtySellThis11 = 0;
            NewWHItem.QtySellThis12 = 0;
            NewWHItem.QtySellThis13 = 0;

            NewWHItem.AmtSellThis01 = 0;
            NewWHItem.AmtSellThis02 = 0;
            NewWHItem.AmtSellThis03 = 0;
            NewWHItem.AmtSellThis04 = 0;
            NewWHItem.AmtSellThis05 = 0;
            NewWHItem.AmtSellThis06 = 0;
            NewWHItem.AmtSellThis07 = 0;
            NewWHItem.AmtSellThis08 = 0;
            NewWHItem.AmtSellThis09 = 0;
            NewWHItem.AmtSellThis10 = 0;
            NewWHItem.AmtSellThis11 = 0;
            NewWHItem.AmtSellThis12 = 0;
            NewWHItem.AmtSellThis13 = 0;

            NewWHItem.CostLast = 0;
            NewWHItem.QtyBuyLast = 0;
            NewWHItem.QtyAdjustLast = 0;
            NewWHItem.QtySellLast = 0;
            NewWHItem.AmtSellLast = 0;

            NewWHItem.Deleted = false;

            NewWHItem.ReceivedLast01 = 0;
            NewWHItem.ReceivedLast02 = 0;
            NewWHItem.ReceivedLast03 = 0;
            NewWHItem.ReceivedLast04 = 0;
            NewWHItem.ReceivedLast05 = 0;
            NewWHItem.ReceivedLast06 = 0;
            NewWHItem.ReceivedLast07 = 0;
            NewWHItem.ReceivedLast08 = 0;
            NewWHItem.ReceivedLast09 = 0;
            NewWHItem.ReceivedLast10 = 0;
            NewWHItem.ReceivedLast11 = 0;
            NewWHItem.ReceivedLast12 = 0;
            NewWHItem.ReceivedThis01 = 0;
            NewWHItem.ReceivedThis02 = 0;
            NewWHItem.ReceivedThis03 = 0;
            NewWHItem.ReceivedThis04 = 0;
            NewWHItem.ReceivedThis05 = 0;
            NewWHItem.ReceivedThis06 = 0;
            NewWHItem.ReceivedThis07 = 0;
            NewWHItem.ReceivedThis08 = 0;
            NewWHItem.ReceivedThis09 = 0;
            NewWHItem.ReceivedThis10 = 0;
            NewWHItem.ReceivedThis11 = 0;
            NewWHItem.ReceivedThis12 = 0;

            NewWHItem.SalesLast01 = 0;
            NewWHItem.SalesLast02 = 0;
            NewWHItem.SalesLast03 = 0;
            NewWHItem.SalesLast04 = 0;
            NewWHItem.SalesLast05 = 0;
            NewWHItem.SalesLast06 = 0;
            NewWHItem.SalesLast07 = 0;
            NewWHItem.SalesLast08 = 0;
            NewWHItem.SalesLast09 = 0;
            NewWHItem.SalesLast10 = 0;
            NewWHItem.SalesLast11 = 0;
            NewWHItem.SalesLast12 = 0;
            NewWHItem.SalesThis01 = 0;
            NewWHItem.SalesThis02 = 0;
            NewWHItem.SalesThis03 = 0;
            NewWHItem.SalesThis04 = 0;
            NewWHItem.SalesThis05 = 0;
            NewWHItem.SalesThis06 = 0;
            NewWHItem.SalesThis07 = 0;
            NewWHItem.SalesThis08 = 0;
            NewWHItem.SalesThis09 = 0;
            NewWHItem.SalesThis10 = 0;
            NewWHItem.SalesThis11 = 0;
            NewWHItem.SalesThis12 = 0;

            NewWHItem.DateOHUpdated = DateTime.Now;

            NewWHItem.QtyBuyLast01 = 0;
            NewWHItem.QtyBuyLast02 = 0;
            NewWHItem.QtyBuyLast03 = 0;
            NewWHItem.QtyBuyLast04 = 0;
            NewWHItem.QtyBuyLast05 = 0;
            NewWHItem.QtyBuyLast06 = 0;
            NewWHItem.QtyBuyLast07 = 0;
            NewWHItem.QtyBuyLast08 = 0;
            NewWHItem.QtyBuyLast09 = 0;
            NewWHItem.QtyBuyLast10 = 0;
            NewWHItem.QtyBuyLast11 = 0;
            NewWHItem.QtyBuyLast12 = 0;

            NewWHItem.QtySellLast01 = 0;
            NewWHItem.QtySellLast02 = 0;
            NewWHItem.QtySellLast03 = 0;
            NewWHItem.QtySellLast04 = 0;
            NewWHItem.QtySellLast05 = 0;
            NewWHItem.QtySellLast06 = 0;
            NewWHItem.QtySellLast07 = 0;
            NewWHItem.QtySellLast08 = 0;
            NewWHItem.QtySellLast09 = 0;
            NewWHItem.QtySellLast10 = 0;
            NewWHItem.QtySellLast11 = 0;
            NewWHItem.QtySellLast12 = 0;

            NewWHItem.ConsOHQty = 0;

            // The combos are set from the source's group, which matches the InventoryGroup copied
            // above.
            SetItemCombos(olditem.InventoryGroup);
            SetCostingRights();
        }

        /// <summary>
        /// Leaves add mode without saving. CancelEdit is called on bsDetails first, and then
        /// LoadInvDetail reloads the item whose part number is held in _Partnumber, so the control
        /// returns to whatever item _Partnumber names.
        /// </summary>
        public void CancelAddNewInventoryItem()
        {
            bsDetails.CancelEdit();
            // The picture switches back from its edit control to its view control.
            picEdit.Visible = false;
            picView.Visible = true;

            btnSave.Visible = false;
            btnUpdate.Visible = true;

            LoadInvDetail(_Partnumber);
            // The flags return to the saved, not-new state, the opposite of what AddNewItem and
            // AddDuplicateItem set.
            NewItemSaved = true;
            IsNew = false;

            // The part number is locked again, and all four buttons take their view-mode
            // visibility.
            txtPartnumber.Properties.ReadOnly = true;

            btnSave.Visible = false;
            btnUpdate.Visible = true;
            btnDuplicateAddNew.Visible = true;
            btnCreateBarcode.Visible = true;

            // Costing rights are reapplied last, after the reload and the button changes.
            SetCostingRights();


        }

        /// <summary>
        /// The handler body is empty, so a change to the picture editor's value runs no code here.
        /// </summary>
        private void picImage_EditValueChanged(object sender, EventArgs e)
        {

        }
    }
}
