/*
 * Reads and writes the per-period received and cost figures kept as numbered columns on one
 * inventory warehouse row, found by item code and warehouse. A signed period number picks the
 * column. Negative 1 to 12 select a ReceivedLast column, and positive 1 to 12 select a
 * ReceivedThis or CostThis column. Each method creates and disposes its own data context, so the
 * methods share no state and can be called in any order. A write is committed by SubmitChanges
 * before the update method returns, so a later read sees it. Lookup and database errors reach the
 * caller unchanged, and periods outside the mapped set make the readers return 0 and the updater
 * write nothing.
 */
using MelvinixDataLib;
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;
using System.Linq;


namespace MiraLin
{
    public partial class Inventories
    {
		/// <summary>
		/// Returns the received amount for one item in one warehouse and one period. It opens its
		/// own data context per call, so reading several periods costs one connection and query
		/// each. Any exception is passed on to the caller.
		/// </summary>
		public static double GetCurrentReceivedPeriodValue(string ItemCode, string WareHouse, int Period)
		{
            // Stays 0 when the period is out of range, because the assignment
            // in each case happens only after Single succeeds.
            double PeriodValue = 0;
            // The try block wraps both context creation and the query, so errors from opening the
            // connection reach the catch as well as those from Single. The catch rethrows them
            // with their original stack trace.
            try
            {
                // Because a new context is made per call, no tracked or cached rows carry over
                // between calls. The using block disposes it whether the switch finishes or
                // throws.
                using (FeroxDataContext dataContext = new FeroxDataContext())
                {
                    // Period selects the column: -1 to -12 read ReceivedLast01 to ReceivedLast12,
                    // and 1 to 12 read ReceivedThis01 to ReceivedThis12. For example, Period = -3
                    // reads ReceivedLast03 and Period = 3 reads ReceivedThis03. Values such as 0,
                    // 13 or -13 match no case, so no query is sent even though the context was
                    // already created.
                    switch (Period)
                    {
                        // Each case repeats the same filter and differs only in the projected
                        // column. The projection asks the database for that one column of the
                        // matching row rather than the whole entity.
                        case -1:
                            // Single throws when no row or more than one row matches the item and
                            // warehouse pair; the catch passes the exception on to the caller,
                            // so a zero result means a stored zero or an unknown period.
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedLast01).Single();
                            break;
                        case -2:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedLast02).Single();
                            break;
                        case -3:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedLast03).Single();
                            break;
                        case -4:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedLast04).Single();
                            break;
                        case -5:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedLast05).Single();
                            break;
                        case -6:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedLast06).Single();
                            break;
                        case -7:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedLast07).Single();
                            break;
                        case -8:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedLast08).Single();
                            break;
                        case -9:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedLast09).Single();
                            break;
                        case -10:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedLast10).Single();
                            break;
                        case -11:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedLast11).Single();
                            break;
                        case -12:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedLast12).Single();
                            break;
                        // Positive periods switch from the Last columns to the This columns with
                        // the same two-digit numbering. The cases jump from -12 straight to 1, so
                        // 0 has no column.
                        case 1:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedThis01).Single();
                            break;
                        case 2:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedThis02).Single();
                            break;
                        case 3:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedThis03).Single();
                            break;
                        case 4:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedThis04).Single();
                            break;
                        case 5:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedThis05).Single();
                            break;
                        case 6:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedThis06).Single();
                            break;
                        case 7:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedThis07).Single();
                            break;
                        case 8:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedThis08).Single();
                            break;
                        case 9:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedThis09).Single();
                            break;
                        case 10:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedThis10).Single();
                            break;
                        case 11:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedThis11).Single();
                            break;
                        case 12:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.ReceivedThis12).Single();
                            break;
                    }
                }
            }
            catch (Exception) { throw; }
            // Reached only on success; a failure is passed on to the caller.
            return PeriodValue;
		}

        /// <summary>
        /// Writes Amount into the received column chosen by Period, using the same mapping as
        /// GetCurrentReceivedPeriodValue: -1 to -12 go to ReceivedLast01 to ReceivedLast12, and 1
        /// to 12 go to ReceivedThis01 to ReceivedThis12. For Period = -5 and Amount = 40,
        /// ReceivedLast05 becomes 40 and is submitted, so a later read with Period = -5 returns 40
        /// when the item and warehouse row is unique. Any other Period writes nothing and returns
        /// normally.
        /// </summary>
        public static void UpdateReceivedPeriodValue(string ItemCode, string WareHouse, int Period, double Amount)
		{
            // As in the readers, the try block covers context creation, the lookup and the submit.
            // If anything throws, the caller sees the original exception, and an assignment not
            // yet submitted is dropped along with the context.
            try
            {
                // The context tracks the row it fetches, which is what lets SubmitChanges detect
                // the changed column and send an update for it.
                using (FeroxDataContext dataContext = new FeroxDataContext())
                {
                    // FirstOrDefault returns null when no row matches the item and warehouse, so
                    // the assignment in any matching case throws, the catch passes it on and
                    // nothing is written. Unlike the Get methods, a duplicate row does not fail
                    // here: only the first row returned is updated, and the query has no ordering.
                    InventoryWarehouse invWH = dataContext.InventoryWarehouses.Where(x => x.PartNumber == ItemCode && x.WareHouse == WareHouse).FirstOrDefault();
                    // The row is fetched before the switch, so an unmapped Period such as 0 or 13
                    // still costs one query but assigns nothing and never calls SubmitChanges.
                    // Because invWH is then never dereferenced, a missing row raises no error in
                    // that case either.
                    switch (Period)
                    {
                        case -1:
                            invWH.ReceivedLast01 = Amount;
                            // SubmitChanges runs inside each case, so the write is committed
                            // before the method returns and before the context is disposed. A
                            // database error or update conflict raised here goes to the catch and
                            // on to the caller.
                            dataContext.SubmitChanges();
                            break;
                        case -2:
                            invWH.ReceivedLast02 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case -3:
                            invWH.ReceivedLast03 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case -4:
                            invWH.ReceivedLast04 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case -5:
                            invWH.ReceivedLast05 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case -6:
                            invWH.ReceivedLast06 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case -7:
                            invWH.ReceivedLast07 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case -8:
                            invWH.ReceivedLast08 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case -9:
                            invWH.ReceivedLast09 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case -10:
                            invWH.ReceivedLast10 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case -11:
                            invWH.ReceivedLast11 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case -12:
                            invWH.ReceivedLast12 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        // Positive periods write the This columns, mirroring the reader's mapping,
                        // so a value written for a period is read back from the same column.
                        case 1:
                            invWH.ReceivedThis01 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case 2:
                            invWH.ReceivedThis02 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case 3:
                            invWH.ReceivedThis03 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case 4:
                            invWH.ReceivedThis04 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case 5:
                            invWH.ReceivedThis05 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case 6:
                            invWH.ReceivedThis06 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case 7:
                            invWH.ReceivedThis07 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case 8:
                            invWH.ReceivedThis08 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case 9:
                            invWH.ReceivedThis09 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case 10:
                            invWH.ReceivedThis10 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        case 11:
                            invWH.ReceivedThis11 = Amount;
                            dataContext.SubmitChanges();
                            break;
                        // Period 12 is the highest mapped case, and a larger value leaves the
                        // switch without any write.
                        case 12:
                            invWH.ReceivedThis12 = Amount;
                            dataContext.SubmitChanges();
                            break;
                    }
                }
            }
            catch (Exception) { throw; }
        }
        
        /// <summary>
        /// Returns the cost figure for one item, warehouse and period from CostThis01 to
        /// CostThis12. Unlike the received reader it has no negative cases, so Period = -1 returns
        /// 0 without a query, while Period = 4 reads CostThis04. Like that reader, it opens and
        /// disposes its own context per call.
        /// </summary>
        public static double GetCurrentCostPeriodValue(string ItemCode, string WareHouse, int Period)
		{
            // This is the value returned when no case matches, which includes 0 and every negative
            // period.
            double PeriodValue = 0;
            // This uses the same try and rethrow structure as the other methods, so connection,
            // lookup and conversion errors reach the caller unchanged.
            try
            {
                // The context is disposed at the end of the using block, also when Single throws.
                using (FeroxDataContext dataContext = new FeroxDataContext())
                {
                    // Only positive periods are mapped here, one case per CostThis column. No case
                    // reads a cost figure for a negative period.
                    switch (Period)
                    {
                        // Uses the same Single lookup as the received reader, so a missing or
                        // duplicated item and warehouse row is passed on through the catch.
                        case 1:
                            // Both key comparisons are translated into the database query, so
                            // matching follows the database's string comparison rules rather than
                            // C# string equality.
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.CostThis01).Single();
                            break;
                        case 2:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.CostThis02).Single();
                            break;
                        case 3:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.CostThis03).Single();
                            break;
                        case 4:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.CostThis04).Single();
                            break;
                        case 5:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.CostThis05).Single();
                            break;
                        case 6:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.CostThis06).Single();
                            break;
                        case 7:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.CostThis07).Single();
                            break;
                        case 8:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.CostThis08).Single();
                            break;
                        case 9:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.CostThis09).Single();
                            break;
                        case 10:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.CostThis10).Single();
                            break;
                        case 11:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.CostThis11).Single();
                            break;
                        case 12:
                            PeriodValue = dataContext.InventoryWarehouses.Where(invWH => invWH.PartNumber == ItemCode && invWH.WareHouse == WareHouse).Select(invWH => (double)invWH.CostThis12).Single();
                            break;
                    }
                }
            }
            catch (Exception) { throw; }
            // As in the received reader, 0 covers a stored zero and an unknown period alike;
            // failures are passed on to the caller.
            return PeriodValue;
		}
    }
}
