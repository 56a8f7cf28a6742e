/*
 * Reads the purchase history of one part number. Received-goods lines are joined to their GRV
 * headers, and order lines are joined to their order headers. Each row becomes a flat history
 * record that mixes header fields with line fields. Each method opens its own data context, runs
 * one join filtered on the exact part number, builds the list inside the using block and returns
 * it. The two methods share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelvinixDataLib;

namespace MiraLin
{
    public partial class Inventories
    {
        public static List<ItemGRVHistory> GetItemGRVHistory(string PartNumber)
        {
            List<ItemGRVHistory> myList = new List<ItemGRVHistory>();

            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                // This is an inner join, so a GRV line whose number has no matching header is left
                // out. ToList runs the query while the context is still open, so the returned list
                // does not depend on the disposed context.
                myList = (from T in dc.GRVLines
                          join B in dc.GRVHeaders on T.GRVNumber equals B.GRVNumber
                          where T.PartNumber == PartNumber
                          select new ItemGRVHistory()
                          {
                              GRVDate = (DateTime)B.DeliveryDate,
                              GRVNo = T.GRVNumber,
                              OrderNo = B.OrderNumber,
                              Price = (double)T.Price,
                              Qty = (double)T.Qty,
                              Supplier = B.SupplierName,
                              Warehouse = B.WarehouseShortName.Trim(),
                              Consignment = (bool)B.IsConsignment,
                          }).ToList();
            }



            return myList;
        }

        public static List<ItemPOHistory> GetItemPOHistory(string Partnumber)
        {
            List<ItemPOHistory> myList = new List<ItemPOHistory>();

            using (MelvinixDataContext dc = new MelvinixDataContext())
            {
                // Order lines are matched to headers by order number, so the same part on two
                // lines of one order gives two rows.
                myList = (from T in dc.OrderLines
                          join B in dc.OrderHeaders on T.OrderNumber equals B.OrderNumber
                          where T.PartNumber == Partnumber
                          select new ItemPOHistory()
                          {

                              Closed = (bool)B.Closed,
                              GRV = B.GRV,
                              Inclusive = (double)B.Inclusive,
                              OrderDate = (DateTime)B.OrderDate,
                              OrderNumber = T.OrderNumber,
                              Price = (double)T.Price,
                              Qty = (int)T.Quantity,
                              Supplier = B.SupplierName,
                              User = B.User
                          }).ToList();


            }

            return myList;
        }
    }
}
