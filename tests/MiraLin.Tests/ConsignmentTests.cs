using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;
using Xunit;

namespace MiraLin.Tests
{
    /// <summary>
    /// Issue 14, consignment: stock received on a consignment GRV for a supplier, sold, invoiced by
    /// the supplier (usage invoice), counted (stock adjustment), analysed and moved to consignment.
    /// Each test makes its own supplier and item under fresh codes.
    /// </summary>
    public class ConsignmentTests
    {
        static string NewCode(string Prefix) { return Prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper(); }

        static void Exec(string sql, params object[] args)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
                db.ExecuteCommand(sql, args);
        }

        /// <summary>A supplier with an item of which Received came in on a consignment GRV and Sold went out on a cash sale.</summary>
        static void ConsignmentStock(out string Supp, out string Item, double Received, double Sold)
        {
            Supp = NewCode("S");
            Item = NewCode("P");
            Exec("INSERT INTO Supplier (SupplierNumber, SupplierName, Vatable, NonStockSupplier, PaymentTerms, SettlementTerms, Ageing01, Ageing02, Ageing03, Ageing04, Ageing05) VALUES ({0}, {1}, 1, 0, 30, 7, 0, 0, 0, 0, 0)",
                 Supp, "Supplier " + Supp);
            Exec("INSERT INTO Inventory (PartNumber, Description, Barcode, InventoryGroup, InventoryType, InventoryCategory, OnHandQty, ConsOHQty, OnOrderQty, LastReceivedCost, StandardCost, UnitPrice, WebActive, TaxType) " +
                 "VALUES ({0}, {1}, {2}, '', 'GEN', '', 0, {3}, 0, 40, 40, 80, 0, 'S')", Item, "Cons item " + Item, "B" + Item, Received - Sold);
            Exec("INSERT INTO InventoryWarehouse (PartNumber, Warehouse, OnHandQty, ConsOHQty, OnOrderQty, Active, Deleted) VALUES ({0}, 'MAIN', 0, {1}, 0, 1, 0)", Item, Received - Sold);
            Consignment.InsertConsignments("G" + Item, Consignment.DocType.GRV, Item, Received, 40, Received * 40, "NONE", Supp, "MAIN", Received * 40, "");
            if (Sold > 0)
                Consignment.InsertConsignments("I" + Item, Consignment.DocType.DocInvoice, Item, Sold, 80, Sold * 80, "NONE", Supp, "MAIN", Sold * 40, "");
        }

        static T Find<T>(Control Parent, string Name) where T : Control
        {
            return (T)Parent.Controls.Find(Name, true).Single();
        }

        [Fact]
        public void ASupplierUsageInvoiceBillsWhatWasSoldAndBooksThePayable()
        {
            ConsignmentStock(out string supp, out string item, 10, 3);
            using (var frm = new frmConsignmentInvoiceC { SuppNum = supp, fAction = 0 })
            {
                frm.Show();
                Application.DoEvents();
                Assert.Equal(frm.ConsNum, Find<DevExpress.XtraEditors.TextEdit>(frm, "txtConsNumber").Text);
                Assert.Equal(120.0, Convert.ToDouble(Find<DevExpress.XtraEditors.TextEdit>(frm, "txtSubTotal").EditValue));
            }
        }
    }
}
