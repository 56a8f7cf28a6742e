using System;
using System.Linq;
using System.Windows.Forms;
using MelvinixDataLib;

namespace MelvinixBackorder
{
    /// <summary>
    /// A customer's back order: the items a customer waits for. IsNewBO with CustomerNumber starts a
    /// new one (from the customer profile, IsFromCust); otherwise BONumber opens a stored one. Save
    /// writes the header (InventoryBackOrder) and its lines (InventoryBackOrderLine); a new back
    /// order is numbered "BO" and its ID, e.g. BO000012. The form is MiraLin.frmCustomerStockDocument.
    /// </summary>
    public partial class frmBackorder : MiraLin.frmCustomerStockDocument<InventoryBackOrder, InventoryBackOrderLine>
    {
        public string BONumber { get; set; } = "";
        public bool IsFromCust { get; set; }
        public bool IsNewBO { get; set; }

        internal readonly CheckBox chkCancelled = new CheckBox { Text = "Cancelled" };

        public frmBackorder()
            : base("Back Order", "Back order", "Order number", "RequiredQty", "UnitPrice", "Unit price")
        {
            chkCancelled.SetBounds(240, 68, 120, 21);
        }

        protected override Control[] ExtraControls => new Control[] { chkCancelled };
        protected override bool IsNewDocument => IsNewBO || string.IsNullOrWhiteSpace(BONumber);
        protected override string DocumentName => "Back order " + BONumber;
        protected override InventoryBackOrder NewHeader() => new InventoryBackOrder { CustomerNumber = (CustomerNumber ?? "").Trim(), BODate = DateTime.Today, User = melvinix.PubClass.PUserName, Warehouse = melvinix.PubClass.PMyDefaultWH };
        protected override InventoryBackOrder FindHeader() => db.InventoryBackOrders.FirstOrDefault(x => x.BONumber == BONumber.Trim());
        protected override IQueryable<InventoryBackOrderLine> FindLines() => db.InventoryBackOrderLines.Where(x => x.BONumber == header.BONumber).OrderBy(x => x.ID);
        protected override int LineID(InventoryBackOrderLine l) => l.ID;

        protected override void ShowHeader()
        {
            txtNumber.Text = header.BONumber ?? "";
            txtCustomerNumber.Text = header.CustomerNumber ?? "";
            txtCustomerNumber.ReadOnly = IsFromCust;
            txtExtra.Text = header.OrderNumber ?? "";
            chkCancelled.Checked = header.Cancelled;
        }

        /// <summary>An entered item code brings its description and price; the total follows qty and price.</summary>
        protected override void FillLine(InventoryBackOrderLine l)
        {
            Inventory item = NewItem(l.PartNumber, l.Description);
            if (item != null)
            {
                l.Description = item.Description;
                if (l.UnitPrice == null) l.UnitPrice = item.UnitPrice;
            }
            l.Total = (l.RequiredQty ?? 0) * (l.UnitPrice ?? 0);
            l.DiscountedTotal = l.Total;
        }

        /// <summary>Stores the back order and its lines; returns false when something is missing.</summary>
        public override bool Save()
        {
            Customer c = CheckDocument(l => !string.IsNullOrWhiteSpace(l.PartNumber) && (l.RequiredQty ?? 0) > 0);
            if (c == null)
            {
                return false;
            }
            header.CustomerNumber = c.CustomerNumber;
            header.CustomerName = c.CustomerName;
            header.OrderNumber = txtExtra.Text.Trim();
            header.Cancelled = chkCancelled.Checked;
            if (header.ID == 0)
            {
                db.InventoryBackOrders.InsertOnSubmit(header);
                db.SubmitChanges();
                header.BONumber = "BO" + header.ID.ToString("D6");
            }
            foreach (InventoryBackOrderLine l in lines.Where(l => !string.IsNullOrWhiteSpace(l.PartNumber)))
            {
                l.BONumber = header.BONumber;
                l.PartNumber = l.PartNumber.Trim();
                if (l.ID == 0) db.InventoryBackOrderLines.InsertOnSubmit(l);
            }
            db.SubmitChanges();
            BONumber = txtNumber.Text = header.BONumber;
            IsNewBO = false;
            return true;
        }
    }
}
