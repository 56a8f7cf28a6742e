/*
 * Builds one consignment stock-adjustment record for a single supplier item. It totals the
 * supplier's GRV, invoice and credit consignment movements since FromDate and joins those totals
 * with the item's inventory row to seed on-hand and count quantities. It then adds invoice line
 * totals from closed, uncancelled invoices and movement figures from InventoryDLLINQ as at
 * CountDate. When no movement or inventory row matches, an empty record is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;
using System.Data.SqlClient;
using System.Data;
using DevExpress.Spreadsheet;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;

namespace MiraLin
{
    public partial class Inventories
    {
        #region Stock Adjustments
        public static Inventories.ConsignmentStockAdj GetSupplierConsAdjItem(string SupplierNumber, DateTime FromDate, DateTime CountDate, string Itemcode)
        {
            Inventories.ConsignmentStockAdj ConsAdj = new ConsignmentStockAdj();
            using (MelvinixDataContext Db = new MelvinixDataContext())
            {
                List<ConsSUM> ConsignmentSUMList = new List<ConsSUM>();
                #region Pending Cons Movements
                // The query is deferred, so each ToList and Select below runs it again against the
                // database. Grouping by part and document type leaves at most one row per pair, so
                // once FindIndex finds a match, Single sees exactly one row.
                var ConsignmentSUM = from C in Db.ConsignmentTables
                                     where (C.DocType == "GRV" || C.DocType == "INVOICE" || C.DocType == "CREDIT") && C.TransDate >= FromDate && C.SupplierNumber == SupplierNumber && C.PartNumber == Itemcode
                                     group C by new { C.PartNumber, C.DocType } into CG
                                     select new { CG.Key.PartNumber, CG.Key.DocType, TransQty = CG.Sum(x => x.TransQty) };
                // Because the query filters on Itemcode, this list holds at most that one part
                // number, or nothing if the supplier has no matching movements.
                var SupplierPartNumberList = ConsignmentSUM.Select(x => x.PartNumber).Distinct().ToList();
                foreach (var item in SupplierPartNumberList)
                {
                    ConsSUM ConsSUM = new ConsSUM();
                    ConsSUM.PartNumber = item;
                    // FindIndex returns -1 when the document type has no group, and the total
                    // stays 0. For example, GRV rows of 10 and 4 with no CREDIT rows give GRVQty
                    // 14 and CredQty 0.
                    double GRV = 0; int GRVCount = ConsignmentSUM.ToList().FindIndex(x => x.PartNumber == item && x.DocType == "GRV");
                    if (GRVCount >= 0)
                    {
                        GRV = (from S in ConsignmentSUM where S.DocType == "GRV" && S.PartNumber == item select S.TransQty).Single();
                    }
                    ConsSUM.GRVQty = GRV;
                    double INV = 0; int INVCount = ConsignmentSUM.ToList().FindIndex(x => x.PartNumber == item && x.DocType == "INVOICE");
                    if (INVCount >= 0)
                    {
                        INV = (from S in ConsignmentSUM where S.DocType == "INVOICE" && S.PartNumber == item select S.TransQty).Single();
                    }
                    ConsSUM.INVQty = INV;
                    double CRED = 0; int CredCount = ConsignmentSUM.ToList().FindIndex(x => x.PartNumber == item && x.DocType == "CREDIT");
                    if (CredCount >= 0)
                    {
                        CRED = (from S in ConsignmentSUM where S.DocType == "CREDIT" && S.PartNumber == item select S.TransQty).Single();
                    }
                    ConsSUM.CredQty = CRED;
                    ConsignmentSUMList.Add(ConsSUM);
                }
                #endregion
                // This joins the in-memory totals with Db.Inventories by part number. Grouping on
                // every selected value merges joined rows whose values are identical.
                // FirstOrDefault yields null when the list is empty or no inventory row matches.
                ConsAdj = (from T in ConsignmentSUMList
                           join Inv in Db.Inventories on T.PartNumber equals Inv.PartNumber
                           group T by new { T.PartNumber, Inv.Description, T.GRVQty, T.INVQty, T.CredQty, Inv.OnHandQty, Inv.ConsOHQty, Inv.Units } into TG
                           select new ConsignmentStockAdj()
                           {
                               ItemCode = TG.Key.PartNumber,
                               Description = TG.Key.Description,
                               ConsGRVQty = (double)TG.Key.GRVQty,
                               ConsInvQty = (double)TG.Key.INVQty,
                               ConsCreditQty = (double)TG.Key.CredQty,
                               OwnOHQty = (double)TG.Key.OnHandQty,
                               ConsOHQty = (double)TG.Key.ConsOHQty,
                               InvoiceQty = 0,
                               OwnQty = 0,
                               ConsQty = 0,
                               ConsCountQty = (double)TG.Key.ConsOHQty,
                               OwnCountQty = (double)TG.Key.OnHandQty,
                               ConsVarQty = 0,
                               OwnVarQty = 0,
                               Units = (double)TG.Key.Units
                           }).FirstOrDefault();
                // Without this guard, the dereferences of ConsAdj below would throw.
                if (ConsAdj == null)
                {
                    return new ConsignmentStockAdj();
                }
                double[] TransQtyValues = new double[5];
                // The final flag is false for own stock and true for consignment stock. Each call
                // returns a five-value array that is combined into AfterOwn and AfterCons below.
                TransQtyValues = InventoryDLLINQ.GetTransactionQuantities(CountDate, ConsAdj.ItemCode, false, "NA", false, "", false);
                double[] TransQtyValuesConsignment = new double[5];
                TransQtyValuesConsignment = InventoryDLLINQ.GetTransactionQuantities(CountDate, ConsAdj.ItemCode, false, "NA", false, "", true);
                // Only closed invoices that are not cancelled and were closed on or after FromDate
                // count toward the invoiced quantities.
                var ResultFinalValues = (from InvL in Db.InvoiceLines
                                         join InvH in Db.InvoiceHeaders on InvL.InvoiceNumber equals InvH.InvoiceNumber
                                         where InvL.PartNumber == ConsAdj.ItemCode && InvH.TransactionClosed == true && InvH.Cancelled == false && InvH.ClosedDate >= FromDate
                                         select InvL).ToList();
                // The three quantity columns are summed separately over the same invoice lines.
                ConsAdj.InvoiceQty = (double)ResultFinalValues.Sum(x => x.Quantity);
                ConsAdj.OwnQty = (double)ResultFinalValues.Sum(x => x.InvQty);
                ConsAdj.ConsQty = (double)ResultFinalValues.Sum(x => x.ConsQty);
                ConsAdj.ConsVarQty = ConsAdj.ConsCountQty - ConsAdj.ConsOHQty;
                ConsAdj.OwnVarQty = ConsAdj.OwnCountQty - ConsAdj.OwnOHQty;
                ConsAdj.Warehouse = InventoryDLLINQ.GetItemWarehouse(ConsAdj.ItemCode);
                // Values at indexes 2 and 3 are added, and those at 0, 1 and 4 are subtracted. For
                // example, {5, 2, 8, 1, 3} gives -5 - 2 + 8 + 1 - 3 = -1.
                ConsAdj.AfterOwn = -TransQtyValues[0] - TransQtyValues[1] + TransQtyValues[2] + TransQtyValues[3] - TransQtyValues[4];
                ConsAdj.AfterCons = -TransQtyValuesConsignment[0] - TransQtyValuesConsignment[1] + TransQtyValuesConsignment[2] + TransQtyValuesConsignment[3] - TransQtyValuesConsignment[4];
            }
            return ConsAdj;
        }
        #endregion
    }
}
