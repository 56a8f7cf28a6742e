/*
 * Handles loyalty discounts on invoice lines. A right-click on a grid row checks the customer's
 * loyalty card and the line's discount and promotion state, then sets which loyalty menu items are
 * visible and shows the popup. The late-discount item opens a discount dialog. On OK it marks the
 * line as a loyalty discount, saves through db, reloads the card number, posts an accrual for that
 * one line and reloads the invoice. Both handlers take the line from bsInvoiceLine.Current, not
 * from the clicked position.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MelvinixDataLib;
using System.Collections.Generic;
using System.Windows.Forms;
using static MelvinixMyBonus.clsLoadTransaction;

namespace MiraLin
{
  public partial class frmInvoiceN : XtraForm, IInvoiceForm
  {
    private void gVLineItems_MouseUp(object sender, MouseEventArgs e)
    {
      if (e.Button != MouseButtons.Right)
      {
        return;
      }
      // Clicks on headers, blank space or other grid parts end here, so the menu only opens over a
      // row.
      if (gVLineItems.CalcHitInfo(e.Location).HitTest != GridHitTest.Row)
      {
        return;
      }
      var invoiceLine = (InvoiceLine)bsInvoiceLine.Current;
      // When either flag is false, a right-click on a row does nothing at all.
      if (melvinix.PubClass.MyBonusM && iInvoiceDiscount)
      {
        if (!Customers.CustomerHasLoyaltyCard(this.IVH.CustomerNumber))
        {
          XtraMessageBox.Show("Client does not have a valid Loyalty number. Please check client's Loyalty satus.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
        double? discount = invoiceLine.Discount;
        // A line is refused only when Discount has a value above zero. A null Discount gives 0
        // from GetValueOrDefault and has no value, so it passes, as does 0.
        if (discount.GetValueOrDefault() > 0 & discount.HasValue)
        {
          XtraMessageBox.Show("There is already discount given for this item. Loyalty discount is therefore not allowed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
        if (invoiceLine.IsPromotion)
        {
          XtraMessageBox.Show("This item is on promotion. Loyalty discount is therefore not allowed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
        }
        // IsPromotion is already false here because of the check above. The expression therefore
        // hides Give when the line is already a loyalty discount, or when the invoice is not new
        // and is closed.
        bbtnGiveLoyaltyDiscount.Visibility = (((!IsNewInvoice || invoiceLine.IsPromotion || invoiceLine.IsLoyaltyDiscount) && (IVH.TransactionClosed || invoiceLine.IsPromotion || invoiceLine.IsLoyaltyDiscount)) ? BarItemVisibility.Never : BarItemVisibility.Always);
        bbtnViewLoyalty.Visibility = ((!invoiceLine.IsPromotion && invoiceLine.IsLoyaltyDiscount) ? BarItemVisibility.Always : BarItemVisibility.Never);
        bbtnRemoveLoyalty.Visibility = ((IsNewInvoice && !invoiceLine.IsPromotion && invoiceLine.IsLoyaltyDiscount) ? BarItemVisibility.Always : BarItemVisibility.Never);
        // Late discount shows only on a closed invoice, on a line not yet loyalty-discounted, and
        // when both IsMaster and Accounting are set.
        bbtnLateLoyaltyDiscount.Visibility = ((IVH.TransactionClosed && !invoiceLine.IsPromotion && !invoiceLine.IsLoyaltyDiscount && (melvinix.PubClass.IsMaster & melvinix.PubClass.Accounting)) ? BarItemVisibility.Always : BarItemVisibility.Never);
        pumGiveLoyaltyDiscount.ShowPopup(Control.MousePosition);
      }
    }

    private void bbtnLateLoyaltyDiscount_ItemClick(object sender, ItemClickEventArgs e)
    {
      var invoiceLine = (InvoiceLine)bsInvoiceLine.Current;
      frmSpecialDiscount frmSpecialDiscount = new frmSpecialDiscount
      {
        INVLine = invoiceLine,
        IsViewOnly = false,
        InvoiceNumber = IVH.InvoiceNumber,
        CustomerNumber = IVH.CustomerNumber,
        LoyaltyCardNumber = LoyaltyCardNumber,
        iInvoiceMax = iInvoiceMax,
        IsNew = true
      };
      frmSpecialDiscount.ShowDialog();
      // Any result other than OK leaves the line and the database untouched.
      if (frmSpecialDiscount.DialogResult == DialogResult.OK)
      {
        invoiceLine.AccrualPomotionId = "WGIF";
        invoiceLine.IsLoyaltyDiscount = true;
        invoiceLine.LoyaltyDiscountAmount = frmSpecialDiscount.DiscountAmount;
        // EndEdit commits any pending binding edit before SubmitChanges, so the three values set
        // above are part of what gets saved.
        bsInvoiceLine.EndEdit();
        db.SubmitChanges();
        LoyaltyCardNumber = General.CleanNumber(Customers.GetLoyaltyCardNumber(IVH.CustomerNumber));
        var list = new List<InvoiceLine>();
        list.Add(invoiceLine);
        Comm = Community.MyBonus;
        // The accrual is keyed by the invoice number with "6" appended, and its list holds only
        // this line.
        CreateAccrualTransactionFromInvoiceLoyaltyDiscount(InvoiceNumber + "6", IVH.CustomerNumber, LoyaltyCardNumber, "", Comm, list);
        ExistingInvoice(InvoiceNumber);
      }
      frmSpecialDiscount.Dispose();
    }

    /// <summary>
    /// components is disposed only when disposing is true and it exists; the base form then
    /// releases the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
