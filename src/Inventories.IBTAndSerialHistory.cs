/*
 * Two static lookups load inventory history for one part number from FeroxDataContext and return
 * fully loaded lists. GetItemIBTHistory pairs transfer lines with their headers and sorts them
 * newest first. GetItemSerialNumbers reads serial number rows of chosen object types. Each method
 * opens and disposes its own context and calls ToList inside the using block, so no query runs
 * after disposal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DevExpress.Spreadsheet;

using MelvinixDataLib;

using MelvinixTasks;

namespace MiraLin
{
    public partial class Inventories
    {
        /// <summary>
        /// Method populates the ItemIBTHistory return list
        /// </summary>
        /// <param name="PartNumber"></param>
        /// <returns></returns>
        public static List<ItemIBTHistory> GetItemIBTHistory(string PartNumber)
        {
            List<ItemIBTHistory> _rtn = new List<ItemIBTHistory>();

            using (FeroxDataContext _db = new FeroxDataContext())
            {
                // This is an inner join on IBTNumber, so a line with no matching header is left
                // out of the results.
                var resultsA = from _line in _db.TransfersIBTLines
                               join
                                    _hdr in _db.TransfersIBTHeaders
                               on
                                    _line.IBTNumber equals _hdr.IBTNumber
                               select new { T = _line, B = _hdr };

                // The part filter and the ordering are part of the query that ToList runs.
                // Warehouse codes are trimmed of padding, and a transfer dated later comes before
                // an earlier one.
                var results = resultsA.Where(h => h.T.PartNumber == PartNumber).Select(x => new ItemIBTHistory
                {
                    IBTDate = (DateTime)x.B.IBTDate,
                    AliasItemCode = x.T.AliasItemcode,
                    ConsQty = (double)x.T.ConsTransQty,
                    IBTNo = x.B.IBTNumber,
                    IBTTo = x.B.CustomerName,
                    OwnQty = (double)x.T.OHTransQty,
                    Processed = x.B.Processed,
                    Total = (double)x.T.Total,
                    Warehouse = x.T.Warehouse.Trim(),
                    Cancelled = x.B.TransactionCancelled
                }).OrderByDescending(x => x.IBTDate).ToList();

                _rtn = results;
            }

            // The list is empty, not null, when no line matches the part number.
            return _rtn;
        }

        /// <summary>
        /// Method populates the InvSerialNoList
        /// </summary>
        /// <param name="Partnumber"></param>
        /// <returns></returns>
        public static List<InvSerialNoList> GetItemSerialNumbers(string Partnumber)
        {
            List<InvSerialNoList> _serialNumbers = new List<InvSerialNoList>();


            using (FeroxDataContext _db = new FeroxDataContext())
            {

                // Only rows whose Objecttype is GRV, NONE or ETR are kept, and rows of any other
                // object type are excluded.
                _serialNumbers = _db.InventorySerialNumbers.Where(T => T.PartNumber == Partnumber && (T.Objecttype == "GRV" || T.Objecttype == "NONE" || T.Objecttype == "ETR")).Select(T => new InvSerialNoList
                {
                    AltSerNo = T.AlternateSerialNumber,
                    CostPrice = (double)T.CostPrice,
                    GRVNo = T.GRVNumber,
                    SerialNo = T.SerialNumber,
                    Warehouse = T.Warehouse.Trim(),
                    FARegID = (int)T.FARegID
                }).ToList();

            }
            return _serialNumbers;
        }
    }
}
