/*
 * Closes, saves and extends an invoice held in the form's state (IVH, db, bsInvoiceLine,
 * bsInvoiceSerials). PostClosedInvoice marks the header closed with its totals. It then walks each
 * prepared line to split its quantity between own and consignment stock, set its cost, store it,
 * and write stock, consignment, ammunition, back order and assembly records. After that it
 * dispatches serials and updates the job card, ageing, quote and customer. Most writes use the
 * connection passed in, but entity inserts are only queued on db and take effect at a later
 * SubmitChanges. SaveInvoiceOnly stores lines and serials while leaving the invoice open, and the
 * scan handler turns each finished scan into new lines with warnings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using melvinix;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using DevExpress.XtraPrinting;
using static MelvinixDataLib.InventoryDLLINQ;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using MiraLin.UserControls;
using MelvinixAccount;
using MelvinixFinance;

namespace MiraLin
{
    public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm, IInvoiceForm
    {
        /// <summary>
        /// Lines carries each invoice line together with facts gathered beforehand (NonStock, cost
        /// options, supplier, ammo customer, assembly parts). SerLines and SerIsFirearm are
        /// parallel lists that must have the same length and order, because SerIsFirearm[a]
        /// describes SerLines[a].
        /// </summary>
        private void PostClosedInvoice(SqlConnection conn, List<CloseLineInfo> Lines, List<InvoiceSerial> SerLines, List<bool> SerIsFirearm)
        {
            // Writes the totals and the closed flag straight through db.ExecuteCommand. The {n}
            // placeholders become SQL parameters, so the values are not spliced into the text.
            db.ExecuteCommand("UPDATE InvoiceHeader SET TransactionClosed = 1, ClosedDate = GETDATE()" +
                ", SubTotal = {0}, DiscountPerc = {1}, Discount = {2}, Exclusive = {3}, VAT = {4}, Inclusive = {5}, Rounding = {6} WHERE InvoiceNumber = {7}",
                IVH.SubTotal, IVH.DiscountPerc, IVH.Discount, IVH.Exclusive, IVH.VAT, IVH.Inclusive, IVH.Rounding, IVH.InvoiceNumber);

            foreach (CloseLineInfo linfo in Lines)
            {
                InvoiceLine INVLine = linfo.Line;

                // A description of 50 or more characters is cut to its first 48. A description of
                // exactly 49 characters is kept as it is.
                if (INVLine.Description.Length > 49)
                {
                    INVLine.Description = INVLine.Description.Substring(0, 48);
                }

                double pQtyOnHand = 0, pConsOnHand = 0;

                // Non-stock lines get no warehouse rows, so their on-hand reads below run against
                // rows that may not exist.
                if (!linfo.NonStock)
                {
                    InventoryDL.EnsureInventoryWarehouse(INVLine.PartNumber, INVLine.Warehouse, conn);

                    if (INVLine.IsAlias)
                    {
                        InventoryAliasDL.EnsureAliasWarehouse(INVLine.AliasItemcode, INVLine.Warehouse, conn);
                    }
                }

                // Alias lines read the alias's own warehouse figures; other lines read the base
                // item's figures. Both the own stock and the consignment stock are needed for the
                // split below.
                if (INVLine.IsAlias)
                {
                    pQtyOnHand = Inventories.GetAliasInventoryWHOnHand(INVLine.AliasItemcode, INVLine.Warehouse, conn);
                    pConsOnHand = Inventories.GetAliasInventoryWHConsOnHand(INVLine.AliasItemcode, INVLine.Warehouse, conn);
                }
                else
                {
                    pQtyOnHand = InventoryDL.GetInventoryWHOHQty(INVLine.PartNumber, INVLine.Warehouse, conn);
                    pConsOnHand = InventoryDL.GetInventoryWHOHQtyCons(INVLine.PartNumber, INVLine.Warehouse, conn);
                }

                double LINVQty = 0;
                double LConsQty = 0;
                double LNormF = 0;
                // A negative quantity is a return. It always goes back to own stock, so it can
                // never be treated as consignment.
                if (INVLine.Quantity < 0)
                    INVLine.IsConsignment = false;

                if (!INVLine.IsConsignment)
                {
                    if (INVLine.Quantity > 0)
                    {
                        // When own stock cannot cover the line and consignment stock exists, the
                        // line is switched to consignment and split. Example: qty 10, on hand 3,
                        // consignment 4 gives LINVQty 3 and LConsQty 7. Since 7 exceeds 4, LNormF
                        // is 4-7=-3, LConsQty becomes 4 and LINVQty becomes 3+3=6, so own stock
                        // ends at -3.
                        if (pQtyOnHand < INVLine.Quantity && pConsOnHand > 0)
                        {
                            INVLine.IsConsignment = true;

                            if (pQtyOnHand < 0) { LINVQty = 0; } else { LINVQty = pQtyOnHand; }
                            LConsQty = INVLine.Quantity.Value - ((pQtyOnHand < 0) ? 0 : pQtyOnHand);
                            if (LConsQty > pConsOnHand)
                            {
                                LNormF = pConsOnHand - LConsQty;
                                LConsQty = pConsOnHand;
                                LINVQty = LINVQty + (LNormF * -1);
                            }

                            INVLine.InvQty = LINVQty;
                            INVLine.ConsQty = LConsQty;
                        }
                    }
                }
                else
                {
                    LConsQty = INVLine.Quantity.Value;
                    double LCons = (pConsOnHand < 0) ? 0 : pConsOnHand;
                    double LOH = (pQtyOnHand < 0) ? 0 : pQtyOnHand;

                    if (LConsQty > LCons && LOH > 0)
                    {
                        LINVQty = Math.Min(LConsQty - LCons, LOH);
                        LConsQty = LConsQty - LINVQty;
                        INVLine.InvQty = LINVQty;
                    }

                    INVLine.ConsQty = LConsQty;
                }

                // A weighted cost replaces the line's cost before the variable-cost step, which
                // can overwrite it again.
                if (linfo.UseWeightedCost) 
                {
                    INVLine.LastReceivedCost = linfo.WeightedCost;
                    INVLine.CostPrice = INVLine.LastReceivedCost;
                }

                if (linfo.HasVarCostTable)
                {
                    if (INVLine.Quantity != 0)
                    {
                        // Total[0] is spread over the quantity minus Total[1]. When Total[1] is
                        // non-zero, the second formula replaces the first: the Total[1] units are
                        // priced at the line's existing LastReceivedCost. Example: qty 5, Total
                        // [40,1], existing cost 12 gives (12*1+40)/5=10.4.
                        double[] Total = Inventories.GetInvVarCostCost(INVLine.PartNumber, (decimal)INVLine.Quantity.Value, conn);
                        double LastRecCost = Math.Round(Total[0] / (INVLine.Quantity.Value - Total[1]), 2);

                        // Trap re-invoicing quote scenario
                        if (Total[1] != 0)
                            LastRecCost = Math.Round(((INVLine.LastReceivedCost.Value * Total[1]) + Total[0]) / INVLine.Quantity.Value, 2);

                        INVLine.LastReceivedCost = LastRecCost;
                        INVLine.CostPrice = LastRecCost;
                    }
                }

                // An ILineID of 0 marks a line that was never stored, so it is queued for insert.
                if (INVLine.ILineID == 0)
                {
                    db.InvoiceLines.InsertOnSubmit(INVLine);
                }
                else if (db.InvoiceLines.GetOriginalEntityState(INVLine) == null)
                {
                    using (var cmd = new SqlCommand("UPDATE InvoiceLine SET Description = @Description, IsConsignment = @IsConsignment, InvQty = @InvQty, ConsQty = @ConsQty, LastReceivedCost = @LastReceivedCost, CostPrice = @CostPrice WHERE ILineID = @ILineID", conn, MelvinixDataLib.SharedTransaction.TransactionOf(conn)))
                    {
                        cmd.Parameters.AddWithValue("@Description", (object)INVLine.Description ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@IsConsignment", INVLine.IsConsignment);
                        cmd.Parameters.AddWithValue("@InvQty", (object)INVLine.InvQty ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@ConsQty", (object)INVLine.ConsQty ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@LastReceivedCost", (object)INVLine.LastReceivedCost ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@CostPrice", (object)INVLine.CostPrice ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@ILineID", INVLine.ILineID);
                        cmd.ExecuteNonQuery();
                    }
                }

                #region Inventory update
                // Stock moves for consignment lines come from the split quantities. Other lines
                // move the full signed quantity. In both cases the item totals are rolled up from
                // the warehouse figures afterwards.
                if (!linfo.NonStock)
                {
                    if (INVLine.IsConsignment)
                    {
                        // LINVQty is zero unless part of the line came from own stock. LConsQty
                        // holds the consignment portion, or the whole quantity when the line was
                        // already consignment and needed no split.
                        if (LINVQty > 0)
                        {
                            InventoryDL.UpdateInventoryWarehouseQtyOH(INVLine.PartNumber, LINVQty, INVLine.Warehouse, "-", "Invoice", conn);
                        }
                        InventoryDL.UpdateInventoryWarehouseQtyOHCons(INVLine.PartNumber, LConsQty, INVLine.Warehouse, "-", "Invoice", conn);
                        InventoryDL.UpdateInventoryQtyFromWarehouseCons(INVLine.PartNumber, "Invoice", conn);

                        if (INVLine.IsAlias)
                        {
                            if (LINVQty > 0)
                            {
                                Inventories.UpdateAliasOHOut(INVLine.AliasItemcode, LINVQty, INVLine.Warehouse, conn);
                            }

                            Inventories.UpdateAliasConsOHOUT(INVLine.AliasItemcode, LConsQty, INVLine.Warehouse, conn);
                        }
                    }
                    else
                    {
                        if (INVLine.Quantity < 0)
                        {
                            // A return is booked as a "+" movement of the positive quantity. The
                            // alias call below is given the signed quantity instead.
                            double reQty = ((double)INVLine.Quantity.Value) * -1;
                            InventoryDL.UpdateInventoryWarehouseQtyOH(INVLine.PartNumber, reQty, INVLine.Warehouse, "+", "Invoice", conn);

                            if (INVLine.IsAlias)
                            {
                                Inventories.UpdateAliasOHOut(INVLine.AliasItemcode, (double)INVLine.Quantity.Value, INVLine.Warehouse, conn);
                            }
                        }
                        else
                        {
                            InventoryDL.UpdateInventoryWarehouseQtyOH(INVLine.PartNumber, (double)INVLine.Quantity.Value, INVLine.Warehouse, "-", "Invoice", conn);

                            if (INVLine.IsAlias)
                            {
                                Inventories.UpdateAliasOHOut(INVLine.AliasItemcode, (double)INVLine.Quantity.Value, INVLine.Warehouse, conn);
                            }
                        }
                    }

                    InventoryDL.UpdateInventoryQtyFromWarehouse(INVLine.PartNumber, "Invoice", conn);
                }
                #endregion
                // A line that drew on supplier consignment stock, on an invoice that is not a
                // customer consignment, records the consignment part with a pro-rated value.
                // Example: total 700, qty 10, LConsQty 4 gives 280. A zero quantity takes the
                // whole total so that nothing is divided by zero.
                if (INVLine.IsConsignment && !IVH.IsConsignment)
                {
                    double LConsVal;
                    if (INVLine.Quantity == 0)
                        LConsVal = INVLine.Discounted_Total.Value;
                    else
                        LConsVal = (INVLine.Discounted_Total.Value * LConsQty) / INVLine.Quantity.Value;

                    Consignment.InsertConsignments(IVH.InvoiceNumber, Consignment.DocType.DocInvoice, INVLine.PartNumber, LConsQty, INVLine.UnitPrice.Value, (LConsVal), "NONE", linfo.SupplierNumber, INVLine.Warehouse, INVLine.LastReceivedCost.Value * LConsQty, "", false, "NA", "NA", INVLine.AliasItemcode, conn);
                }

                #region Cust Consignment flags
                // On a customer consignment invoice every line is recorded in full, with cost
                // equal to quantity times the line's last received cost.
                if (IVH.IsConsignment)
                {
                    CustConsignments.InsertCustConsignments(
                        IVH.InvoiceNumber,
                        CustConsignments.DocType.QDocInvoice,
                        INVLine.PartNumber,
                        INVLine.Quantity.Value,
                        INVLine.UnitPrice.Value,
                        INVLine.Discounted_Total.Value,
                        "NONE",
                        IVH.CustomerNumber,
                        INVLine.Warehouse,
                        INVLine.Quantity.Value * INVLine.LastReceivedCost.Value,
                        "",
                        INVLine.AliasItemcode, 
                        conn);
                }
                #endregion

                // Only sales update the last selling date; returns and zero lines leave it
                // unchanged.
                if (INVLine.Quantity > 0)
                {
                    InventoryDL.UpdateInventoryLastSellingDate(INVLine.PartNumber, System.DateTime.Now, conn);
                }

                #region Ammo
                // Update outgoing ammo items
                if (linfo.IsGTBAmmo)
                {
                    // The register date is parsed from the invoice date text box, and
                    // Convert.ToDateTime throws if that text is not a valid date. The customer
                    // details and licence come from the line info prepared earlier.
                    DateTime DT = Convert.ToDateTime(txtInvoiceDate.Text);

                    MelvinixFAC.AmmoClass.InsertNewAmmoReg(
                        MelvinixFAC.AmmoClass.TransType.TTOutgoing,
                        DT,
                        CustNo,
                        linfo.AmmoCustomer.CustomerName + " " + linfo.AmmoCustomer.Initial,
                        linfo.AmmoLicenceNumber,
                        linfo.AmmoCustomer.Address1 + ", " + linfo.AmmoCustomer.Address2 + " ," + linfo.AmmoCustomer.Address3 + ", " + linfo.AmmoCustomer.Address4 + ", " + linfo.AmmoCustomer.AddressCode,
                        DateTime.Today,
                        linfo.AmmoCustomer.LegalDocNumber,
                        linfo.AmmoItem.InventoryCategory,
                        linfo.AmmoItem.InventoryGroupAlt2,
                        (double)INVLine.Quantity.Value,
                        INVLine.PartNumber,
                        InvoiceNumber,
                        INVLine.IsConsignment,
                        "",
                        INVLine.Warehouse,
                        conn
                    );
                }
                #endregion

                #region Backorders
                // For back order invoices, the invoiced quantity is booked against the order's
                // back order line, matched by alias or by part number.
                if (IType == InvoiceType.BackOrderInvoice)
                {
                    if (INVLine.IsAlias)
                    {
                        BOrders.UpdateInventoryBackOrderLineInvoicedAlias(INVLine.AliasItemcode, IVH.OrderNumber, InvoiceNumber, (double)INVLine.Quantity.Value, conn);
                    }
                    else
                    {
                        BOrders.UpdateInventoryBackOrderLineInvoiced(INVLine.PartNumber, IVH.OrderNumber, InvoiceNumber, (double)INVLine.Quantity.Value, conn);
                    }
                }
                #endregion

                #region Assembly
                // AssemblyItems, AssemblyPrices and AssemblySuppliers are parallel lists indexed
                // by a. Each component needs its quantity per assembly times the line quantity.
                // Example: S.Qty 2 and line qty 3 gives ReqQty 6.
                for (int a = 0; a < linfo.AssemblyItems.Count; a++)
                {
                    InventoryAssembly S = linfo.AssemblyItems[a];
                    ItemPriceAndCost P = linfo.AssemblyPrices[a];

                    bool useCons = false;

                    // pQtyOnHand and pConsOnHand are reused here for the component. The next
                    // invoice line reads them again, so it does not see these values.
                    InventoryDL.EnsureInventoryWarehouse(S.PartNumber, S.WareHouse, conn);

                    pQtyOnHand = InventoryDL.GetInventoryWHOHQty(S.PartNumber, S.WareHouse, conn);
                    pConsOnHand = InventoryDL.GetInventoryWHOHQtyCons(S.PartNumber, S.WareHouse, conn);

                    double LInvQty = 0, LCons = Convert.ToDouble(INVLine.Quantity.Value);
                    double ReqQty = Convert.ToDouble(S.Qty * LCons);
                    double AssCost = Convert.ToDouble(S.Cost);

                    double LReqQty = ReqQty;
                    double AssConsQty = 0;

                    if (ReqQty > 0)
                    {
                        // This uses the same split as an invoice line. Example: ReqQty 6, on hand
                        // 2, consignment 3 gives LInvQty 2 and AssConsQty 4. Since 4 exceeds 3,
                        // LInvQty becomes 2+4-3=3 and AssConsQty becomes 3.
                        if (pQtyOnHand < ReqQty && pConsOnHand > 0)
                        {
                            useCons = true;

                            LInvQty = (pQtyOnHand < 0) ? 0 : pQtyOnHand;
                            AssConsQty = ReqQty - LInvQty;
                            if (AssConsQty > pConsOnHand)
                            {
                                LInvQty = LInvQty + AssConsQty - pConsOnHand;
                                AssConsQty = pConsOnHand;
                            }
                        }
                    }

                    if (useCons)
                    {
                        if (LInvQty > 0)
                            InventoryDL.UpdateInventoryWarehouseQtyOH(S.PartNumber, LInvQty, S.WareHouse, "-", "Invoice", conn);

                        InventoryDL.UpdateInventoryWarehouseQtyOHCons(S.PartNumber, AssConsQty, S.WareHouse, "-", "Invoice", conn);
                        InventoryDL.UpdateInventoryQtyFromWarehouseCons(S.PartNumber, "Invoice", conn);

                        // The component consignment record is valued at the component's unit price
                        // times the consignment quantity, and uses "NA" in place of an alias code.
                        Consignment.InsertConsignments(IVH.InvoiceNumber, Consignment.DocType.DocInvoice, S.PartNumber, AssConsQty, P.UnitPrice, AssConsQty * P.UnitPrice, "NONE", linfo.AssemblySuppliers[a], S.WareHouse, AssCost * AssConsQty, "", false, "NA", "NA", "NA", conn);
                    }
                    else if (ReqQty < 0)
                    {
                        InventoryDL.UpdateInventoryWarehouseQtyOH(S.PartNumber, ReqQty * -1, S.WareHouse, "+", "Invoice", conn);
                    }
                    else
                    {
                        InventoryDL.UpdateInventoryWarehouseQtyOH(S.PartNumber, ReqQty, S.WareHouse, "-", "Invoice", conn);
                    }

                    InventoryDL.UpdateInventoryLastSellingDate(S.PartNumber, System.DateTime.Now, conn);
                    // The transaction log keeps the signed ReqQty, so returns appear as negative
                    // adjustments.
                    InventoryDL.InsertInventoryTransaction(S.WareHouse, S.PartNumber, ReqQty, "ASS ADJ", "Invoice Ass Item", conn, IVH.InvoiceNumber);
                    InventoryDL.UpdateInventoryQtyFromWarehouse(S.PartNumber, "Invoice", conn);
                }
                #endregion
            }

            #region Job Card
            // The job card is linked to this invoice only when at least one line was posted.
            if (IType == InvoiceType.JobCardInvoice && Lines.Count > 0)
            {
                JobCardLinksDL.UpdateJobcardQuoteInvoiceNumbers(JobNumber, InvoiceNumber, conn);
            }
            #endregion

            #region Update Serials
            for (int a = 0; a < SerLines.Count(); a++)
            {
                InvoiceSerial SerLine = SerLines[a];

                // Firearms that have a register ID are updated through that ID, including the
                // invoice number and date in the firearm registers. Firearms without one are
                // matched by part and serial number. All other serials are marked dispatched.
                if (SerIsFirearm[a] && SerLine.FARegID > 0)
                {
                    InventoryDL.UpdateInvSerialNumObjectTypeFA(SerLine.InvoiceNumber, InventoryDL.ObjectType.Ret, SerLine.FARegID, conn);

                    //Retail
                    FirearmsDL.UpdateInvNoAndDateFALL(SerLine.InvoiceNumber, Convert.ToDateTime(DateTime.Now), SerLine.FARegID, conn);
                    FirearmsDL.UpdateInvNoAndDateFARetFA(SerLine.InvoiceNumber, Convert.ToDateTime(DateTime.Now), SerLine.FARegID, conn);
                }
                else if (SerIsFirearm[a])
                {
                    InventoryDL.UpdateInvSerialNumObjectType(SerLine.InvoiceNumber, InventoryDL.ObjectType.Ret, SerLine.PartNumber, SerLine.SerialNumber, conn);
                }
                else
                {
                    InventoryDL.UpdateNonFirearmSerialDispatch(SerLine.InvoiceNumber, InventoryDL.ObjectType.Nonf, true, SerLine.PartNumber, SerLine.SerialNumber, conn);
                }
                // Every serial gets a dispatch transaction under the current user, whatever its
                // kind.
                InvoiceDL.SerialTransactionInsert(SerLine.Warehouse, SerLine.SerialNumber, InvoiceDL.TransType.trDisp, SerLine.PartNumber, PubClass.PUserName, SerLine.InvoiceNumber, conn);
                // A serial is queued for insert only when no stored row with its ID returns a
                // serial number.
                if ((from IS in db.InvoiceSerials where IS.ID == SerLine.ID select IS.SerialNumber).FirstOrDefault() == null)
                {
                    db.InvoiceSerials.InsertOnSubmit(SerLine);
                }
            }
            #endregion

            // The invoice's inclusive total is added to the customer's ageing in the period passed
            // as "01".
            FinancialDL.UpdateCustAgeingPeriod(IVH.CustomerNumber, Convert.ToDouble(IVH.Inclusive), "+", "01", conn);

            if (IType == InvoiceType.QuoteInvoice)
            {
                InvoiceDL.UpdateQuoteInvoiced(QuoteNumber, IVH.InvoiceNumber, 1, conn);
            }

            // The customer's Salesman is set to whoever closed this invoice.
            db.ExecuteCommand("UPDATE Customer SET Salesman = {0} WHERE CustomerNumber = {1}", PubClass.PUserName, IVH.CustomerNumber);
        }

        /// <summary>
        /// Stores the open invoice without closing it or moving stock. Serials are only flagged as
        /// held, and the invoice stays editable.
        /// </summary>
        private void SaveInvoiceOnly()
        {
            try
            {
                // EndEdit commits any cell still being edited in the grid, so that its value is
                // included in the saved line.
                bsInvoiceLine.EndEdit();
                List<InvoiceLine> XILines = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();
                foreach (InvoiceLine XILine in XILines)
                {
                    INVLine = new InvoiceLine();
                    INVLine = XILine;
                    // Applies the same 48-character cut as closing, so saved and closed lines stay
                    // alike.
                    if (INVLine.Description.Length > 49)
                    {
                        INVLine.Description = INVLine.Description.Substring(0, 48);
                    }
                    // A line is inserted when no stored row has its ILineID; otherwise the
                    // context's tracking supplies the update. Each line is submitted on its own,
                    // so lines saved before an error stay saved.
                    if ((from IL in db.InvoiceLines where IL.ILineID == INVLine.ILineID select IL.PartNumber).FirstOrDefault() == null)
                    {
                        db.InvoiceLines.InsertOnSubmit(INVLine);
                    }
                    db.SubmitChanges();
                }

                bsInvoiceSerials.EndEdit();
                foreach (InvoiceSerial Line in bsInvoiceSerials.List.OfType<InvoiceSerial>().ToList())
                {
                    SerLine = new InvoiceSerial();
                    SerLine = Line;
                    // A serial counts as a firearm when its item group exactly matches the
                    // firearms group (ordinal comparison). isFirearm is only ever set to true
                    // here, never cleared.
                    bool Firearm = string.Compare(MelvinixDataLib.FirearmsDL.GetFirearmsInventoryGroup(), MelvinixDataLib.InventoryDL.GetInventoryItemGroup(SerLine.PartNumber), System.StringComparison.Ordinal) == 0;
                    if (Firearm)
                    {
                        isFirearm = true;
                    }
                    // Serials on an open invoice get the InArmGuard object type, unlike the Ret
                    // type set on closing. These calls take no connection argument.
                    if (Firearm && SerLine.FARegID > 0)
                    {
                        InventoryDL.UpdateInvSerialNumObjectTypeFA(SerLine.InvoiceNumber, InventoryDL.ObjectType.InArmGuard, SerLine.FARegID);
                    }
                    else
                    {
                        InventoryDL.UpdateInvSerialNumObjectType(SerLine.InvoiceNumber, InventoryDL.ObjectType.InArmGuard, SerLine.PartNumber, SerLine.SerialNumber);
                    }
                    if ((from IS in db.InvoiceSerials where IS.ID == Line.ID select IS.SerialNumber).FirstOrDefault() == null)
                    {
                        db.InvoiceSerials.InsertOnSubmit(SerLine);
                    }
                    db.SubmitChanges();
                }
                // These flags are set only when every line and serial was submitted. After an
                // error the message box is shown and they keep their earlier values.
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
            // Prints the payment request using only the current invoice number.
            MelvinixPrinting.Classes.CustomerInvoice.PrintInvoicePaymentRequest(IVH.InvoiceNumber);
        }

        #region Layout
        private void txtScanLine_EnabledChanged(object sender, EventArgs e)
        {
            // The scan control's text box being disabled is the cue that a scanned line is ready.
            // Re-enabling it at the end runs this handler again, but this guard makes that second
            // call do nothing.
            if (!ISL.txtScanLine.Enabled)
            {
                // The invoice's VAT, wholesale and warehouse settings are passed to the scan
                // control on each finished scan.
                ISL.CustVatable = IVH.NoVat;
                ISL.IsWholesale = IVH.IsWholesale;

                ISL.ThisWarehouse = UserDefaultWH;

                ISCLine = new InventoryDLLINQ.ItemScannedLine();
                ISCLine = ISL.ISCLine;
                // The count before adding lets Skip(oldCount) pass only the newly added lines to
                // the cost check, so earlier lines are not warned about again.
                int oldCount = bsInvoiceLine.Count;
                AddNewLine(ISCLine);
                // The line entities raise no change events: the grid and totals are told here.
                bsInvoiceLine.ResetCurrentItem();
                WarnIfBelowCost(bsInvoiceLine.List.OfType<InvoiceLine>().Skip(oldCount).ToList());
                WarnIfSizeShort();

                // Focus returns to the scan box so the next item can be scanned straight away.
                ISL.txtScanLine.Enabled = true;
                ISL.txtScanLine.Focus();
            }
        }
        #endregion
    }
}
