/*
 * Posts a sales invoice from this form, either closing it in full or saving it as an open invoice.
 * Both close and save read the header in IVH and copy the lines and serials bound to bsInvoiceLine
 * and bsInvoiceSerials. They reuse the form fields INVLine and SerLine for the current item and
 * write through the shared db context. Closing writes the header first, then each line's save and
 * stock effects, then serials and customer totals, inside one SharedTransaction.Run call. Only
 * after that call returns does it set TransClosed and IsSaved and run the follow-up steps. Saving
 * open stores only lines and serials, marks serials as on order and leaves TransClosed false.
 */
#region Using directives


using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;
using MelvinixDataLib;
using MelvinixAccount.Classes.TaxTypes;
using MelvinixAccount.Classes;
using MelvinixJC;
using MelvinixFAC.Classes;
using static melvinix.PubClass;
using SendGrid;
using SendGrid.Helpers.Mail;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using MelvinixPrinting.Classes;
using static MelvinixInvMan.Classes.InventoryPricing;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.Utils;
using System.ComponentModel;
using MelvinixDMS.Classes;



#endregion


namespace MiraLin
{
    public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm
    {
        #region Methods

        /// <summary>
        /// Closes the invoice. The header is marked closed first. Each line is then saved and its
        /// stock, consignment, assembly, ammo, back order and job card effects are posted. After
        /// that come serials, customer balances, quote status, loyalty and notifications. The steps up
        /// to the quote status commit together, so a failure part way leaves none of them applied.
        /// </summary>
        private void CloseInvoice()
        {
            try
            {

                IsClosingInvoice = true;

                // Every posting step inside this lambda uses db. If Run throws, none of the
                // statements after it run, and the outer catch shows the error.
                MelvinixDataLib.SharedTransaction.Run(db, conn =>
                {
                // The header is written by direct SQL before any line is processed, in the same
                // transaction, so it is not left closed when a later line fails to save.
                db.ExecuteCommand("UPDATE InvoiceHeader set TransactionClosed = 1,ClosedDate = GETDATE(), SubTotal = {0}, DiscountPerc = {1}, Discount = {2} , Exclusive = {3}, VAT = {4}, Inclusive = {5}, Rounding = {6}  where InvoiceNumber = {7}", IVH.SubTotal, IVH.DiscountPerc, IVH.Discount, IVH.Exclusive, IVH.VAT, IVH.Inclusive, IVH.Rounding, IVH.InvoiceNumber);

                // Validate and EndEdit push any value still being edited in the grid into the
                // bound InvoiceLine objects before the list is copied, so the last typed quantity
                // or price is the one posted.
                this.Validate();

                bsInvoiceLine.EndEdit();

                // The lines are copied into a new list so the loop does not walk the binding
                // source's list directly. OfType drops any entry that is not an InvoiceLine.
                List<InvoiceLine> LinesList = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();

                foreach (InvoiceLine LineItem in LinesList)
                {


                    INVLine = new InvoiceLine();

                    // INVLine is the same object as the bound LineItem, since InvoiceLine is a
                    // LINQ to SQL entity and therefore a class. Changes made through INVLine
                    // below, such as the consignment split and costs, also show in the grid's row.
                    INVLine = LineItem;

                    // A description longer than 49 characters is cut to its first 48. A
                    // 60-character description is stored as 48 characters, while one of exactly 49
                    // is kept whole.
                    if (LineItem.Description.Length > 49)
                    {
                        INVLine.Description = LineItem.Description.Substring(0, 48);
                    }


                    // InvQty and ConsQty hold how much of the line comes from normal stock and how
                    // much from consignment stock. They stay 0 unless the split below runs. The
                    // assembly section reuses them.
                    double InvQty = 0;
                    double ConsQty = 0;
                    double ConsSurplus = 0;


                    double AliasInvQty = 0;
                    double AliasConsQty = 0;

                    // For an alias line, the warehouse on-hand figures come from the alias item
                    // code. Otherwise they come from the part number. Despite their names,
                    // AliasInvQty and AliasConsQty hold either one.
                    if (LineItem.IsAlias)
                    {
                        AliasInvQty = Inventories.GetAliasInventoryWHOnHand(INVLine.AliasItemcode, INVLine.Warehouse);
                        AliasConsQty = Inventories.GetAliasInventoryWHConsOnHand(INVLine.AliasItemcode, INVLine.Warehouse);
                    }
                    else
                    {
                        AliasInvQty = InventoryDL.GetInventoryWHOHQty(INVLine.PartNumber, INVLine.Warehouse);
                        AliasConsQty = InventoryDL.GetInventoryWHOHQtyCons(INVLine.PartNumber, INVLine.Warehouse);
                    }

                    bool IsNonStock = InventoryDL.GetInventoryNonStock(INVLine.PartNumber);

                    // A line not flagged as consignment is turned into one when normal stock
                    // cannot cover the quantity and some consignment stock exists. InvQty plus
                    // ConsQty then always equals Quantity. Example: Quantity 10, normal 4,
                    // consignment 3 gives InvQty 4 and ConsQty 6. ConsQty exceeds 3, so
                    // ConsSurplus is -3, ConsQty becomes 3 and InvQty becomes 7. Negative normal
                    // stock counts as 0, so Quantity 5 with normal -2 gives InvQty 0 and ConsQty 5
                    // before the cap.
                    if (!INVLine.IsConsignment)
                    {
                        if (INVLine.Quantity > AliasInvQty && AliasConsQty > 0)
                        {
                            INVLine.IsConsignment = true;

                            InvQty = AliasInvQty < 0 ? 0 : AliasInvQty;
                            ConsQty = (double)INVLine.Quantity - (AliasInvQty < 0 ? 0 : AliasInvQty);

                            if (ConsQty > AliasConsQty)
                            {
                                ConsSurplus = AliasConsQty - ConsQty;
                                ConsQty = AliasConsQty;
                                InvQty += ConsSurplus * -1;
                            }

                            INVLine.InvQty = InvQty;
                            INVLine.ConsQty = ConsQty;
                        }
                    }
                    else
                    {
                        // A line already flagged as consignment takes its whole quantity from
                        // consignment stock, and InvQty stays 0.
                        ConsQty = (double)INVLine.Quantity;
                        INVLine.ConsQty = ConsQty;
                    }
                    #region Costs


                    // With average costing on, the weighted cost replaces both cost fields. The
                    // variable-cost step below runs after this and may use that weighted cost as
                    // LastReceivedCost.
                    if (InventoryDLLINQ.IsAverageCostEnabled())
                    {
                        INVLine.LastReceivedCost = (double)InventoryDLLINQ.GetItemWeightedCost(INVLine.PartNumber);
                        INVLine.CostPrice = INVLine.LastReceivedCost;
                    }

                    if (Inventories.IsInvVarCostEnabled())
                    {
                        if (Inventories.IsInvVarCostTable(INVLine.PartNumber))
                        {
                            // Element 0 of the result is used as a total cost, and element 1 as a
                            // count of units priced at LastReceivedCost instead. Example: Quantity
                            // 10, element 0 = 80, element 1 = 2, LastReceivedCost 12. The first
                            // cost is 80 / 8 = 10. Because element 1 is above 0, it becomes (12 ×
                            // 2 + 80) / 10 = 10.4, rounded to 2 places.
                            double[] ItemVarCost = Inventories.GetInvVarCostCost(INVLine.PartNumber, (decimal)INVLine.Quantity);

                            double Cost = Math.Round(ItemVarCost[0] / ((double)INVLine.Quantity - ItemVarCost[1]), 2);

                            if (ItemVarCost[1] > 0)
                            {


                                double AddedTotal = ((double)INVLine.LastReceivedCost * ItemVarCost[1]) + ItemVarCost[0];

                                Cost = Math.Round(AddedTotal / (double)INVLine.Quantity, 2);

                            }
                            INVLine.LastReceivedCost = Cost;
                            INVLine.CostPrice = Cost;

                        }
                    }


                    #endregion

                    #region Saving Line

                    try
                    {
                        // An invoice saved open earlier may already have this line in the
                        // database. The line is inserted only when no row with its line ID exists.
                        if (!IsNewInvoice)
                        {


                            if (INVLine.IsAlias)
                            {
                                if (!(db.InvoiceLines.Any(x => x.ILineID == INVLine.ILineID)))
                                {
                                    db.InvoiceLines.InsertOnSubmit(INVLine);
                                }
                            }
                            else
                            {
                                if (!(db.InvoiceLines.Any(x => x.ILineID == INVLine.ILineID)))
                                {
                                    db.InvoiceLines.InsertOnSubmit(INVLine);
                                }


                            }



                        }
                        else
                        {
                            db.InvoiceLines.InsertOnSubmit(INVLine);
                        }

                        // Each line is submitted on its own. If a save fails, the error is passed
                        // on and the whole close is rolled back.
                        db.SubmitChanges();
                    }

                    catch (Exception ex)
                    {
                        // The message names the part that failed. The rethrow carries the
                        // exception out of the transaction lambda to the outer catch, which shows
                        // a second, closing error message.
                        XtraMessageBox.Show(ex.Message.ToString(), "Error saving Item - " + INVLine.PartNumber, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        throw;
                    }
                    #endregion

                    #region Stock Only
                    // Items flagged non-stock skip all on-hand changes. The sales history,
                    // consignment records and assembly steps below still run for them.
                    if (IsNonStock == false)
                    {

                        double ReceiveQty;

                        // A consignment line takes InvQty from normal stock, only when it is above
                        // 0, and ConsQty from consignment stock. It then recalculates the item's
                        // consignment totals from its warehouses, and for alias lines reduces the
                        // alias consignment on hand as well.
                        if (INVLine.IsConsignment)
                        {
                            if (InvQty > 0)
                            {
                                //Also update Normal Inventory
                                MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyOH(INVLine.PartNumber, InvQty, INVLine.Warehouse, "-", "Invoice");
                            }


                            MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyOHCons(INVLine.PartNumber, ConsQty, INVLine.Warehouse, "-", "Invoice");
                            MelvinixDataLib.InventoryDL.UpdateInventoryQtyFromWarehouseCons(INVLine.PartNumber, "Invoice");
                            if (LineItem.IsAlias == true)
                            {
                                Inventories.UpdateAliasConsOHOUT(INVLine.AliasItemcode, ConsQty, INVLine.Warehouse);
                            }

                        }
                        else
                        {
                            // A negative quantity is a return: its absolute value is added back to
                            // warehouse stock with "+" rather than taking a negative amount out.
                            if (INVLine.Quantity < 0)
                            {
                                ReceiveQty = (double)INVLine.Quantity * -1;
                                MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyOH(INVLine.PartNumber, ReceiveQty, INVLine.Warehouse, "+", "Invoice");

                                if (LineItem.IsAlias == true)
                                {
                                    Inventories.UpdateAliasOHOut(INVLine.AliasItemcode, (double)INVLine.Quantity, INVLine.Warehouse);
                                }

                            }
                            else
                            {
                                //Main Inv WH Hand Out
                                MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyOH(INVLine.PartNumber, (double)INVLine.Quantity, INVLine.Warehouse, "-", "Invoice");

                                //if Alias item update alias item
                                if (LineItem.IsAlias == true)
                                {
                                    Inventories.UpdateAliasOHOut(INVLine.AliasItemcode, (double)INVLine.Quantity, INVLine.Warehouse);
                                }
                            }
                        }

                        // The item's overall on-hand total is recalculated from its warehouse
                        // figures after every stock change for the line, whichever branch ran.
                        MelvinixDataLib.InventoryDL.UpdateInventoryQtyFromWarehouse(INVLine.PartNumber, "Invoice");
                    }
                    #endregion

                    #region From Supplier Consignment - Batch

                    // A supplier consignment record is written only when the line drew on
                    // consignment stock and the invoice is not itself a customer consignment. Its
                    // cost is LastReceivedCost × ConsQty, using the cost set above.
                    if (INVLine.IsConsignment && IVH.IsConsignment == false)
                    {
                        string CurrentSupplier = string.Empty;

                        CurrentSupplier = MelvinixDataLib.Consignment.GetItemSupplierNumber(INVLine.PartNumber);


                        MelvinixDataLib.Consignment.InsertConsignments(IVH.InvoiceNumber, Consignment.DocType.Invoice, INVLine.PartNumber, ConsQty, (double)INVLine.UnitPrice, (double)INVLine.Discounted_Total, "NONE", CurrentSupplier, INVLine.Warehouse, (double)INVLine.LastReceivedCost * ConsQty, "", false, "NA", "NA", INVLine.AliasItemcode);

                    }
                    #endregion

                    #region To Customer Cons

                    // On a customer consignment invoice, every line is recorded against the
                    // customer with its full quantity and a cost of Quantity × LastReceivedCost,
                    // whatever its stock source.
                    if (IVH.IsConsignment == true)
                    {
                        MelvinixDataLib.CustConsignments.InsertCustConsignments(IVH.InvoiceNumber, CustConsignments.DocType.Invoice, LineItem.PartNumber, (double)LineItem.Quantity, (double)LineItem.UnitPrice, (double)LineItem.Discounted_Total, "NONE", IVH.CustomerNumber, LineItem.Warehouse, (double)LineItem.Quantity * (double)LineItem.LastReceivedCost, "", LineItem.AliasItemcode);
                    }

                    #endregion


                    #region Insert Stock History
                    // Sales quantity, sales amount, period net sales and last selling date are
                    // updated for every line, stock or not. A negative quantity or total passed
                    // with "+" lowers the sold figures.
                    MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtySell(INVLine.PartNumber, (double)INVLine.Quantity, INVLine.Warehouse, "+");

                    MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseAmountSell(INVLine.PartNumber, (double)INVLine.Discounted_Total, INVLine.Warehouse);

                    MelvinixDataLib.InventoryDL.UpdateInventoryWHValuesPeriod(INVLine.PartNumber, (double)INVLine.Discounted_Total, InventoryDL.CodeTypeFieldName.Net_Sales, "+", ThisPeriod, INVLine.Warehouse);

                    MelvinixDataLib.InventoryDL.UpdateInventoryLastSellingDate(INVLine.PartNumber, DateTime.Now);

                    #endregion


                    #region FIREARM AMMO

                    if (melvinix.PubClass.FirearmControlM == true)
                    {
                        if (MelvinixDataLib.InventoryDLLINQ.IsItemInGTBAmmo(INVLine.PartNumber))
                        {
                            // A separate data context, dbA, reads the customer and the item, so
                            // these lookups are not made through db.
                            MelvinixDataLib.MelvinixDataContext dbA = new MelvinixDataLib.MelvinixDataContext();

                            // The ammunition register date is parsed from the invoice date text
                            // box, so that text must hold a valid date or Convert throws and the
                            // close is rolled back.
                            System.DateTime myDate = Convert.ToDateTime(txtInvoiceDate.Text);

                            var myCustomer = new MelvinixDataLib.Customer();

                            myCustomer = dbA.Customers.Where(x => x.CustomerNumber == IVH.CustomerNumber).FirstOrDefault();

                            var myInventory = new MelvinixDataLib.Inventory();

                            myInventory = dbA.Inventories.Where(x => x.PartNumber == INVLine.PartNumber).FirstOrDefault();

                            string gunLicNum = string.Empty;

                            // With the ammunition check enabled, the license number comes from the
                            // line's serial number. Otherwise the customer's IdCoNo is used.
                            if (melvinix.PubClass.FirearmControlM == true && clsFAAmmoMatch.IsAmmoCheckEnabled() == true)
                            {

                                gunLicNum = clsFAAmmoMatch.GetLicenseNumber(INVLine.Serialnumber);
                            }

                            else
                            {

                                gunLicNum = myCustomer.IdCoNo;
                            }


                            // The customer's name and initial, and the five address parts, are
                            // joined into single strings for the register entry. The quantity and
                            // consignment flag come from the line.
                            MelvinixFAC.AmmoClass.InsertNewAmmoReg(MelvinixFAC.AmmoClass.TransType.Invoice, myDate, CustNo, myCustomer.CustomerName + " " + myCustomer.Initial, gunLicNum, myCustomer.Address1 + ", " + myCustomer.Address2 + " ," + myCustomer.Address3 + ", " + myCustomer.Address4 + ", " + myCustomer.AddressCode, DateTime.Today, myCustomer.LegalDocNumber, myInventory.InventoryCategory, myInventory.InventoryGroupAlt2, (double)INVLine.Quantity, INVLine.PartNumber, InvoiceNumber, INVLine.IsConsignment, "", INVLine.Warehouse);

                        }
                    }
                    #endregion

                    #region Update Back Orders
                    //Update Back Orders
                    if (this.IType == InvoiceType.BackOrderInvoice)
                    {
                        // Back order lines are matched by alias item code for alias lines and by
                        // part number otherwise, and marked as invoiced against the header's order
                        // number.
                        if (INVLine.IsAlias == true)
                        {
                            MelvinixDataLib.BOrders.UpdateInventoryBackOrderLineInvoicedAlias(INVLine.AliasItemcode, IVH.OrderNumber, InvoiceNumber, (double)INVLine.Quantity);
                        }

                        else
                        {
                            MelvinixDataLib.BOrders.UpdateInventoryBackOrderLineInvoiced(INVLine.PartNumber, IVH.OrderNumber, InvoiceNumber, (double)INVLine.Quantity);
                        }

                    }
                    #endregion

                    #region Update JC Invoice Number
                    // This runs once per line with the same job and invoice numbers each time.
                    if (this.IType == InvoiceType.JobCardInvoice)
                    {
                        JobCardDL.UpdateJobcardQuoteInvoiceNumbers(JobNumber, InvoiceNumber);
                    }
                    #endregion


                    #region Assembly
                    // For an item with a bill of materials, each component's stock is reduced and
                    // its sales or consignment are recorded in place of a stock movement for the
                    // parent.
                    if (MelvinixDataLib.InventoryDL.GetInventoryBOM(INVLine.PartNumber))
                    {

                        List<MelvinixDataLib.InventoryAssembly> AssTable = new List<InventoryAssembly>();

                        AssTable = MelvinixDataLib.InventoryDLLINQ.GetInventoryAssemblyItems(INVLine.PartNumber);



                        foreach (var Assitem in AssTable)
                        {
                            bool AssItemIsConsign = false;

                            MelvinixDataLib.InventoryDLLINQ.ItemPriceAndCost AssItemVatRate = new InventoryDLLINQ.ItemPriceAndCost();
                             
                            // Only the UnitPrice of this result is used, to value a consigned
                            // component in the consignment record below.
                            AssItemVatRate = MelvinixDataLib.InventoryDLLINQ.GetItemPriceAndCosts(Assitem.PartNumber, false, false, 0, 0, TaxTypeList, IVH.NoVat, "NA");


                            AliasInvQty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQty(Assitem.PartNumber, Assitem.WareHouse);
                            AliasConsQty = MelvinixDataLib.InventoryDL.GetInventoryWHOHQtyCons(Assitem.PartNumber, Assitem.WareHouse);

                            // A component is treated as consigned only when its normal stock is at
                            // or below 0 and it has consignment stock.
                            if (AliasInvQty <= 0 && AliasConsQty > 0)
                            {
                                AssItemIsConsign = true;
                            }

                            // LineTotal is a quantity: component quantity per unit times the line
                            // quantity. For 2 per unit on a line of 3, LineTotal is 6. LineRevenue
                            // scales the component's Total the same way, and LineCost is the
                            // component's cost per unit.
                            double LineTotal = Convert.ToDouble(Assitem.Qty * INVLine.Quantity);
                            double LineCost = Convert.ToDouble(Assitem.Cost);
                            double LineRevenue = Convert.ToDouble(Assitem.Total * INVLine.Quantity);

                            #region Stock

                            // This uses the same split as the main line, sized by LineTotal.
                            // Example: LineTotal 6, normal 0, consignment 4 gives InvQty 0 and
                            // ConsQty 6. That is capped at 4, so InvQty becomes 2. When the
                            // condition is false, InvQty and ConsQty keep their earlier values.
                            if (AliasInvQty < LineTotal && AliasConsQty > 0)
                            {
                                InvQty = AliasInvQty < 0 ? 0 : AliasInvQty;
                                ConsQty = LineTotal - (AliasInvQty < 0 ? 0 : AliasInvQty);

                                if (ConsQty > AliasConsQty)
                                {
                                    ConsSurplus = AliasConsQty - ConsQty;
                                    ConsQty = AliasConsQty;
                                    InvQty += ConsSurplus * -1;
                                }
                            }

                            // A consigned component takes InvQty from normal stock and ConsQty
                            // from consignment, and gets a supplier consignment record. Its price
                            // is the component UnitPrice and its cost is LineCost × LineTotal. It
                            // gets no sales history updates.
                            if (AssItemIsConsign)
                            {
                                if (InvQty > 0)
                                {
                                    //Also update Normal Inventory
                                    MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyOH(Assitem.PartNumber, InvQty, Assitem.WareHouse, "-", "Invoice");
                                }


                                MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyOHCons(Assitem.PartNumber, ConsQty, Assitem.WareHouse, "-", "Invoice");

                                MelvinixDataLib.InventoryDL.UpdateInventoryQtyFromWarehouseCons(Assitem.PartNumber, "Invoice");

                                string CurrentSupplier = string.Empty;

                                CurrentSupplier = MelvinixDataLib.Consignment.GetItemSupplierNumber(Assitem.PartNumber);

                                MelvinixDataLib.Consignment.InsertConsignments(IVH.InvoiceNumber, Consignment.DocType.Invoice, Assitem.PartNumber, ConsQty, AssItemVatRate.UnitPrice, LineTotal * AssItemVatRate.UnitPrice, "NONE", CurrentSupplier, Assitem.WareHouse, LineCost * LineTotal, "", false, "NA", "NA", "NA");
                            }
                            else
                            {
                                // A component from normal stock has the full LineTotal taken out.
                                // Its sales quantity, revenue, period net sales and last selling
                                // date are then updated the same way as a main line.
                                MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtyOH(Assitem.PartNumber, LineTotal, Assitem.WareHouse, "-", "Invoice");

                                MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseQtySell(Assitem.PartNumber, LineTotal, Assitem.WareHouse, "+");
                                MelvinixDataLib.InventoryDL.UpdateInventoryWarehouseAmountSell(Assitem.PartNumber, LineRevenue, Assitem.WareHouse);




                                MelvinixDataLib.InventoryDL.UpdateInventoryWHValuesPeriod(Assitem.PartNumber, LineRevenue, InventoryDL.CodeTypeFieldName.Net_Sales, "+", ThisPeriod, Assitem.WareHouse);
                                MelvinixDataLib.InventoryDL.UpdateInventoryLastSellingDate(Assitem.PartNumber, DateTime.Now);
                            }
                            #endregion
                            // Every component, consigned or not, gets a "ASS ADJ" inventory
                            // transaction for LineTotal. Its overall on-hand total is then
                            // recalculated from its warehouses.
                            MelvinixDataLib.InventoryDL.InsertInventoryTransaction(Assitem.WareHouse, Assitem.PartNumber, Convert.ToDouble(LineTotal), "ASS ADJ", "Invoice Ass Item");

                            MelvinixDataLib.InventoryDL.UpdateInventoryQtyFromWarehouse(Assitem.PartNumber, "Invoice");



                        }



                    }
                    #endregion
                }

                // Serials are pushed from the grid and copied the same way as the lines. SerLine
                // refers to the same bound object as SerItem.
                bsInvoiceSerials.EndEdit();

                List<InvoiceSerial> InvSerList = bsInvoiceSerials.List.OfType<InvoiceSerial>().ToList();



                foreach (InvoiceSerial SerItem in InvSerList)
                {
                    SerLine = new InvoiceSerial();

                    SerLine = SerItem;



                    // A serial is treated as a firearm when its item's group matches the firearms
                    // inventory group by exact, case-sensitive comparison. Firearm serials are
                    // updated by FARegID, both in inventory and in the firearm register and
                    // returns records. Other serials are updated by part number and serial number.
                    if (String.Compare(MelvinixDataLib.FirearmsDL.GetFirearmsInventoryGroup(), MelvinixDataLib.InventoryDL.GetInventoryItemGroup(SerLine.PartNumber), StringComparison.Ordinal) == 0)
                    {
                        //Update Inv              
                        MelvinixDataLib.InventoryDL.UpdateInvSerialNumObjectTypeFA(SerLine.InvoiceNumber, MelvinixDataLib.InventoryDL.ObjectType.Invoice, SerLine.FARegID);
                        //Update Customer
                        MelvinixDataLib.FirearmsDL.UpdateInvNoAndDateFALL(SerLine.InvoiceNumber, DateTime.Now, SerLine.FARegID);
                        //Update Firearm Returns
                        MelvinixDataLib.FirearmsDL.UpdateInvNoAndDateFARetFA(SerLine.InvoiceNumber, DateTime.Now, SerLine.FARegID);

                        // isFirearm is a form field, read after the transaction to decide whether
                        // the firearm notification mail is sent.
                        isFirearm = true;
                    }
                    else
                    {
                        MelvinixDataLib.InventoryDL.UpdateInvSerialNumObjectType(SerLine.InvoiceNumber, MelvinixDataLib.InventoryDL.ObjectType.Invoice, SerLine.PartNumber, SerLine.SerialNumber);
                    }
                    // Every serial, firearm or not, gets a sale transaction recorded under the
                    // current user name.
                    MelvinixDataLib.InvoiceDL.SerialTransactionInsert(SerLine.Warehouse, SerLine.SerialNumber, InvoiceDL.TransType.Sale, SerLine.PartNumber, melvinix.PubClass.PUserName, SerLine.InvoiceNumber);





                    // The serial is inserted only when no stored row with this ID has a non-null
                    // SerialNumber. Each serial is then submitted on its own.
                    bool ByRecord = db.InvoiceSerials.Where(x => x.ID == SerLine.ID).Select(IS => IS.SerialNumber).FirstOrDefault() == null ? false : true;

                    if (!ByRecord)
                    {
                        db.InvoiceSerials.InsertOnSubmit(SerLine);
                    }

                    db.SubmitChanges();

                }



                // The header's inclusive total is added to the customer balance, to sales and to
                // ageing period "01". These run once per close, after all lines.
                MelvinixDataLib.FinancialDL.UpdateCustBalance(IVH.CustomerNumber, Convert.ToDouble(IVH.Inclusive), "+");

                MelvinixDataLib.FinancialDL.UpdateCustSales(IVH.CustomerNumber, Convert.ToDouble(IVH.Inclusive));

                MelvinixDataLib.FinancialDL.UpdateCustAgeingPeriod(IVH.CustomerNumber, Convert.ToDouble(IVH.Inclusive), "+", "01");

                // Only a quote invoice marks its source quote as invoiced with this invoice
                // number.
                if (IType == InvoiceType.QuoteInvoice)
                    MelvinixDataLib.InvoiceDL.UpdateQuoteInvoiced(QuoteNumber, IVH.InvoiceNumber, 1);
                });


                // These flags are set only after all lines and serials are saved. A failure above
                // leaves them unset.
                TransClosed = true;

                IsSaved = true;

                // Everything from here runs outside the transaction, and only once Run has
                // returned without throwing.
                CreditBalanceUpdate();

                pnlScanLine.Visible = false;

                // Controls are removed from the last index down, so each removal leaves the lower
                // indices unchanged.
                for (int x = pnlScanLine.Controls.Count - 1; x >= 0; x--)
                {
                    pnlScanLine.Controls.RemoveAt(x);
                }

                Signature(InvoiceNumber);

                ProcessLoyalty();

                // When any selling price differs from standard, one audit entry is logged against
                // the invoice number.
                if (HasSellingPriceChanged())
                {
                    Loging.Log(
                         DateTime.Now,
                         melvinix.PubClass.PUserName,
                         AuditTrail.FunctionType.Finance,
                         AuditTrail.ActionType.SellingPriceChangedFromStadard,
                         "",
                         AuditTrail.ObjectType.FinanceTransaction,
                         txtInvoiceNumber.Text.Trim(),
                         "",
                         "",
                         "Invoice",
                         null);
                }

                // sCustomerNumber is stored in a form field and the close button disabled before
                // the background worker starts. The mail is sent only when a firearm serial was
                // posted and both modules are enabled.
                if (isFirearm == true && melvinix.PubClass.MyBonusM == true && melvinix.PubClass.FirearmControlM == true)
                {
                    sCustomerNumber = IVH.CustomerNumber;
                    btnClose.Enabled = false;
                    bgwSendFATriggerMail.RunWorkerAsync();
                }


                // Non-cash invoices with the ammunition check enabled offer license capture. The
                // license form opens without blocking, with the customer number and ID already
                // filled in.
                if (melvinix.PubClass.FirearmControlM == true && IVH.PaymentType != "Cash" && clsFAAmmoMatch.IsAmmoCheckEnabled() == true)
                {
                    DialogResult DR = XtraMessageBox.Show("Do you want to capture additional Firearm Licenses?", "Firearm License Capture", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                    if (DR == DialogResult.Yes)
                    {
                        var CustFALic = new MelvinixFAC.frmCustFALicence();

                        CustFALic.CustomerNumber = IVH.CustomerNumber;
                        CustFALic.IDNumber = ThisCust.IdCoNo;

                        CustFALic.Show();
                    }
                }

                // Invoices for the cash account customer are never emailed.
                if (Customers.GetCashAccountCust() != IVH.CustomerNumber && melvinix.PubClass.MyBonusM == true && FinancialDLLinq.IsAccInvoiceMialEnabled() == true)
                {
                    CustomerInvoice.EmailClosedInvoice(IVH.CustomerNumber, IVH.InvoiceNumber, true);
                }

                // The customer's Salesman is set to the current user name by direct SQL after the
                // close, so every closed invoice reassigns it.
                this.db.ExecuteCommand("UPDATE Customer set Salesman = {0} where CustomerNumber = {1}", melvinix.PubClass.PUserName, IVH.CustomerNumber);


                if (melvinix.PubClass.BenAI && FinancialDLLinq.GetMoolahMemberfeeEnable() == true && melvinix.PubClass.MyBonusM && Customers.CustomerHasLoyaltyCard(IVH.CustomerNumber))
                {
                    // The button handler is called directly with null sender and arguments, only
                    // for customers holding a loyalty card when all three settings are on.
                    btnTestAPIWA_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the close is shown here and goes no further, so callers
                // cannot tell from this method whether the close succeeded.
                XtraMessageBox.Show(ex.Message.ToString(), "Error Closing Invoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the invoice as open. Lines and serials are stored with no stock, consignment,
        /// sales or customer balance updates. Serials are marked as on order instead of invoiced,
        /// and TransClosed is left false. Each item is submitted separately, and nothing here
        /// groups the submits into one transaction.
        /// </summary>
        private void SaveInvoiceOnly()
        {
            try
            {

                bsInvoiceLine.EndEdit();

                List<InvoiceLine> LinesList = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();

                foreach (InvoiceLine LineItem in LinesList)
                {

                    INVLine = new InvoiceLine();

                    INVLine = LineItem;

                    // The same 48-character cut as in CloseInvoice is applied before saving.
                    if (INVLine.Description.Length > 49)
                    {
                        INVLine.Description = INVLine.Description.Substring(0, 48);
                    }


                    // The line is inserted only when no stored row with its ILineID has a non-null
                    // PartNumber.
                    bool ByRecord = db.InvoiceLines.Where(x => x.ILineID == INVLine.ILineID).Select(IL => IL.PartNumber).FirstOrDefault() == null ? false : true;

                    #region Saving Line
                    if (!ByRecord)
                    {
                        db.InvoiceLines.InsertOnSubmit(INVLine);
                    }

                    db.SubmitChanges();
                    #endregion


                }

                bsInvoiceSerials.EndEdit();

                List<InvoiceSerial> InvSerList = bsInvoiceSerials.List.OfType<InvoiceSerial>().ToList();

                foreach (InvoiceSerial SerItem in InvSerList)
                {
                    SerLine = new InvoiceSerial();

                    SerLine = SerItem;

                    // The firearm check matches CloseInvoice, but only the serial's inventory
                    // object type is set to OnOrder. The firearm register and returns records are
                    // left unchanged.
                    if (String.Compare(MelvinixDataLib.FirearmsDL.GetFirearmsInventoryGroup(), MelvinixDataLib.InventoryDL.GetInventoryItemGroup(SerLine.PartNumber), StringComparison.Ordinal) == 0)
                    {
                        //Update Inv              
                        MelvinixDataLib.InventoryDL.UpdateInvSerialNumObjectTypeFA(SerLine.InvoiceNumber, MelvinixDataLib.InventoryDL.ObjectType.OnOrder, SerLine.FARegID);

                        isFirearm = true;
                    }
                    else
                    {
                        MelvinixDataLib.InventoryDL.UpdateInvSerialNumObjectType(SerLine.InvoiceNumber, MelvinixDataLib.InventoryDL.ObjectType.OnOrder, SerLine.PartNumber, SerLine.SerialNumber);
                    }


                    bool ByRecord = db.InvoiceSerials.Where(x => x.ID == SerItem.ID).Select(IL => IL.SerialNumber).FirstOrDefault() == null ? false : true;

                    if (!ByRecord)
                    {
                        db.InvoiceSerials.InsertOnSubmit(SerLine);
                    }

                    db.SubmitChanges();

                }

                // These flags are set only when every line and serial was saved. An exception
                // skips them and only shows a message.
                IsSaved = true;

                TransClosed = false;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message.ToString(), "Error Saving Invoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void PrintInvoicePaymentRequest()
        {
            // Printing is delegated entirely with the header's invoice number, so IVH must be
            // loaded first.
            CustomerInvoice.PrintInvoicePaymentRequest(IVH.InvoiceNumber);
        }

        #endregion
    }
}
