/*
 * Finds inventory parts that no transaction table references, and works out twelve months of sales
 * and reorder figures for a single part. Both delete-candidate methods first narrow Inventories
 * with optional group, type and category filters. The older one then runs existence queries per
 * part. The newer one loads every referenced part number into one set and filters in memory.
 * ProcessInventoryStats fills a Stock record from the item or its alias row, sums monthly sales
 * and passes the history to GetStats, which returns a six-value array. Each method opens and
 * disposes its own FeroxDataContext, and none of them keeps state between calls.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using MelvinixDataLib;

namespace MiraLin
{
    public partial class Inventories
    {
        /// <summary>
        ///  Returns all unused Parts in Inventory File based on filters
        /// that are selected
        /// </summary>
        /// <param name="Group">Group to look in</param>
        /// <param name="Type">Type to look in</param>
        /// <param name="Brand">Brand to look in</param>
        /// <returns>Returns a List of Inventories</returns>
        public static List<CanDelete> GetCanDeleteInventoryOLD(string Group, string Type, string Brand)
        {
            // For each filtered part this runs up to seven existence queries, one per line table,
            // and stops at the first table that references the part.
            List<CanDelete> GetCanDelete = new List<CanDelete>();
            using (var db = new MelvinixDataLib.FeroxDataContext())
            {
                // Filter Pradicate
                var predicate = PredicateBuilder.True<MelvinixDataLib.Inventory>();

                // Filters
                if (Group != "*" && Group != "")
                {
                    // A filter value of "*" or the empty string leaves the column unfiltered.
                    // Padded or whitespace-only values are not wildcards here, unlike in
                    // GetCanDeleteInventory. The comparison ignores case and surrounding spaces on
                    // both sides.
                    predicate = predicate.And(I => I.InventoryGroup.ToUpper().Trim() == Group.ToUpper().Trim());
                }
                if (Type != "*" && Type != "")
                {
                    predicate = predicate.And(I => I.InventoryType.ToUpper().Trim() == Type.ToUpper().Trim());
                }
                if (Brand != "*" && Brand != "")
                {
                    // Brand is compared with InventoryCategory.
                    predicate = predicate.And(I => I.InventoryCategory.ToUpper().Trim() == Brand.ToUpper().Trim());
                }

                // Get In memory List
                var Invs = db.Inventories.Where(predicate).Select(Invent => Invent).ToList();

                // Loop in list
                foreach (var item in Invs)
                {
                    // Place only the items that will be candeleted into a list
                    if (db.CCVLines.Any(x => x.PartNumber.ToUpper().Trim() == item.PartNumber.ToUpper().Trim()))
                    {
                        // Do nothing
                    }
                    else if (db.CreditNoteLines.Any(x => x.PartNumber.ToUpper().Trim() == item.PartNumber.ToUpper().Trim()))
                    {
                        // Do nothing
                    }
                    else if (db.GRVLines.Any(x => x.PartNumber.ToUpper().Trim() == item.PartNumber.ToUpper().Trim()))
                    {
                        // Do nothing
                    }
                    else if (db.InvoiceLines.Any(x => x.PartNumber.ToUpper().Trim() == item.PartNumber.ToUpper().Trim()))
                    {
                        // Do Nothing
                    }
                    else if (db.OrderLines.Any(x => x.PartNumber.ToUpper().Trim() == item.PartNumber.ToUpper().Trim()))
                    {
                        // Do nothing
                    }
                    else if (db.TransfersIBTLines.Any(x => x.PartNumber.ToUpper().Trim() == item.PartNumber.ToUpper().Trim()))
                    {
                        // Do Nothing
                    }
                    else if (db.SupplierInvoiceLines.Any(x => x.PartNumber.ToUpper().Trim() == item.PartNumber.ToUpper().Trim()))
                    {
                        // Do Nothing
                    }
                    else
                    {
                        // Only Add inventory if if doesnt exist in any of the above
                        var Do = new CanDelete
                        {
                            PartNumber = item.PartNumber,
                            Desc = item.Description,
                            Barcode = item.Barcode,
                            OH = (double)item.OnHandQty.Value,
                            ConsOH = item.ConsOHQty,
                            Cost = (double)item.LastReceivedCost.Value,
                            Selling = (double)item.UnitPrice.Value,
                            InvGroup = item.InventoryGroup,
                            InvType = item.InventoryType,
                            CreateDate = item.DateFromWeb,
                            LastActionDate = item.LastActionDate,
                            IsAlias = item.LotSize.Value
                        };
                        // A part reaches this point only when no CCV, credit note, GRV, invoice,
                        // order, IBT transfer or supplier invoice line names it. Stock takes and
                        // inventory transactions are not checked, so this can return parts that
                        // GetCanDeleteInventory excludes. A null OnHandQty, LastReceivedCost,
                        // UnitPrice or LotSize makes .Value throw.
                        GetCanDelete.Add(Do);
                    }
                }
            }
            // Return a List
            return GetCanDelete;
        }
        /// <summary>
        /// Produces the same CanDelete rows as GetCanDeleteInventoryOLD but checks eleven reference
        /// sources instead of seven, adding StockTakes, StockTakeQs.ScannedItemcode,
        /// StocktakeNotCounteds and InventoryTransactions. It reads every referenced part number
        /// into a HashSet once, then tests each filtered item against that set in memory instead of
        /// querying per item.
        /// </summary>
        public static List<CanDelete> GetCanDeleteInventory(string Group, string Type, string Brand)
        {
            // 1. Build predicate
            using (var db = new MelvinixDataLib.FeroxDataContext())
            {
                // The null-conditional calls keep a null argument as null, and IsNullOrWhiteSpace
                // then treats it as no filter. For example, " * " becomes "*" and is skipped,
                // while "abc " becomes "ABC".
                string groupNorm = Group?.ToUpper().Trim();
                string typeNorm = Type?.ToUpper().Trim();
                string brandNorm = Brand?.ToUpper().Trim();

                // The predicate starts as always-true so the optional And calls can chain onto it.
                // With no filters every Inventory row is loaded.
                var predicate = PredicateBuilder.True<MelvinixDataLib.Inventory>();
                if (!string.IsNullOrWhiteSpace(groupNorm) && groupNorm != "*")
                    predicate = predicate.And(i => i.InventoryGroup.ToUpper().Trim() == groupNorm);
                if (!string.IsNullOrWhiteSpace(typeNorm) && typeNorm != "*")
                    predicate = predicate.And(i => i.InventoryType.ToUpper().Trim() == typeNorm);
                // The HashSet compares strings exactly. That is why both the referenced numbers
                // and each item's PartNumber are uppercased and trimmed before Contains.
                if (!string.IsNullOrWhiteSpace(brandNorm) && brandNorm != "*")
                    predicate = predicate.And(i => i.InventoryCategory.ToUpper().Trim() == brandNorm);

                // 2. Filter in DB, then ToList() for in-memory
                var invs = db.Inventories.Where(predicate).ToList();

                // 3. Build the set of referenced, uppercased part numbers from all child tables once
                var allPartReferences = new HashSet<string>(
                    db.CCVLines.Select(x => x.PartNumber.ToUpper().Trim())
                    .Concat(db.CreditNoteLines.Select(x => x.PartNumber.ToUpper().Trim()))
                    .Concat(db.GRVLines.Select(x => x.PartNumber.ToUpper().Trim()))
                    .Concat(db.InvoiceLines.Select(x => x.PartNumber.ToUpper().Trim()))
                    .Concat(db.OrderLines.Select(x => x.PartNumber.ToUpper().Trim()))
                    .Concat(db.TransfersIBTLines.Select(x => x.PartNumber.ToUpper().Trim()))
                    .Concat(db.StockTakes.Select(x => x.PartNumber.ToUpper().Trim()))
                    .Concat(db.StockTakeQs.Select(x => x.ScannedItemcode.ToUpper().Trim()))
                    .Concat(db.StocktakeNotCounteds.Select(x => x.PartNumber.ToUpper().Trim()))
                    .Concat(db.InventoryTransactions.Select(x => x.PartNumber.ToUpper().Trim()))
                    .Concat(db.SupplierInvoiceLines.Select(x => x.PartNumber.ToUpper().Trim()))
                );

                // 4. Do the final filter in-memory and parallelize for speed
                var result = invs.AsParallel()
                    .Where(item => !allPartReferences.Contains(item.PartNumber.ToUpper().Trim()))
                    .Select(item => new CanDelete
                    {
                        PartNumber = item.PartNumber,
                        Desc = item.Description,
                        Barcode = item.Barcode,
                        OH = (double)item.OnHandQty.Value,
                        ConsOH = item.ConsOHQty,
                        Cost = (double)item.LastReceivedCost.Value,
                        Selling = (double)item.UnitPrice.Value,
                        InvGroup = item.InventoryGroup,
                        InvType = item.InventoryType,
                        CreateDate = item.DateFromWeb,
                        LastActionDate = item.LastActionDate,
                        IsAlias = item.LotSize.Value
                    })
                    .ToList();

                // PLINQ runs here without AsOrdered, so the order of result need not follow invs.
                // A null OnHandQty, LastReceivedCost, UnitPrice or LotSize throws inside the
                // parallel query and reaches the caller wrapped in an AggregateException.
                return result;
            }
        }
        /// <summary>
        /// Calculate selected Inventory Stats
        /// </summary>
        /// <param name="Itemcode">Inventory Partnumber</param>
        public static double[] ProcessInventoryStats(String Itemcode, String Alias, Boolean IsAlias)
        {
            // Stays all zeros when no item matches or when the inner block throws before GetStats
            // returns. Otherwise it holds GetStats' six values.
            double[] Process = new double[6];
            // Months in the sales window. The loop below runs FP times.
            int FP = 12;
            // EndDate is reset for every month in the loop, and the forecast dates are set only
            // after the loop.
            DateTime EndDate = DateTime.Now;
            DateTime ForecastStartDate = DateTime.Now;
            DateTime ForecastEndDate = DateTime.Now;

            // One context serves the lookups and all monthly queries and is disposed when the
            // method returns.
            using (var db = new MelvinixDataLib.FeroxDataContext())
            {
                // This handler catches only TimeoutException. Any other exception raised before
                // the inner try, such as from the lookups, reaches the caller.
                try
                {
                    var Inventory = new MelvinixDataLib.Inventory();
                    var Alii = new MelvinixDataLib.InventoryAlia();
                    // stock carries on-hand, on-order and monthly sales into GetStats, which reads
                    // all of its figures from these fields.
                    var stock = new Stock();

                    // Both the stored part number and Itemcode are uppercased and trimmed before
                    // comparing.
                    Inventory = db.Inventories.Where(x => x.PartNumber.ToUpper().Trim() == Itemcode.ToUpper().Trim()).FirstOrDefault();
                    // If no item matched, the all-zero result is returned.
                    if (Inventory == null)
                    {
                        return Process;
                    }
                    // The alias path needs LotSize true and Alias not equal to "NA" by exact,
                    // case-sensitive comparison. Otherwise the base item is used even when an
                    // alias is supplied.
                    if (Inventory.LotSize == true && Alias != "NA")
                    {
                        // Alii is used without a null check, so this path needs a matching
                        // InventoryAlias row. Here, unlike in the monthly queries, case and spaces
                        // are ignored.
                        Alii = db.InventoryAlias.Where(x => x.Itemcode.ToUpper().Trim() == Itemcode.ToUpper().Trim() && x.Alias.ToUpper().Trim() == Alias.ToUpper().Trim()).FirstOrDefault();

                        // These exact strings are later compared with plain equality against
                        // PartNumber and AliasItemcode on transaction lines.
                        stock.ItemCode = Alii.Itemcode;
                        stock.IsAlias = true;
                        stock.AliasItemCode = Alii.Alias;

                        // Monthly sales
                        stock.SellingQtyYM1 = 0;
                        stock.SellingQtyYM2 = 0;
                        stock.SellingQtyYM3 = 0;
                        stock.SellingQtyYM4 = 0;
                        stock.SellingQtyYM5 = 0;
                        stock.SellingQtyYM6 = 0;
                        stock.SellingQtyYM7 = 0;
                        stock.SellingQtyYM8 = 0;
                        stock.SellingQtyYM9 = 0;
                        stock.SellingQtyYM10 = 0;
                        stock.SellingQtyYM11 = 0;
                        stock.SellingQtyYM12 = 0;
                        stock.SellingQtyTotal = 0;

                        // Stock Levels
                        stock.StockOnHand = Alii.OnHandQty;
                        // The alias row supplies on-hand and on-order alone, with no consignment
                        // quantities added. On-order is replaced by UpdateOnOrderQty before any
                        // use.
                        stock.StockOnOrder = Alii.OnOrderQty;
                        stock.ROL = 0;
                        stock.ROQ1 = 0;
                        stock.ROQ2 = 0;
                        stock.ROQ3 = 0;
                        stock.ROQ4 = 0;
                        stock.ROQ5 = 0;
                        stock.ROQ6 = 0;
                        stock.ROQ12 = 0;
                        stock.OverStock = 0;
                    }
                    else
                    {
                        stock.ItemCode = Inventory.PartNumber;
                        stock.IsAlias = false;
                        // "NA" doubles as a sentinel, so sales for a base item count only lines
                        // whose AliasItemcode is exactly "NA".
                        stock.AliasItemCode = "NA";

                        stock.SellingQtyYM1 = 0;
                        stock.SellingQtyYM2 = 0;
                        stock.SellingQtyYM3 = 0;
                        stock.SellingQtyYM4 = 0;
                        stock.SellingQtyYM5 = 0;
                        stock.SellingQtyYM6 = 0;
                        stock.SellingQtyYM7 = 0;
                        stock.SellingQtyYM8 = 0;
                        stock.SellingQtyYM9 = 0;
                        stock.SellingQtyYM10 = 0;
                        stock.SellingQtyYM11 = 0;
                        stock.SellingQtyYM12 = 0;
                        stock.SellingQtyTotal = 0;

                        // On-hand includes consignment stock. For example, 8 on hand plus 2
                        // consigned gives 10.
                        stock.StockOnHand = (double)Inventory.OnHandQty.Value + (double)Inventory.ConsOHQty;
                        stock.StockOnOrder = (double)Inventory.OnOrderQty.Value + (double)Inventory.ConsOOQty;
                        stock.ROL = 0;
                        stock.ROQ1 = 0;
                        stock.ROQ2 = 0;
                        stock.ROQ3 = 0;
                        stock.ROQ4 = 0;
                        stock.ROQ5 = 0;
                        stock.ROQ6 = 0;
                        stock.ROQ12 = 0;
                        stock.OverStock = 0;
                    }

                    // This block swallows every exception, leaving Process at zeros unless
                    // GetStats has already assigned it.
                    try
                    {
                        #region Normal Stock Item
                        //update the actual quantity outstanding on all open WS orders and open internal orders
                        stock.StockOnOrder = UpdateOnOrderQty(stock.ItemCode);
                        DateTime StartDate = DateTime.Now;
                        StartDate = StartDate.AddMonths(1);
                        // The window starts on the first day of the month eleven months back. Run
                        // in March, for example, now plus one month is April, one year earlier is
                        // April of the previous year, and the first day of that month is the
                        // start.
                        StartDate = clsGeneral.GetFirstDayOfMonth(StartDate.AddYears(-1));
                        double SellingQtyTotal = 0;
                        // The loop runs once per month from oldest to newest, so YM1 is the oldest
                        // month and YM12 is the current one.
                        for (int c = 0; c < FP; c++)
                        {
                            //set the EndDate temporarily to one month after startdate
                            EndDate = clsGeneral.GetTheLastDayOfMonth(StartDate);
                            // Adding 23 hours 59 minutes to the helper's value stretches the range
                            // into the month's last day.
                            EndDate = EndDate.AddHours(23);
                            EndDate = EndDate.AddMinutes(59);
                            //retrieve the Invoices
                            double Invoiced = 0;
                            // Counts only invoices that are closed and not cancelled, with
                            // ClosedDate inside the month. The Any check skips the Sum query for
                            // months with no lines.
                            if (db.InvoiceLines.Any(x => x.InvoiceHeader.ClosedDate >= StartDate & x.InvoiceHeader.ClosedDate <= EndDate & x.InvoiceHeader.TransactionClosed == true & x.InvoiceHeader.Cancelled == false & x.PartNumber == stock.ItemCode & x.AliasItemcode == stock.AliasItemCode))
                            {
                                Invoiced = db.InvoiceLines.Where(x => x.InvoiceHeader.ClosedDate >= StartDate & x.InvoiceHeader.ClosedDate <= EndDate & x.InvoiceHeader.TransactionClosed == true & x.InvoiceHeader.Cancelled == false & x.PartNumber == stock.ItemCode & x.AliasItemcode == stock.AliasItemCode).ToList().Sum(x => (double)x.Quantity.Value);
                            }
                            double CreditNoted = 0;
                            // Credit notes are filtered only by date, part and alias, with no
                            // status check.
                            if (db.CreditNoteLines.Any(x => x.CreditNoteHeader.CreditNoteDate >= StartDate & x.CreditNoteHeader.CreditNoteDate <= EndDate & x.PartNumber == stock.ItemCode & x.AliasItemcode == stock.AliasItemCode))
                            {
                                CreditNoted = db.CreditNoteLines.Where(x => x.CreditNoteHeader.CreditNoteDate >= StartDate & x.CreditNoteHeader.CreditNoteDate <= EndDate & x.PartNumber == stock.ItemCode & x.AliasItemcode == stock.AliasItemCode).ToList().Sum(x => (double)x.Quantity.Value);
                            }
                            double cMonthlySales = 0;
                            double IBTTrans = 0;
                            // Counts only transfers that are closed, processed and not cancelled,
                            // summing on-hand plus consignment transfer quantities.
                            if (db.TransfersIBTLines.Any(x => x.TransfersIBTHeader.IBTDate >= StartDate & x.TransfersIBTHeader.IBTDate <= EndDate & x.TransfersIBTHeader.TransactionClosed == true & x.TransfersIBTHeader.Processed == true & x.TransfersIBTHeader.TransactionCancelled == false & x.PartNumber == stock.ItemCode & x.AliasItemcode == stock.AliasItemCode))
                            {
                                IBTTrans = db.TransfersIBTLines.Where(x => x.TransfersIBTHeader.IBTDate >= StartDate & x.TransfersIBTHeader.IBTDate <= EndDate & x.TransfersIBTHeader.TransactionClosed == true & x.TransfersIBTHeader.Processed == true & x.TransfersIBTHeader.TransactionCancelled == false & x.PartNumber == stock.ItemCode & x.AliasItemcode == stock.AliasItemCode).ToList().Sum(x => (double)x.OHTransQty + (double)x.ConsTransQty);
                            }
                            // For example, 30 invoiced plus 5 transferred minus 3 credited gives
                            // 32. Heavy credits can make a month negative.
                            cMonthlySales = Invoiced + IBTTrans - CreditNoted;
                            // Loop index c fills SellingQtyYM(c+1).
                            switch (c)
                            {
                                case 0:
                                    stock.SellingQtyYM1 = cMonthlySales;
                                    break;

                                case 1:
                                    stock.SellingQtyYM2 = cMonthlySales;
                                    break;

                                case 2:
                                    stock.SellingQtyYM3 = cMonthlySales;
                                    break;

                                case 3:
                                    stock.SellingQtyYM4 = cMonthlySales;
                                    break;

                                case 4:
                                    stock.SellingQtyYM5 = cMonthlySales;
                                    break;

                                case 5:
                                    stock.SellingQtyYM6 = cMonthlySales;
                                    break;

                                case 6:
                                    stock.SellingQtyYM7 = cMonthlySales;
                                    break;

                                case 7:
                                    stock.SellingQtyYM8 = cMonthlySales;
                                    break;

                                case 8:
                                    stock.SellingQtyYM9 = cMonthlySales;
                                    break;

                                case 9:
                                    stock.SellingQtyYM10 = cMonthlySales;
                                    break;

                                case 10:
                                    stock.SellingQtyYM11 = cMonthlySales;
                                    break;

                                case 11:
                                    stock.SellingQtyYM12 = cMonthlySales;
                                    break;
                            }
                            // The month moves forward only after it is stored and added to the
                            // running total.
                            StartDate = StartDate.AddMonths(1);
                            SellingQtyTotal = SellingQtyTotal + cMonthlySales;
                        }
                        stock.SellingQtyTotal = SellingQtyTotal;
                        // Stats keeps the same oldest-to-newest order as the YM fields.
                        double[] Stats = new double[12];
                        Stats[0] = stock.SellingQtyYM1;
                        Stats[1] = stock.SellingQtyYM2;
                        Stats[2] = stock.SellingQtyYM3;
                        Stats[3] = stock.SellingQtyYM4;
                        Stats[4] = stock.SellingQtyYM5;
                        Stats[5] = stock.SellingQtyYM6;
                        Stats[6] = stock.SellingQtyYM7;
                        Stats[7] = stock.SellingQtyYM8;
                        Stats[8] = stock.SellingQtyYM9;
                        Stats[9] = stock.SellingQtyYM10;
                        Stats[10] = stock.SellingQtyYM11;
                        Stats[11] = stock.SellingQtyYM12;
                        // The loop and the sums below index ArrangeStats from 0 to 11, so it must
                        // have at least twelve elements.
                        double[] ArrangeStats = CalcLeadTimeDemand(Stats, 1);
                        double LTDemand = 0;
                        double[] StdDev = new double[12];
                        int Count = 11;
                        // cc and Count start at 11 and fall together, and cc < 12 always holds.
                        // The loop therefore copies ArrangeStats[0..11] into StdDev at the same
                        // indexes.
                        for (int cc = 11; cc >= 0; cc--)
                        {
                            if (cc < 12)
                            {
                                StdDev[Count] = ArrangeStats[cc];
                                Count--;
                            }
                        }
                        // LTDemand is the sum of the first two ArrangeStats values.
                        LTDemand = LTDemand + ArrangeStats[0] + ArrangeStats[1];
                        ForecastStartDate = DateTime.Now.AddYears(-1);
                        // The forecast window starts on the same first day as the sales window and
                        // runs six months. GetStats uses it only to count working days.
                        ForecastStartDate = clsGeneral.GetFirstDayOfMonth(ForecastStartDate.AddMonths(1));
                        ForecastEndDate = ForecastStartDate.AddMonths(6);
                        // Passes FP as 1, not the local 12, so GetStats' StockOnHandDays comes out
                        // as one month's average sales.
                        Process = GetStats(ForecastStartDate, ForecastEndDate, 1, LTDemand, StdDev, Stats, stock);
                        // Process[4] is the reorder quantity, Process[3] the rounded reorder
                        // level, Process[1] goes to InventoryDaysRatio and Process[0] to
                        // StockTurnRatio.
                        stock.ROQ1 = Process[4];
                        stock.ROL = Process[3];
                        stock.InventoryDaysRatio = Process[1];
                        stock.StockTurnRatio = Process[0];
                        #endregion Normal Stock Item
                    }
                    catch (Exception ex)
                    {
                    }
                }
                catch (TimeoutException ex)
                {
                }
                return Process;
            }
        }

        public static double[] GetStats(DateTime ForecastStartDate, DateTime ForcastEndDate, int FP, double LTDemand, double[] StdDev, double[] Stats, Stock stock)
        {
            // Every value is assigned only after all steps succeed, so any exception returns six
            // zeros.
            double[] Process = new double[6];
            try
            {
                // Negative on-hand is clamped to 0 for every later figure and for Process[5].
                double _SOH = (stock.StockOnHand < 0 ? 0 : stock.StockOnHand);
                double _RTime = 1;
                // A NaN standard deviation is treated as 0.
                double _StdDev = (double.IsNaN(Math.Round(clsGeneral.StandardDeviation(StdDev), 5)) ? 0 : Math.Round(clsGeneral.StandardDeviation(StdDev), 5));
                // The standard normal inverse at 0.90 is about 1.2816.
                double _SL = clsGeneral.NormalDistributionConfidenceCalculator.InverseNormalDistribution(0.90, 0, 1);
                // With _RTime at 1 this is sqrt(1/30), about 0.1826.
                double _RTimeRD = Math.Sqrt(Convert.ToDouble(_RTime) / 30);
                // Safety stock comes to about 0.234 times _StdDev. For example, 10 gives roughly
                // 2.34.
                double _SafetyStock = _StdDev * _SL * _RTimeRD;
                double _ROL = LTDemand + _SafetyStock;
                double _SOQ = _SOH;
                // Math.Round without a mode rounds halves to even. For example, ROL 22.34 with SOH
                // 5 gives 17.
                double _ROQ = Math.Round(_ROL - _SOH, 0);
                // Working days come from the forecast window. If this returns 0, the division
                // below yields Infinity or NaN, and the final guards then turn ROQ12 into 0.
                double _WorkingDays = clsGeneral.CBusinessDay.CalculateBDay(ForecastStartDate, ForcastEndDate, 5, 0);
                double _ReorderLevelDemand = LTDemand;
                double _ReorderLevelQty = _ReorderLevelDemand / _WorkingDays;
                double _StockOnOrder = stock.StockOnOrder;
                double _ROQ1 = Math.Round((_ReorderLevelQty * Convert.ToDouble(_RTime)) - _StockOnOrder, 0);
                // A negative first term discards _ROQ entirely. For example, LTDemand 20 over 130
                // days with 0 on order rounds to 0, so ROQ1 becomes 0 + 17 = 17. With 3 on order
                // it rounds to -3 and ROQ1 becomes 0.
                _ROQ1 = _ROQ1 < 0 ? 0 : _ROQ1 + _ROQ;
                // When on-hand already exceeds the reorder level, no reorder is suggested.
                _ROQ1 = _SOH > _ROL ? 0 : _ROQ1;
                double _StandardDevSales = Math.Round(clsGeneral.StandardDeviation(Stats), 5);
                double _SquarRootOfLeadTime = Math.Sqrt(LTDemand);
                // For example, std devs 10 and 6 with LTDemand 16 give (10 + 6 + 12) / 3, which
                // rounds to 9.3. A negative LTDemand makes the square root NaN.
                double _RecommendedMinStock = Math.Round((_StdDev + _StandardDevSales + (_SquarRootOfLeadTime * 3)) / 3, 1);
                if (_RecommendedMinStock.ToString() == "Nan")
                {
                    _RecommendedMinStock = 0;
                }
                // With FP 1, a yearly total of 120 gives 10.
                double _StockOnHandDays = Math.Round((stock.SellingQtyTotal / 12) * FP, 0);
                double _OverStock = _SOH - _StockOnHandDays < 0 ? 0 : _SOH - _StockOnHandDays;
                double _LTDemandQty = Math.Round(_ROL, 0);
                double _ROQ12 = Math.Round(_ROQ1, 0);
                // Only 70% of the excess counts as overstock. For example, SOH 25 less 10 gives
                // 15, and 15 × 0.7 = 10.5 rounds to 10.
                double _OverStockQty = Math.Round(_OverStock * 0.7, 0);
                // NaN or infinite results become 0 before being stored. Process[5] is not guarded
                // but is already clamped to at least 0.
                Process[0] = (double.IsNaN(_RecommendedMinStock) || double.IsInfinity(_RecommendedMinStock)) ? 0 : _RecommendedMinStock;
                Process[1] = (double.IsNaN(_StockOnHandDays) || double.IsInfinity(_StockOnHandDays)) ? 0 : _StockOnHandDays;
                Process[2] = (double.IsNaN(_OverStockQty) || double.IsInfinity(_OverStockQty)) ? 0 : _OverStockQty;
                Process[3] = (double.IsNaN(_LTDemandQty) || double.IsInfinity(_LTDemandQty)) ? 0 : _LTDemandQty;
                Process[4] = (double.IsNaN(_ROQ12) || double.IsInfinity(_ROQ12)) ? 0 : _ROQ12;
                Process[5] = _SOH;
            }
            catch (Exception ex)
            {
            }
            // Order is [0] recommended minimum stock, [1] average monthly sales scaled by FP, [2]
            // overstock quantity, [3] rounded reorder level, [4] reorder quantity and [5] clamped
            // on-hand.
            return Process;
        }
    }
}
