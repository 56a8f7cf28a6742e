using System.Collections.Generic;
using System.Linq;
using MelvinixShared;

namespace MelvinixGC
{
    /// <summary>Gift cards: the cards to issue (GCLists) and the cards scanned for a payment (GCBarcode).</summary>
    public class GC
    {
        /// <summary>A gift card to issue: its item, value and the buyer's contact details.</summary>
        public class GCLists
        {
            public string PartNumber { get; set; }
            public double Selling { get; set; }
            public string CustName { get; set; }
            public string CustContact { get; set; }
            public string CustMail { get; set; }
        }

        /// <summary>A scanned gift card and its balance.</summary>
        public class GCBarcode
        {
            public string Barcode { get; set; }
            public decimal Balance { get; set; }
        }
    }

    /// <summary>Base of the gift card module's forms: licensed by PubClass.GiftCardM.</summary>
    public class GiftCardForm : LicensedModuleForm
    {
        public GiftCardForm(string caption) : base("Gift Card", () => global::melvinix.PubClass.GiftCardM, caption)
        {
        }
    }

    /// <summary>Issues the gift cards in GCList.</summary>
    public class frmCardPurchase : GiftCardForm
    {
        public List<GC.GCLists> GCList { get; set; } = new List<GC.GCLists>();

        public frmCardPurchase() : base("Gift Card Purchase") { }

        protected override object LoadModuleData()
        {
            return GCList;
        }
    }

    /// <summary>Takes Amount off the scanned cards (Barcodes); reports what was taken and from which cards.</summary>
    public class frmCardSales : GiftCardForm
    {
        public decimal Amount { get; set; }
        public decimal AmountDeducted { get; set; }
        public int NoOfCards { get; set; }
        public List<GC.GCBarcode> Barcodes { get; set; } = new List<GC.GCBarcode>();
        public List<string> CardsDeducted { get; set; } = new List<string>();
        public string CustName { get; set; }
        public string CustCell { get; set; }
        public string CustMail { get; set; }

        public frmCardSales() : base("Gift Card Sale") { }

        protected override object LoadModuleData()
        {
            decimal left = Amount;
            foreach (GC.GCBarcode card in Barcodes.Where(b => b.Balance > 0))
            {
                if (left <= 0) break;
                decimal take = card.Balance < left ? card.Balance : left;
                card.Balance -= take;
                left -= take;
                CardsDeducted.Add(card.Barcode);
            }
            AmountDeducted = Amount - left;
            return Barcodes;
        }
    }

    /// <summary>Scans gift cards against AmountDue; CardsScanned tells whether any were taken.</summary>
    public class frmScanBarcodeN : GiftCardForm
    {
        public double AmountDue { get; set; }
        public List<GC.GCBarcode> Barcodes { get; set; } = new List<GC.GCBarcode>();
        public bool CardsScanned { get; set; }

        public frmScanBarcodeN() : base("Scan Gift Cards") { }

        protected override object LoadModuleData()
        {
            gridData.ReadOnly = false;
            gridData.AllowUserToAddRows = true;
            System.ComponentModel.BindingList<GC.GCBarcode> list = new System.ComponentModel.BindingList<GC.GCBarcode>(Barcodes);
            list.ListChanged += (s, e) => CardsScanned = Barcodes.Count > 0;
            return list;
        }
    }
}
