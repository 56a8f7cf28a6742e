/*
 * Builds cost and selling comparison rows for inventory items, reads internal cost variance
 * switches from the inventory parameters, keeps per-part cost layers that are consumed oldest
 * first, and refreshes last received dates from goods-received lines. Each method opens its own
 * FeroxDataContext, except that GetInvVarCostCost can be given an existing SqlConnection, so calls
 * share nothing but the database. GetCostSellingItemList loads the filtered items first, then
 * calls GetLastGRVCost and GetLastSelling for each row, and each of those opens another context.
 * InsertInvVarCost adds or merges the quantity layers that GetInvVarCostCost later draws down and
 * saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;

namespace MiraLin
{
    public partial class Inventories
    {
        #region Cost Analysis

        /// <summary>
        /// Returns items that are not web-active, sorted by part number, with the last GRV cost and
        /// last selling price compared against the stored values. A filter value of "*" or ""
        /// leaves that field unfiltered. Any other value matches case-insensitively after trimming
        /// both sides. Brand is compared against InventoryCategory.
        /// </summary>
        public static List<ItemCostAnalysis> GetCostSellingItemList(string Group, string Type, string Brand)
        {
            List<ItemCostAnalysis> xItemCA = new List<ItemCostAnalysis>();

            using (FeroxDataContext db = new FeroxDataContext())
            {
                var builder = PredicateBuilder.True<Inventory>();

                if (Group != "*" && Group != "")
                {
                    builder = builder.And(I => I.InventoryGroup.ToUpper().Trim() == Group.ToUpper().Trim());
                }

                if (Type != "*" && Type != "")
                {
                    builder = builder.And(I => I.InventoryType.ToUpper().Trim() == Type.ToUpper().Trim());
                }

                if (Brand != "*" && Brand != "")
                {
                    builder = builder.And(I => I.InventoryCategory.ToUpper().Trim() == Brand.ToUpper().Trim());
                }

                builder = builder.And(I => I.WebActive == false);

                xItemCA = (from x in db.Inventories.Where(builder)
                           select new ItemCostAnalysis
                           {
                               // Null part numbers and descriptions become "NA", and missing costs
                               // and prices become 0. Missing dates become the time of the query,
                               // so a missing date cannot be told apart from the current time.
                               // LastGRVCost, LastSelling and both variance flags are placeholders
                               // that the loop below fills in.
                               PartNumber = x.PartNumber == null ? "NA" : x.PartNumber,
                               Description = x.Description == null ? "NA" : x.Description,
                               Barcode = x.Barcode,
                               StandardCost = x.StandardCost == null ? 0 : (double)x.StandardCost,
                               LastReceivedCost = x.LastReceivedCost == null ? 0 : (double)x.LastReceivedCost,
                               LastGRVCost = 0,
                               Selling = x.UnitPrice == null ? 0 : (double)x.UnitPrice,
                               LastSelling = 0,
                               CostVariance = false,
                               SellingVariance = false,
                               OnHand = (double)x.OnHandQty,
                               LastSellingDate = x.LastSellingDate == null ? DateTime.Now : (DateTime)x.LastSellingDate,
                               LastReceivedDate = x.LastReceivedDate == null ? DateTime.Now : (DateTime)x.LastReceivedDate,
                               LastActionDate = x.LastActionDate == null ? DateTime.Now : (DateTime)x.LastActionDate
                           }).OrderBy(x => x.PartNumber).ToList();

                // Each row triggers two further lookups, each in its own context. A part number
                // that was replaced by "NA" is looked up as the literal "NA".
                foreach (ItemCostAnalysis ica in xItemCA)
                {
                    ica.LastGRVCost = GetLastGRVCost(ica.PartNumber);
                    ica.LastSelling = GetLastSelling(ica.PartNumber);

                    // The doubles are compared exactly, so any difference, even in the last digit,
                    // sets a flag. When an item has no GRV line, LastGRVCost is 0, so a stored
                    // LastReceivedCost of 12.50 is flagged as a variance.
                    ica.CostVariance = ica.LastGRVCost == ica.LastReceivedCost ? false : true;
                    ica.SellingVariance = ica.LastSelling == ica.Selling ? false : true;
                }

            }
            return xItemCA;
        }

        /// <summary>
        /// Takes the price and percentage discount from the GRV line with the highest GLineID for
        /// the part, and returns the discounted price. For example, a price of 200 with a discount
        /// of 15 gives 200 - (2 × 15) = 170. The result is rounded to two places only when a
        /// discount applies. The method returns 0 when the part has no GRV lines or when a query
        /// throws, because the exception is swallowed.
        /// </summary>
        public static double GetLastGRVCost(string ItemCode)
        {
            double xReturn = 0;

            using (FeroxDataContext db = new FeroxDataContext())
            {
                if (db.GRVLines.Any(x => x.PartNumber == ItemCode))
                {
                    try
                    {
                        // Discount and price come from two separate queries with the same
                        // ordering, so both read the same newest line.
                        double xDiscount = (from x in db.GRVLines
                                            where x.PartNumber == ItemCode
                                            orderby x.GLineID descending
                                            select (double)x.Discount).FirstOrDefault();

                        double xPrice = (from x in db.GRVLines
                                     where x.PartNumber == ItemCode
                                     orderby x.GLineID descending
                                     select (double)x.Price).FirstOrDefault();

                        if (xDiscount > 0)
                        {
                            xReturn = Math.Round((xPrice - ((xPrice / 100) * xDiscount)), 2);
                        }
                        else
                        {
                            xReturn = xPrice;
                        }


                    }
                    catch (Exception)
                    {

                    }
                }
            }

            return xReturn;            
        }

        /// <summary>
        /// Returns the unit price on the invoice line with the highest ILineID for the part. It
        /// returns 0 when there are no invoice lines or when the query throws.
        /// </summary>
        public static double GetLastSelling(string ItemCode)
        {
            double xReturn = 0;

            using (FeroxDataContext db = new FeroxDataContext())
            {
                if (db.InvoiceLines.Any(x => x.PartNumber == ItemCode))
                {
                    try
                    {
                        xReturn = (from x in db.InvoiceLines
                                   where x.PartNumber == ItemCode
                                   orderby x.ILineID descending
                                   select (double)x.UnitPrice).FirstOrDefault();
                        
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            return xReturn;
        }

        #endregion

        #region Internal Cost Variance
        
        /// <summary>
        /// Reads InternalCostVariance from the first InventoryParameters row. If the table is
        /// empty, FirstOrDefault yields false.
        /// </summary>
        public static bool IsInvVarCostEnabled()
        {
            bool xReturn = false;

            using (FeroxDataContext db = new FeroxDataContext())
            {
                xReturn = (from X in db.InventoryParameters
                           select X.InternalCostVariance).FirstOrDefault();

            }
            return xReturn;
        }

        /// <summary>
        /// Same pattern as above, reading IgnoreICVMessage, and it also yields false for an empty
        /// table.
        /// </summary>
        public static bool IsInvVarCostWarningDisabled()
        {
            bool xReturn = false;

            using (FeroxDataContext db = new FeroxDataContext())
            {
                xReturn = (from X in db.InventoryParameters
                           select X.IgnoreICVMessage).FirstOrDefault();

            }
            return xReturn;
        }

        /// <summary>
        /// Returns the InternalCostVariance flag, but forces it to false once ICVFinalDate is
        /// earlier than the current time.
        /// </summary>
        public static bool IsInvVarCostAndDateEnabled()
        {
            bool xReturn = false;

            using (FeroxDataContext db = new FeroxDataContext())
            {
                InventoryParameter xIP = new InventoryParameter();
                xIP = (from X in db.InventoryParameters
                        select X).FirstOrDefault();

                xReturn = xIP.InternalCostVariance;

                if (xIP.ICVFinalDate < DateTime.Now)
                {
                    xReturn = false;
                }
            }
            return xReturn;
        }

        /// <summary>
        /// True when a cost layer exists for the part, matched case-insensitively after trimming,
        /// whose ActualCost equals the given cost exactly after the decimal is converted to double.
        /// </summary>
        public static bool IsInvVarCostTable(string PartNumber, decimal ActualCost)
        {
            using (FeroxDataContext db = new FeroxDataContext())
            {
                InventoryVarCost xInvVarCost = (from C in db.InventoryVarCosts
                                        where C.PartNumber.ToUpper().Trim() == PartNumber.ToUpper().Trim() &&
                                        C.ActualCost == (double)ActualCost
                                        select C).FirstOrDefault();

                return xInvVarCost == null ? false : true;
            }
                
        }

        /// <summary>
        /// True when the part has at least one cost layer with quantity still remaining.
        /// </summary>
        public static bool IsInvVarCostTable(string PartNumber)
        {
            using (FeroxDataContext db = new FeroxDataContext())
            {
                InventoryVarCost xInvVarCost = (from C in db.InventoryVarCosts
                                                where C.PartNumber.ToUpper().Trim() == PartNumber.ToUpper().Trim() &&
                                                C.Quantity > 0
                                                select C).FirstOrDefault();

                return xInvVarCost == null ? false : true;
            }

        }

        /// <summary>
        /// When a layer with the same part and cost already exists, the quantity is added to it.
        /// The merged layer keeps its original DateReceived, so the added stock is consumed at that
        /// older position. For example, an existing layer of 10 at 5.00 plus an insert of 4 at 5.00
        /// becomes 14. Otherwise a new layer is created and dated now.
        /// </summary>
        public static void InsertInvVarCost(string PartNumber, double ActualCost, decimal Quantity)
        {
            using (FeroxDataContext db = new FeroxDataContext())
            {
                // The existence check runs in its own context, so the row is read again here to be
                // tracked by db. That lets SubmitChanges below save the new quantity.
                if (Inventories.IsInvVarCostTable(PartNumber, (decimal)ActualCost))
                {
                    InventoryVarCost xInvVarCost = new InventoryVarCost();

                    xInvVarCost = (from C in db.InventoryVarCosts
                                  where C.PartNumber.ToUpper().Trim() == PartNumber.ToUpper().Trim() &&
                                  C.ActualCost == (double)ActualCost
                                  select C).FirstOrDefault();

                    xInvVarCost.Quantity = xInvVarCost.Quantity + Quantity;                
                }
                else
                {
                    InventoryVarCost xInvVarCost = new InventoryVarCost();

                    xInvVarCost.ActualCost = ActualCost;
                    xInvVarCost.DateReceived = DateTime.Now;
                    xInvVarCost.PartNumber = PartNumber;
                    xInvVarCost.Quantity = Quantity;

                    db.InventoryVarCosts.InsertOnSubmit(xInvVarCost);                
                }
                db.SubmitChanges();
            }          
        }

        public static void UpdateInvVarCostQty(string PartNumber, decimal Quantity)
        {

        }

        /// <summary>
        /// Consumes the requested quantity from the part's layers, oldest DateReceived first,
        /// reduces their stored quantities, and saves them. It returns the total cost of the
        /// consumed stock in [0] and the quantity that no layer could cover in [1]. For example,
        /// with layers 3 at 10 and 5 at 12, a request for 6 costs 30 + 36 = 66 and leaves the
        /// second layer at 2, giving [66, 0]. A request for 10 gives [90, 2].
        /// </summary>
        public static double[] GetInvVarCostCost(string PartNumber, decimal Quantity, System.Data.SqlClient.SqlConnection conn = null)
        {
            double[] xReturn = new double[2];
            
            // When a connection is supplied, the context is built on it instead of opening its
            // own.
            using (FeroxDataContext db = (conn == null ? new FeroxDataContext() : new FeroxDataContext(conn)))
            {
                List<InventoryVarCost> xInvVarCostList = new List<InventoryVarCost>();

                xInvVarCostList = (from x in db.InventoryVarCosts
                      where x.PartNumber.ToUpper().Trim() == PartNumber.ToUpper().Trim() &&                      
                      x.Quantity > 0
                      orderby x.DateReceived
                      select x).ToList();

                decimal xOnHand = xInvVarCostList.Sum(x => x.Quantity);
                decimal xQty = Quantity;
                double xCost = 0;

                foreach (InventoryVarCost xInvVarCost in xInvVarCostList)
                {
                    // When the remaining request equals a layer's quantity, that layer is zeroed
                    // and the loop continues with xQty at 0. The next layer then takes the else
                    // branch with nothing to subtract, and the loop stops. Zeroed layers drop out
                    // of later queries because those require Quantity > 0.
                    if (xQty >= xInvVarCost.Quantity)
                    {
                        xCost = xCost + ((double)xInvVarCost.Quantity * xInvVarCost.ActualCost);
                        xQty = xQty - xInvVarCost.Quantity;
                        xInvVarCost.Quantity = 0;
                    }
                    else
                    {
                        xInvVarCost.Quantity = xInvVarCost.Quantity - xQty;
                        xCost = xCost + ((double)xQty * xInvVarCost.ActualCost);
                        xQty = 0;
                        break;
                    }

                }

                // Persists every reduced layer quantity. With no layers, nothing changes and the
                // method returns [0, Quantity].
                db.SubmitChanges();

                xReturn[0] = xCost;
                xReturn[1] = (double)xQty;
            }
            return xReturn;
        }

        #endregion

        #region LAST RECEIVED DATE
        /// <summary>
        /// For every stock item with quantity on hand, sets the last received date to the latest
        /// delivery date among its GRV lines. Items whose LotSize is true are treated as alias
        /// items, and a null LotSize counts as false. For alias items, the date is set on each
        /// alias row that has stock on hand. Other items have the date set on the Inventory row
        /// itself.
        /// </summary>
        public static void UpdateLastReceivedDate()
        {
            using (FeroxDataContext db = new FeroxDataContext())
            {
                List<LRDUpdate> xLRDUpdate = new List<LRDUpdate>();
                // The candidate list is materialized first, so the queries and saves inside the
                // loop do not run while this result is still being read.
                xLRDUpdate = (from x in db.Inventories
                              where x.OnHandQty > 0 && x.NonStockItem == false
                                 select new LRDUpdate { ItemCode = x.PartNumber, IsAlias = x.LotSize ?? false }).ToList();

                foreach (LRDUpdate item in xLRDUpdate)
                {
                   
                    // An exception for one item is swallowed and the loop moves on. Rows already
                    // saved by earlier SubmitChanges calls stay saved.
                    try
                    {
                        if (item.IsAlias == true)
                        {
                            List<string> xListAlias = (from x in db.InventoryAlias
                                                       where x.Itemcode == item.ItemCode &&
                                                        x.OnHandQty > 0
                                                       select x.Alias).ToList();

                            foreach (string Aitem in xListAlias)
                            {

                                // The latest delivery date among GRV lines for this item and
                                // alias, found by ordering on the GRV header's DeliveryDate. It is
                                // null when no line matches.
                                DateTime? xGRVLine = (from x in db.GRVLines
                                                      where x.PartNumber.ToUpper().Trim() == item.ItemCode &&
                                                      x.AliasItemcode.ToUpper().Trim() == Aitem.ToUpper().Trim()
                                                      orderby x.GRVHeader.DeliveryDate descending
                                                      select x.GRVHeader.DeliveryDate).FirstOrDefault();


                                InventoryAlia xInvAl = (from x in db.InventoryAlias
                                                        where x.Itemcode == item.ItemCode &&
                                                        x.Alias.ToUpper().Trim() == Aitem.ToUpper().Trim()
                                                        select x).FirstOrDefault();

                                // When no matching GRV line or alias row exists, the alias keeps
                                // its current date.
                                if (xInvAl != null && xGRVLine != null)
                                {
                                    xInvAl.LastReceivedDate = (DateTime)xGRVLine;
                                    db.SubmitChanges();
                                }

                            }
                        }
                        else
                        {
                            // The latest delivery date across all of the item's GRV lines, or null
                            // when there are none.
                            DateTime? xGRVLine = (from x in db.GRVLines
                                                  where x.PartNumber.ToUpper().Trim() == item.ItemCode
                                                  orderby x.GRVHeader.DeliveryDate descending
                                                  select x.GRVHeader.DeliveryDate).FirstOrDefault();

                            Inventory xInv = (from x in db.Inventories
                                              where x.PartNumber == item.ItemCode
                                              select x).FirstOrDefault();

                            // Each updated item is saved immediately rather than once at the end.
                            if (xInv != null && xGRVLine != null)
                            {
                                xInv.LastReceivedDate = xGRVLine;
                                db.SubmitChanges();
                            }
                        }
                    }
                    catch (Exception)
                    {
                       
                    }

                }


            }
        }
        #endregion
    }
}
