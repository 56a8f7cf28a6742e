using System;
using System.Linq;
using MelvinixDataLib;

namespace MelvinixTransfers
{
    /// <summary>
    /// An inter-branch (consignment) transfer: stock sent to a customer or branch account. IsNew starts
    /// one; otherwise IWTNumber opens the stored transfer. Save writes TransfersIBTHeader and its
    /// TransfersIBTLines; a new transfer is numbered "IBT" and its ID, e.g. IBT000007. A processed or
    /// cancelled transfer opens read-only. The form is MiraLin.frmCustomerStockDocument; its extra
    /// field is the warehouse.
    /// </summary>
    public partial class frmIBTcs : MiraLin.frmCustomerStockDocument<TransfersIBTHeader, TransfersIBTLine>
    {
        public bool IsNew { get; set; }
        public string IWTNumber { get; set; } = "";

        public frmIBTcs()
            : base("Inter-Branch Transfer", "Transfer", "Warehouse", "OHTransQty", "UnitCost", "Unit cost")
        {
        }

        protected override bool IsNewDocument => IsNew || string.IsNullOrWhiteSpace(IWTNumber);
        protected override string DocumentName => "Transfer " + IWTNumber;
        protected override TransfersIBTHeader NewHeader() => new TransfersIBTHeader { CustomerNumber = (CustomerNumber ?? "").Trim(), IBTDate = DateTime.Now, UserName = melvinix.PubClass.PUserName };
        protected override TransfersIBTHeader FindHeader() => db.TransfersIBTHeaders.FirstOrDefault(x => x.IBTNumber == IWTNumber.Trim());
        protected override IQueryable<TransfersIBTLine> FindLines() => db.TransfersIBTLines.Where(x => x.IBTNumber == header.IBTNumber).OrderBy(x => x.ID);
        protected override int LineID(TransfersIBTLine l) => l.ID;

        /// <summary>A new transfer starts in the user's warehouse; a stored one shows its lines' warehouse.</summary>
        protected override void ShowHeader()
        {
            txtExtra.Text = header.ID == 0 ? melvinix.PubClass.PMyDefaultWH ?? "" : lines.Select(l => l.Warehouse).FirstOrDefault() ?? "";
            txtNumber.Text = header.IBTNumber ?? "";
            txtCustomerNumber.Text = header.CustomerNumber ?? "";
            bool locked = header.Processed || header.TransactionCancelled || header.TransactionClosed;
            txtCustomerNumber.ReadOnly = txtExtra.ReadOnly = gridLines.ReadOnly = locked;
            gridLines.AllowUserToDeleteRows = btnAddLine.Enabled = !locked;
            btnSave.Enabled = !locked;
        }

        /// <summary>An entered item code brings its description and cost; the total follows qty and cost.</summary>
        protected override void FillLine(TransfersIBTLine l)
        {
            Inventory item = NewItem(l.PartNumber, l.Description);
            if (item != null)
            {
                l.Description = item.Description;
                if (l.UnitCost == 0) l.UnitCost = item.StandardCost ?? 0;
            }
            l.Total = (l.OHTransQty ?? 0) * l.UnitCost;
        }

        /// <summary>Stores the transfer and its lines; returns false when something is missing.</summary>
        public override bool Save()
        {
            Customer c = CheckDocument(l => !string.IsNullOrWhiteSpace(l.PartNumber) && (l.OHTransQty ?? 0) > 0);
            if (c == null)
            {
                return false;
            }
            header.CustomerNumber = c.CustomerNumber;
            header.CustomerName = c.CustomerName;
            header.AddressCode = c.AddressCode;
            header.Address1 = c.Address1;
            header.Address2 = c.Address2;
            header.Address3 = c.Address3;
            header.Address4 = c.Address4;
            header.Vatable = c.Vatable ?? true;
            if (header.ID == 0)
            {
                db.TransfersIBTHeaders.InsertOnSubmit(header);
                db.SubmitChanges();
                header.IBTNumber = "IBT" + header.ID.ToString("D6");
            }
            foreach (TransfersIBTLine l in lines.Where(l => !string.IsNullOrWhiteSpace(l.PartNumber)))
            {
                l.IBTNumber = header.IBTNumber;
                l.PartNumber = l.PartNumber.Trim();
                l.Warehouse = txtExtra.Text.Trim();
                if (l.ID == 0) db.TransfersIBTLines.InsertOnSubmit(l);
            }
            db.SubmitChanges();
            IWTNumber = txtNumber.Text = header.IBTNumber;
            IsNew = false;
            return true;
        }
    }
}
