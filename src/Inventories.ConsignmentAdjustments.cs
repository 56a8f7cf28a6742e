/*
 * Supplies two inventory operations for the partial Inventories class. UpdateTableWarehouses sets
 * the warehouse column of every row in a fixed list of document, stock and serial tables, plus
 * each user's default warehouse, to one value. GetSupplierConsAdj builds a per-part consignment
 * adjustment list for a supplier. It totals GRV, invoice and credit quantities from
 * ConsignmentTables from a start date on, joins those totals to Inventories for on-hand figures,
 * then adds closed-invoice sums and two transaction balances at the count date. The methods share
 * no state, and each opens and disposes its own MelvinixDataContext.
 */
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MiraLin
{
    public partial class Inventories
    {
        /// <summary>
        /// No statement is filtered, so every row of each listed table gets SelectedWH. GRVHeader
        /// and OrderHeader write WarehouseShortName and Users writes DefaultWarehouse instead of
        /// WareHouse.
        /// </summary>
        public static void UpdateTableWarehouses(string SelectedWH)
        {
            using (MelvinixDataContext DB = new MelvinixDataContext())
            {
                // All statements run in the listed order inside SharedTransaction.Run on this
                // context, and the lambda does not use its conn argument.
                SharedTransaction.Run(DB, conn =>
                { 
                    // ExecuteCommand passes the {0} placeholder as a query parameter rather than
                    // splicing it into the SQL text.
                    DB.ExecuteCommand("UPDATE CCVLine SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE CCVSerials SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE Consignments SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE CreditExchangeCreditLine SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE CreditExchangeHeader SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE CreditExchangeInvoiceLine SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE CreditNoteHeader SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE CreditNoteLine SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE CreditNoteSerials SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE CustConsignments SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE GRVHeader SET WarehouseShortName = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE GRVLine SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE IBTHeader SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE InventoryAssemblies SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE InventorySerialNumber SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE InventorySerialTransfer SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE InventoryTransaction SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE InvoiceHeader SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE InvoiceLine SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE InvoiceSerials SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE JobCard SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE OrderHeader SET WarehouseShortName = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE OrderLine SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE QuoteHeader SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE QuoteLine SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE SerialTransaction SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE StockTake SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE StocktakeNotCounted SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE StockTakeQ SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE StockTakeT SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE StockTakeTransfer SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE SupplierInvoiceLines SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE TransferRequestLines SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE TransfersIBTLines SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE TransfersIBTSerialNumbers SET WareHouse = {0}", SelectedWH);
                    DB.ExecuteCommand("UPDATE [Users] SET DefaultWarehouse = {0}", SelectedWH);
                });
            }
        }

        /// <summary>
        /// Returns one ConsignmentStockAdj per part that has GRV, INVOICE or CREDIT consignment
        /// rows for SupplierNumber dated on or after FromDate and that also exists in Inventories.
        /// With no such rows it returns an empty list. CountDate only feeds the AfterOwn and
        /// AfterCons balances.
        /// </summary>
        public static List<ConsignmentStockAdj> GetSupplierConsAdj(string SupplierNumber, DateTime FromDate, DateTime CountDate)
        {
            List<ConsignmentStockAdj> STKADJs = new List<ConsignmentStockAdj>();
            using (MelvinixDataContext DB = new MelvinixDataContext())
            {
                List<ConsSUM> SUMConsTable = new List<ConsSUM>();

                // Grouping by part and document type means each (PartNumber, DocType) pair occurs
                // at most once, which lets the Single calls below succeed. For example, GRV rows
                // of 4 and 6 for one part become one row with TransQty 10.
                var CST = from C in DB.ConsignmentTables
                          where (C.DocType == "GRV" || C.DocType == "INVOICE" || C.DocType == "CREDIT") && C.TransDate >= FromDate && C.SupplierNumber == SupplierNumber
                          group C by new { C.PartNumber, C.DocType } into CG
                          select new { CG.Key.PartNumber, CG.Key.DocType, TransQty = CG.Sum(x => x.TransQty) };

                var CSTX = CST.ToList();
                List<string> PartNumb = CSTX.Select(x => x.PartNumber).Distinct().ToList();
                // Pivots the grouped rows into one ConsSUM per part, with zero for any document
                // type the part lacks. For example, a part with GRV 10 and CREDIT 2 but no invoice
                // gets GRVQty 10, INVQty 0 and CredQty 2.
                foreach (string item in PartNumb)
                {
                    ConsSUM NEWSUM = new ConsSUM();
                    NEWSUM.PartNumber = item;
                    Double QtyIN = 0;
                    var FindIn = CSTX.FindIndex(x => x.PartNumber == item && x.DocType == "GRV");
                    if (FindIn >= 0) { QtyIN = CSTX.Where(x => x.DocType == "GRV" && x.PartNumber == item).Select(S => S.TransQty).Single(); }
                    NEWSUM.GRVQty = QtyIN;
                    Double QtyINV = 0;
                    var FindInv = CSTX.FindIndex(x => x.PartNumber == item && x.DocType == "INVOICE");
                    if (FindInv >= 0) { QtyINV = CSTX.Where(x => x.DocType == "INVOICE" && x.PartNumber == item).Select(S => S.TransQty).Single(); }
                    NEWSUM.INVQty = QtyINV;
                    Double QtyCred = 0;
                    var FindCred = CSTX.FindIndex(x => x.PartNumber == item && x.DocType == "CREDIT");
                    if (FindCred >= 0) { QtyCred = CSTX.Where(x => x.DocType == "CREDIT" && x.PartNumber == item).Select(S => S.TransQty).Single(); }
                    NEWSUM.CredQty = QtyCred;
                    SUMConsTable.Add(NEWSUM);
                }

                // SUMConsTable is an in-memory list, so this is a LINQ-to-Objects join that reads
                // Inventories rows to match against, and parts with no Inventories row are
                // dropped. Grouping on every selected field merges rows that are identical in all
                // of them.
                STKADJs = (from T in SUMConsTable
                           join Inv in DB.Inventories on T.PartNumber equals Inv.PartNumber
                           select new
                           {
                               T.PartNumber,
                               Inv.Description,
                               T.GRVQty,
                               T.INVQty,
                               T.CredQty,
                               Inv.OnHandQty,
                               Inv.ConsOHQty,
                               Inv.Units
                           } into SC
                           group SC by new { SC.PartNumber, SC.Description, SC.GRVQty, SC.INVQty, SC.CredQty, SC.OnHandQty, SC.ConsOHQty, SC.Units } into TG
                           select new ConsignmentStockAdj 
                                       { 
                                           // Count quantities start equal to the on-hand
                                           // quantities, so the variances computed later are zero
                                           // until a count value is changed. A null OnHandQty
                                           // becomes 0.
                                           ItemCode = TG.Key.PartNumber, 
                                           Description = TG.Key.Description, 
                                           ConsGRVQty = (Double)TG.Key.GRVQty, 
                                           ConsInvQty = (Double)TG.Key.INVQty, 
                                           ConsCreditQty = (Double)TG.Key.CredQty,
                                           OwnOHQty = (Double)TG.Key.OnHandQty.GetValueOrDefault(),
                                           ConsOHQty = (Double)TG.Key.ConsOHQty,
                                           InvoiceQty = 0,
                                           OwnQty = 0,
                                           ConsQty = 0,
                                           ConsCountQty = (Double)TG.Key.ConsOHQty,
                                           OwnCountQty = (Double)TG.Key.OnHandQty.GetValueOrDefault(),
                                           ConsVarQty = 0,
                                           OwnVarQty = 0,
                                           ConsIBTQty = 0,
                                           Units = (Double)TG.Key.Units
                                       }).ToList();

                foreach(var item in STKADJs)
                {
                    // The two calls differ only in the last flag. The false result feeds AfterOwn
                    // and the true result feeds AfterCons, and each array is read at indexes 0 to
                    // 4.
                    var TransQty = InventoryDLLINQ.GetTransactionQuantities(CountDate, item.ItemCode, false, "NA", false, "",false);
                    var TransPQty = new Double[5];
                    TransPQty = InventoryDLLINQ.GetTransactionQuantities(CountDate, item.ItemCode, false, "NA", false, "", true);

                    // Invoice lines are matched by part number and header state only, not by
                    // supplier. A header must be closed, not cancelled, and closed on or after
                    // FromDate.
                    var InvHQ = from InvL in DB.InvoiceLines
                                where InvL.PartNumber == item.ItemCode
                                join InvH in DB.InvoiceHeaders on InvL.InvoiceNumber equals InvH.InvoiceNumber
                                where InvH.TransactionClosed == true
                                && InvH.Cancelled == false
                                && InvH.ClosedDate >= FromDate
                                select InvL;
                    List<InvoiceLine> InvLst = InvHQ.ToList();
                    item.InvoiceQty = (Double)InvLst.Sum(x => x.Quantity);
                    item.OwnQty = (Double)InvLst.Sum(x => x.InvQty);
                    item.ConsQty = (Double)InvLst.Sum(x => x.ConsQty);
                    // Because the counts still equal on-hand, both variances are 0 here; for
                    // example, ConsCountQty 12 minus ConsOHQty 12 gives 0.
                    item.ConsVarQty = item.ConsCountQty - item.ConsOHQty;
                    item.OwnVarQty = item.OwnCountQty - item.OwnOHQty;
                    item.Warehouse = InventoryDLLINQ.GetItemWarehouse(item.ItemCode);

                    // Signed sum of the five quantities, where indexes 2 and 3 add and indexes 0,
                    // 1 and 4 subtract. For example, [2,1,5,0,3] gives -2-1+5+0-3 = -1.
                    item.AfterOwn = (0 - TransQty[0]) - TransQty[1] + TransQty[2] + TransQty[3] - TransQty[4];
                    item.AfterCons = (0 - TransPQty[0]) - TransPQty[1] + TransPQty[2] + TransPQty[3] - TransPQty[4];
                }
            }
            return STKADJs;
        }
    }
}
