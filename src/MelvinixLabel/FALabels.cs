/*
 * Builds label rows from inventory, variant and serial-number records and prints them as a
 * DocReport on DocReport.LabelPrinter. Each printing method looks up its records, makes Label rows
 * through Price and Copies or SerialLabels, and hands them to Print. Print skips an empty list, so
 * an unknown code prints nothing and raises no error. CreateNewBarcode instead writes a computed
 * in-store barcode back to the item with plain SQL.
 */
using MelvinixDataLib;
using MelvinixPrinting;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvinixLabel
{
    /// <summary>Item, variant (alias) and serial-number labels, one label a row, printed on the user's label printer.</summary>
    public static class FALabels
    {
        /// <summary>
        /// One printed label; Price is already formatted text, empty when prices are not printed.
        /// </summary>
        public class Label
        {
            public string Code { get; set; }
            public string Barcode { get; set; }
            public string Description { get; set; }
            public string Serial { get; set; }
            public string Price { get; set; }
        }

        /// <summary>The labels as a report: width and height (mm) of the label stock in the title.</summary>
        public static DocReport LabelReport(List<Label> labels, int Width, int Height)
        {
            DocReport r = new DocReport("Labels " + Width + "x" + Height);
            r.DataSource = labels;
            r.Columns("Code:Code", "Barcode:Barcode", "Description:Description", "Serial:Serial", "Price:Price");
            return r;
        }

        static void Print(List<Label> labels, int Width, int Height)
        {
            // A null LabelPrinter is passed on as an empty printer name.
            if (labels.Count > 0) LabelReport(labels, Width, Height).Print(DocReport.LabelPrinter ?? "");
        }

        /// <summary>The selling price (or the special price while it runs), or nothing when prices are not printed.</summary>
        static string Price(Inventory item, double selling, bool PrintPrice, bool Special)
        {
            if (!PrintPrice) return "";
            // A special runs when it is above 0, its start is not after now (no start means
            // already started) and its end is not before today's date (no end means open-ended). A
            // special ending today therefore still applies all day.
            bool running = Special && item != null && item.SpecialPrice > 0 && (item.SpecialPriceFromDate ?? DateTime.MinValue) <= DateTime.Now && (item.SpecialPriceToDate ?? DateTime.MaxValue) >= DateTime.Today;
            return DocReport.Amount(running ? item.SpecialPrice : selling);
        }

        /// <summary>
        /// The same Label object is repeated qty times; a zero or negative qty gives no labels.
        /// </summary>
        static List<Label> Copies(Label l, int qty) { return Enumerable.Range(0, Math.Max(0, qty)).Select(i => l).ToList(); }

        public static void PrintAliasLabels(string AliasItemcode, int Qty, bool PrintPrice, byte[] Logo, int Width, int Height, bool Special)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                InventoryAlia a = db.InventoryAlias.FirstOrDefault(x => x.Alias == AliasItemcode.Trim());
                if (a == null) return;
                Inventory item = db.Inventories.FirstOrDefault(x => x.PartNumber == a.Itemcode);
                // Parts are joined with spaces and trimmed, so with no item, colour Red and size L
                // the description is "Red L". The variant's AltSelling is the normal price, while
                // the special comes from the main item.
                Print(Copies(new Label { Code = a.Alias, Barcode = a.AliasBarcode, Description = (item?.Description + " " + a.Colour + " " + a.Size).Trim(),
                                         Price = Price(item, a.AltSelling, PrintPrice, Special) }, Qty), Width, Height);
            }
        }

        public static void PrintGeneralLabelByBC(string Barcode, int Qty, bool PrintPrice, byte[] Logo, int Width, int Height, bool Special)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                Inventory item = db.Inventories.FirstOrDefault(x => x.Barcode == Barcode.Trim());
                if (item == null) return;
                Print(Copies(new Label { Code = item.PartNumber, Barcode = item.Barcode, Description = item.Description, Price = Price(item, item.UnitPrice ?? 0, PrintPrice, Special) }, Qty), Width, Height);
            }
        }

        static List<Label> SerialLabels(MelvinixDataContext db, IEnumerable<InventorySerialNumber> serials, bool PrintPrice, bool Special)
        {
            // The serials are loaded first, then each one's item is looked up, giving one label
            // per serial; barcode and description stay null when the item is missing.
            return serials.ToList().Select(s =>
            {
                Inventory item = db.Inventories.FirstOrDefault(x => x.PartNumber == s.PartNumber);
                return new Label { Code = s.PartNumber, Barcode = item?.Barcode, Description = item?.Description, Serial = s.SerialNumber, Price = Price(item, item?.UnitPrice ?? 0, PrintPrice, Special) };
            }).ToList();
        }

        /// <summary>The label of a registered firearm (licensed module), by its register number.</summary>
        public static void PrintSerialLabel(int FARegID, byte[] Logo, int Width, int Height, bool PrintPrice, bool Special)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
                Print(SerialLabels(db, db.InventorySerialNumbers.Where(x => x.FARegID == FARegID), PrintPrice, Special), Width, Height);
        }

        public static void PrintSerialLabelNONFA(string SerialNumber, byte[] Logo, int Width, int Height, bool PrintPrice, bool Special)
        {
            // Take(1) limits this to one label even when the serial number repeats.
            using (MelvinixDataContext db = new MelvinixDataContext())
                Print(SerialLabels(db, db.InventorySerialNumbers.Where(x => x.SerialNumber == SerialNumber.Trim()).Take(1), PrintPrice, Special), Width, Height);
        }

        /// <summary>The labels of the firearms sold on an invoice (licensed module).</summary>
        public static void PrintFALabels(string InvoiceNumber)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Only positive register IDs are kept, and serials without one are compared as 0,
                // so they never match; these labels print without prices.
                List<int> regs = db.InvoiceSerials.Where(x => x.InvoiceNumber == InvoiceNumber.Trim() && x.FARegID > 0).Select(x => x.FARegID).ToList();
                Print(SerialLabels(db, db.InventorySerialNumbers.Where(x => regs.Contains(x.FARegID ?? 0)), false, false), 0, 0);
            }
        }

        /// <summary>Gives the item a new in-store EAN-13 barcode (20 + its ID + check digit) when its barcode is still OldBarcode.</summary>
        public static void CreateNewBarcode(string OldBarcode, string ItemCode)
        {
            // For ID 7 the twelve digits are 200000000007; weights 1 and 3 alternate from the
            // left, giving 2 + 21 = 23, so the check digit is (10 - 3) % 10 = 7 and the barcode is
            // 2000000000077.
            int id = (int)Sql.Number(null, "SELECT ID FROM Inventory WHERE PartNumber = @p0", ItemCode.Trim());
            string code = "20" + id.ToString("D10");
            int sum = code.Select((c, i) => (c - '0') * (i % 2 == 0 ? 1 : 3)).Sum();
            code += ((10 - sum % 10) % 10).ToString();
            // The update applies only while the stored barcode, with null read as empty, still
            // equals the trimmed OldBarcode, so a barcode changed in the meantime is left as it
            // is; BarcodeChanged is set in the same statement.
            Sql.Exec(null, "UPDATE Inventory SET Barcode = @p0, BarcodeChanged = 1 WHERE PartNumber = @p1 AND ISNULL(Barcode, '') = @p2", code, ItemCode.Trim(), (OldBarcode ?? "").Trim());
        }
    }
}
