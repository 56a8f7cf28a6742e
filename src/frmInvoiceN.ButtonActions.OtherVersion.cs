/*
 * Handles the invoice form's button and loyalty actions. Loyalty accruals split the bound invoice
 * lines into promotion items, other undiscounted items and loyalty-discount items, and post each
 * group under the invoice number with a distinct suffix ("9", none, "7"). A captured signature is
 * stored as JPEG bytes on the saved invoice header. Choosing a customer copies its details into
 * the header IVH and into form fields, then resets the grid, buttons and scan line. Delete, close,
 * supervisor lock, print, mail, receipt and task handlers all work through the shared IVH,
 * bsInvoiceLine, db context and the IsSaved, IsNewInvoice and TransClosed flags.
 */
namespace MiraLin
{
    using MelvinixAccount;
    using MelvinixDataLib;
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Posts one accrual for zero-discount lines whose item is a promotion. The "9" suffix
        /// keeps it apart from the accrual LoadBonusNOTMega posts under the bare number. Only when
        /// the first response element is "OK" does it show a message, total the points and send an
        /// SMS.
        /// </summary>
        private void ProcessMegaBonus(string LoyaltyCardNumber)
        {
            List<InvoiceLine> TransLines = new List<InvoiceLine>();

            // Works on a snapshot list of the bound lines; OfType skips any entry in the binding
            // list that is not an InvoiceLine.
            List<InvoiceLine> LL = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();

            foreach (InvoiceLine Line in LL.Where(x => x.Discount == 0.00 && x.Discount != null))
            {
                if (MelvinixMyBonus.clsPromotions.CheckItemIsPromotion(Line.PartNumber, Line.AliasItemcode))
                {
                    InvoiceLine TL = new InvoiceLine();
                    TL = Line;
                    // The bound line object itself is collected, so the transaction sees the same
                    // instances the grid shows.
                    TransLines.Add(TL);
                }
            }

            // With no qualifying lines nothing is posted, and no message or SMS goes out.
            if (TransLines.Count > 0)
            {
                Comm = MelvinixMyBonus.clsLoadTransaction.Community.Main;
                String[] Resp = MelvinixMyBonus.clsLoadTransaction.CreateAccrualTransactionFromInvoicePromo(InvoiceNumber + "9", IVH.CustomerNumber, LoyaltyCardNumber, "", Comm, TransLines);

                if (Resp[0] == "OK")
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Mega Bonus Points Loaded", "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    double Points = 0;

                    foreach (InvoiceLine Line in TransLines)
                    {
                        Double[] TenPer = new Double[2];
                        TenPer = MelvinixMyBonus.clsPromotions.GetValuesForPromItem(Line.PartNumber, (Double)Line.Discounted_Total, Line.AliasItemcode);
                        // Points are the second element of the pair returned for each line's
                        // Discounted_Total; for example, lines returning 5.00 and 2.50 give 7.50,
                        // sent as "7.50".
                        Points += TenPer[1];
                    }

                    // The template gets the customer's title, first name and surname as its first
                    // argument and the points, to two decimals, as its second.
                    String SMSText = String.Format(SMSTextMegaBonus, ThisCust.Title + " " + ThisCust.CustomertFirstName + " " + ThisCust.CustomerName, Points.ToString("0.00"));
                    // The cell number is normalised by FormatMobileNumber, and the logged-in user
                    // name goes with the send.
                    MelvinixSMS.Classes.clsAuthenticate.QuickSend(SMSText, MelvinixDataLib.General.FormatMobileNumber(ThisCust.TelCellNumber), melvinix.PubClass.PUserName);
                }
            }
        }

        /// <summary>
        /// Complements ProcessMegaBonus. Zero-discount lines that are neither loyalty-discount
        /// lines nor promotion items are posted under the bare invoice number. The response is
        /// read, but neither outcome triggers any action.
        /// </summary>
        private void LoadBonusNOTMega(string LoyaltyCardNumber)
        {
            List<InvoiceLine> TransLines = new List<InvoiceLine>();

            List<InvoiceLine> LL = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();

            foreach (InvoiceLine Line in LL.Where(x => x.Discount == 0.00 && x.Discount != null && !x.IsLoyaltyDiscount))
            {
                if (!MelvinixMyBonus.clsPromotions.CheckItemIsPromotion(Line.PartNumber, Line.AliasItemcode))
                {
                    InvoiceLine TL = new InvoiceLine();
                    TL = Line;
                    TransLines.Add(TL);
                }
            }

            if (TransLines.Count > 0)
            {
                Comm = MelvinixMyBonus.clsLoadTransaction.Community.Main;
                String[] Resp = MelvinixMyBonus.clsLoadTransaction.CreateAccrualTransactionFromInvoicePromo(InvoiceNumber, IVH.CustomerNumber, LoyaltyCardNumber, "", Comm, TransLines);

                if (Resp[0] == "OK")
                {
                }
            }
        }

        /// <summary>
        /// Posts loyalty-discount lines, leaving out promotion items, through the loyalty-discount
        /// accrual call under the invoice number with "7" appended. Unlike the other two methods,
        /// it applies no Discount filter.
        /// </summary>
        private void LoadLoyaltyDiscount(string LoyaltyCardNumber)
        {
            List<InvoiceLine> TransLines = new List<InvoiceLine>();

            List<InvoiceLine> LL = bsInvoiceLine.List.OfType<InvoiceLine>().ToList();

            foreach (InvoiceLine Line in LL.Where(x => x.IsLoyaltyDiscount))
            {
                if (!MelvinixMyBonus.clsPromotions.CheckItemIsPromotion(Line.PartNumber, Line.AliasItemcode))
                {
                    InvoiceLine TL = new InvoiceLine();
                    TL = Line;
                    TransLines.Add(TL);
                }
            }

            if (TransLines.Count > 0)
            {
                Comm = MelvinixMyBonus.clsLoadTransaction.Community.Main;
                String[] Resp = MelvinixMyBonus.clsLoadTransaction.CreateAccrualTransactionFromInvoiceLoyaltyDiscount(InvoiceNumber + "7", IVH.CustomerNumber, LoyaltyCardNumber, "", Comm, TransLines);

                if (Resp[0] == "OK")
                {
                }
            }
        }


        /// <summary>
        /// Captures a signature only for a customer other than the cash account, when the general
        /// signing parameter is on and a signature pad is enabled. The InvoiceNumber parameter
        /// hides the form field of the same name.
        /// </summary>
        private void Signature(string InvoiceNumber)
        {
            if (IVH.CustomerNumber != MelvinixDataLib.Customers.GetCashAccountCust())
            {
                if (MelvinixDataLib.Parameters.EnableGenSign())
                {
                    if (melvinix.PubClass.SignaturePadEnabled)
                    {
                        Image Signature;
                        byte[] Sig;
                        MiraLin.GeneralUI.frmSignatureCapture SC = new MiraLin.GeneralUI.frmSignatureCapture();
                        SC.ShowDialog();
                        // Only an OK result stores anything; cancelling the capture leaves the
                        // header unchanged.
                        if (SC.DialogResult == DialogResult.OK)
                        {
                            Signature = SC.Signature;
                            using (MemoryStream ms = new MemoryStream())
                            {
                                // The image is re-encoded as JPEG into memory, and those bytes are
                                // what gets stored.
                                Signature.Save(ms, ImageFormat.Jpeg);
                                Sig = ms.ToArray();
                            }
                            UpdateImageData(Sig, InvoiceNumber);
                        }
                        // The capture form is disposed however its dialog was closed.
                        SC.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Uses its own short-lived data context rather than the form's db. It loads the header by
        /// number, sets Signature and submits. The header row must already exist, so the invoice
        /// has to be saved before this is called.
        /// </summary>
        public void UpdateImageData(byte[] image, string InvoiceNumber)
        {
            MelvinixDataLib.InvoiceHeader IT = new MelvinixDataLib.InvoiceHeader();
            using (var db = new MelvinixDataContext())
            {
                IT = db.InvoiceHeaders.Where(x => x.InvoiceNumber == InvoiceNumber).FirstOrDefault();
                IT.Signature = image;
                db.SubmitChanges();
            }
        }


        //Change customer
        private void btnSearchCust_Click(object sender, EventArgs e)
        {
            // Only an unsaved invoice with LoadCust set may change customer. Otherwise the button
            // opens the current customer's record, except on a cash invoice.
            if (!IsSaved && LoadCust == true)
            {
                MiraLin.frmMaintain frmCust = new MiraLin.frmMaintain();

                frmCust.IsCustomer = true;
                frmCust.SelectRequired = true;
                frmCust.Text = "Maintain Customers";
                frmCust.ShowDialog();

                // The maintain dialog reports the chosen customer through PubClass.CUSTId, not
                // through a return value.
                int i = melvinix.PubClass.CUSTId;

                ThisCust = new MelvinixDataLib.Customer();

                ThisCust = MelvinixDataLib.Customers.GetCustomerByID(i);

                if (ThisCust != null)
                {

                    // For a customer on hold, the DisableInvoiceWhenCustIsOnHold parameter decides
                    // the outcome. If it is set, the method returns before touching the header,
                    // which also skips SetStatus, ButtonSetup and the focus call at the end. If
                    // not, it warns and carries on with payment forced to Cash below.
                    if (ThisCust.Hold.Value)
                    {
                        if (MelvinixDataLib.Parameters.DisableInvoiceWhenCustIsOnHold())
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Customer is on hold. Invoicing not allowed. Please contact your system administrator", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        else
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Customer is on hold. Only Cash invoice allowed.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                    IVH.CustomerNumber = ThisCust.CustomerNumber;
                    IVH.CustomerName = ThisCust.Title + " " + ThisCust.Initial + " " + ThisCust.CustomerName;
                    IVH.AccountNumber = ThisCust.AccountNumber;
                    IVH.Address1 = ThisCust.Address1;
                    IVH.Address2 = ThisCust.Address2;
                    IVH.Address3 = ThisCust.Address3;
                    IVH.Address4 = ThisCust.Address4;
                    IVH.AddressCode = ThisCust.AddressCode;
                    IVH.IsWholesale = ThisCust.IsWholesale.Value;
                    IVH.IsInternational = ThisCust.IsInternational.Value;
                    IVH.NoVat = ThisCust.Vatable.Value;
                    IVH.VATNumber = ThisCust.VatNumber;
                    IVH.Currency = ThisCust.Currency;
                    CredLimit = (Double)ThisCust.CreditLimit;
                    CredBalance = ThisCust.CreditBalance;
                    // Payment type by case: on hold gives Cash; not an account customer gives
                    // Cash; credit check off gives Account. With the check on, an enforcing
                    // customer gets Account only when CredBalance > 0, and a non-enforcing one
                    // gets Account. For example, an enforcing account customer with a balance of 0
                    // gets Cash.
                    IVH.PaymentType = ThisCust.Hold.Value ? "Cash" : (!ThisCust.Account ? "Cash" : (melvinix.PubClass.EnableCreditBalanceCheck ? MelvinixDataLib.CustomerCommDL.GetCustEnforceCreditLimit(ThisCust.CustomerNumber) ? (CredBalance > 0 ? "Account" : "Cash") : "Account" : "Account"));
                    // PT mirrors the string chosen above, so the enum and the header agree.
                    PT = ThisCust.Hold.Value ? PaymentType.Cash : (IVH.PaymentType == "Cash" ? PaymentType.Cash : PaymentType.Account);
                    IType = InvoiceType.AccountInvoice;
                    CustCell = ThisCust.TelCellNumber;
                    CustMail = ThisCust.EmailAddress;
                    txtCreditLimit.Text = Math.Round(CredLimit, 2).ToString("N2");
                    txtBalanceOutstanding.Text = Math.Round(CredBalance, 2).ToString("N2");
                    AccountCust = ThisCust.Account;

                    CustNo = ThisCust.CustomerNumber;
                    // An enforced limit with no balance left also disables the payment type box,
                    // so the user cannot switch the sale to Account.
                    if (MelvinixDataLib.CustomerCommDL.GetCustEnforceCreditLimit(CustNo))
                    {
                        if (CredBalance <= 0)
                        {
                            DevExpress.XtraEditors.XtraMessageBox.Show("Customer reached his/her Credit Limit. Only Cash sales allowed.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            cmbPaymentType.Enabled = false;
                        }
                    }
                    CustOnHold = ThisCust.Hold.Value;
                    VATable = ThisCust.Vatable.Value;
                    IsWholesale = ThisCust.IsWholesale.Value;
                    IsInternational = ThisCust.IsInternational.Value;
                    if (ThisCust.Discount != null || ThisCust.Discount != 0)
                    {
                        // Nulls in the Customer table are zeroed through the form's context, and
                        // GetValueOrDefault turns this customer's null discount into 0.
                        db.ExecuteCommand("UPDATE Customer SET Discount = 0 WHERE Discount IS NULL");
                        CustDiscount = ThisCust.Discount.GetValueOrDefault();
                    }
                    if (ThisCust.Currency != null)
                    {
                        txtCurrency.Text = ThisCust.Currency;
                    }

                    SetUpGrid();

                    txtDiscount.ReadOnly = false;
                    txtNotes.ReadOnly = false;
                    txtOrderNumber.ReadOnly = false;
                    btnSave.Enabled = true;

                    // When MyBonus is on, the customer has a loyalty card and the member fee is
                    // enabled, a MOOLAHMCC line is added if none exists. It is added by typing the
                    // code into the scan line and simulating Enter, so it goes through normal
                    // scanning. Find returns null when the line is missing, and IndexOf then gives
                    // -1.
                    if (melvinix.PubClass.MyBonusM && MelvinixDataLib.Customers.CustomerHasLoyaltyCard(CustNo) && MelvinixDataLib.FinancialDLLinq.GetMoolahMemberfeeEnable())
                    {
                        var lineExists = new object();
                        lineExists = bsInvoiceLine.List.OfType<MelvinixDataLib.InvoiceLine>().ToList().Find(f => f.PartNumber == "MOOLAHMCC");
                        int i2 = bsInvoiceLine.IndexOf(lineExists);

                        if (i2 == -1)
                        {
                            this.ISL.txtScanLine.Focus();
                            this.ISL.txtScanLine.Text = "MOOLAHMCC";
                            System.Windows.Forms.KeyEventArgs p = new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Enter);
                            this.ISL.txtScanLine_KeyDown(null, p);
                        }
                    }

                    // Reruns the item-changed handler with null arguments so values that depend on
                    // the new header are refreshed.
                    CurrencyManager_ItemChanged(null, null);
                }
                else
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Customer could not be loaded.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                if (IType != InvoiceType.CashInvoice)
                {
                    MiraLin.clsFormView.ViewCustomer(IVH.CustomerNumber);
                }
            }


            // Runs on every path except the early return for a held customer.
            SetStatus();
            ButtonSetup();
            // Keeps the scan control's wholesale flag in step with the header's.
            this.ISL.IsWholesale = IVH.IsWholesale;
            this.ISL.txtScanLine.Focus();
        }


        //Cancel screen
        private void btnClose_Click(object sender, EventArgs e)
        {
            // A new, unsaved invoice needs confirmation. Yes cancels its pool number, flags the
            // cancellation and deletes the header row; No leaves the form open. An unsaved
            // existing invoice or a saved one closes without a prompt.
            if (!IsSaved)
            {
                if (InvType == (int)InvoiceType.NewInvoice)
                {
                    DialogResult OptionSelected;
                    OptionSelected = DevExpress.XtraEditors.XtraMessageBox.Show("New Invoice not saved! Do you want to cancel this Invoice?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (OptionSelected == DialogResult.Yes)
                    {
                        // The pool number is cancelled before the header row is deleted, so the
                        // reserved number is not left active.
                        MelvinixDataLib.NumberPool.CancelPoolNumber(InvoiceNumber, PoolField, NumberPool.NumberType.INVOICE);
                        melvinix.PubClass.NewInvoiceCancelled = true;
                        db.ExecuteCommand("DELETE FROM InvoiceHeader where InvoiceNumber = {0}", InvoiceNumber);

                        // ClosedByButton is set before closing, so closing handlers can tell this
                        // close came from the button.
                        ClosedByButton = true;

                        GC.GetTotalMemory(true); //collect any currently unused objects on the heap   
                        GC.Collect();            //force a garbage collection                         

                        this.Dispose();
                        this.Close();
                    }
                }
                else
                {
                    ClosedByButton = true;

                    GC.GetTotalMemory(true);
                    GC.Collect();

                    this.Dispose();
                    this.Close();
                }
            }
            else
            {
                ClosedByButton = true;

                GC.GetTotalMemory(true);
                GC.Collect();

                this.Dispose();
                this.Close();
            }
        }


        //Delete an invoice line
        private void bbtnDelete_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Deletion is allowed on a new invoice or on one whose transaction is not closed.
            if (IsNewInvoice || !TransClosed)
            {
                DialogResult OptionSelected;

                OptionSelected = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to Delete the selected line?", "Remove Line", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (OptionSelected == DialogResult.Yes)
                {
                    InvoiceLine INVLine = (InvoiceLine)bsInvoiceLine.Current;

                    //Update SerialObject and Delete any Serial
                    if (INVLine.Serialnumber.Trim() != string.Empty && !INVLine.Serialnumber.Trim().Contains("REQUIRED"))
                    {
                        // Serial handling runs only for a real serial: not blank and not a
                        // placeholder containing "REQUIRED". The matching serial row is found by
                        // trimmed serial number.
                        InvoiceSerial IS = bsInvoiceSerials.List.OfType<InvoiceSerial>().ToList().Find(x => x.SerialNumber.Trim() == INVLine.Serialnumber.Trim());

                        // This FARegID drives both the serial delete and the inventory status
                        // reset below.
                        int k = IS.FARegID;

                        if (!IsNewInvoice || !TransClosed)
                        {
                            MelvinixDataLib.InventoryDL.UpdateInvSerialNumObjectTypeFA(INVLine.InvoiceNumber, MelvinixDataLib.InventoryDL.ObjectType.INVOICE, SerLine.FARegID);
                            // A fresh context replaces the form's db. The serial is removed from
                            // the invoice, and its inventory object type is set back to 'GRV'.
                            db = new MelvinixDataContext();
                            db.ExecuteCommand("DELETE FROM InvoiceSerials where InvoiceNumber = {0} AND FARegID = {1}", IVH.InvoiceNumber, k);
                            db.ExecuteCommand("UPDATE InventorySerialNumber set ObjectType = 'GRV' where  FARegID = {0}", k);
                        }

                        // The serial also leaves the bound serial list, so the grid matches the
                        // database.
                        int i = bsInvoiceSerials.IndexOf(IS);
                        bsInvoiceSerials.RemoveAt(i);
                    }
                    // For a persisted, open invoice, the line row and every InvoiceExtras row of
                    // the invoice are deleted directly. A new invoice only loses the line from the
                    // binding list.
                    if (!IsNewInvoice && !TransClosed)
                    {
                        db.ExecuteCommand("DELETE FROM InvoiceLine where ILineID = {0}", INVLine.ILineID);
                        db.ExecuteCommand("DELETE FROM InvoiceExtras where InvoiceNumber = {0}", IVH.InvoiceNumber);
                    }
                    bsInvoiceLine.RemoveCurrent();
                    // Totals are recalculated after the removal, and an existing invoice is saved
                    // again with the new totals.
                    CalcTotals();
                    if (!IsNewInvoice)
                    {
                        SaveInvoiceOnly();
                    }
                }
            }
        }


        /// <summary>
        /// Toggles the lock. When locked, a successful supervisor password logs an audit entry,
        /// copies the limits held in PubClass into the form fields and unlocks item search. When
        /// unlocked, the current user's rights are reloaded from the database, and item search is
        /// enabled only for supervisors.
        /// </summary>
        private void btnSupervisor_Click(object sender, EventArgs e)
        {
            if (IsLocked)
            {
                MelvinixAccount.frmSupervisorPassword f = new MelvinixAccount.frmSupervisorPassword();
                f.ShowDialog(this);

                if (f.DialogResult == DialogResult.OK)
                {
                    // The unlock is audited under the supervisor's user name against the invoice
                    // number in the text box.
                    Loging.Log(DateTime.Now, melvinix.PubClass.PSuperUserName, AuditTrail.FunctionType.ADDEDIT, AuditTrail.ActionType.SUPERVISORUNLOCK, "", AuditTrail.ObjectType.INVOICE, txtInvoiceNumber.Text.Trim(), "", "", "Invoice");
                    iInvoiceMax = melvinix.PubClass.InvoiceMax;
                    iInvoiceAmend = melvinix.PubClass.InvoiceAmend;
                    iInvoiceDiscount = melvinix.PubClass.InvoiceDiscount;
                    iInvoicePriceOverride = melvinix.PubClass.InvoicePriceOverride;

                    btnSupervisor.Text = "Lock";
                    IsLocked = false;
                    UserRights();
                    this.ISL.btnItemSearch.Enabled = true;
                }
            }
            else
            {
                MelvinixDataLib.User GetUser = MelvinixDataLib.Users.GetUserRights(melvinix.PubClass.PUserName);
                melvinix.PubClass.InvoiceMax = GetUser.InvoiceMax.Value;
                melvinix.PubClass.InvoiceAmend = GetUser.InvoiceAmend;
                melvinix.PubClass.InvoiceDiscount = GetUser.InvoiceDiscount;
                // The override flag is converted through its string form into a bool.
                melvinix.PubClass.InvoicePriceOverride = Convert.ToBoolean(GetUser.InvoicePriceOverride.ToString());
                iInvoiceMax = melvinix.PubClass.InvoiceMax;
                iInvoiceAmend = melvinix.PubClass.InvoiceAmend;
                iInvoiceDiscount = melvinix.PubClass.InvoiceDiscount;
                iInvoicePriceOverride = melvinix.PubClass.InvoicePriceOverride;

                btnSupervisor.Text = "Supervisor";
                IsLocked = true;
                UserRights();
                this.ISL.btnItemSearch.Enabled = GetUser.IsSupervisor;
            }
        }


        private void btnPreview_Click(object sender, EventArgs e)
        {
            // Differs from btnPrint_Click only in the third argument, true here; ByQty is passed
            // the same way to both.
            MelvinixPrinting.Classes.CustomerInvoice.PrintInvoice(this.IVH.InvoiceNumber, this.IVH.CustomerNumber, true, false, ByQty);
        }


        private void btnPrint_Click(object sender, EventArgs e)
        {
            MelvinixPrinting.Classes.CustomerInvoice.PrintInvoice(this.IVH.InvoiceNumber, this.IVH.CustomerNumber, false, false, ByQty);
        }


        private void btnMail_Click(object sender, EventArgs e)
        {
            // A wait cursor is shown while the email is built and sent, then the default cursor is
            // restored.
            Cursor.Current = Cursors.WaitCursor;

            MelvinixPrinting.Classes.CustomerInvoice.EMailInvoice(this.IVH.CustomerNumber, this.IVH.InvoiceNumber, ByQty);

            Cursor.Current = Cursors.Default;
        }


        private void btnReprintReceipt_Click(object sender, EventArgs e)
        {
            // Outside an internal reprint, the last receipt values kept in PubClass are reused.
            // Otherwise an account invoice prints an account receipt with zero amounts, and any
            // other payment type is rebuilt from its Payments row.
            frmPaymentC PayScreen = new frmPaymentC();

            if (!InternalReprint)
            {
                PayScreen.PrintReceipt(melvinix.PubClass.rInvoiceNumber, melvinix.PubClass.rTotal, melvinix.PubClass.rChange, true);
            }
            else
            {
                if (IVH.PaymentType == MelvinixDataLib.Constants.enumPaymentType.Account.GetDescription())
                {
                    PayScreen.PrintAccountReceipt(IVH.InvoiceNumber, 0, 0, true, IVH.CustomerNumber);
                }
                else
                {
                    // The total sums cash, cheque, card, voucher, bank transfer and loyalty from
                    // the first payment row of the invoice; for example, 100 cash plus 50 card
                    // gives 150, with the stored change.
                    var PaymentDetails = db.Payments.Where(x => x.InvoiceNumber == IVH.InvoiceNumber).Select(P => new PR() { Total = (Double)(P.Cash + P.Cheque + P.CreditCard + P.Voucher + (Double?)P.BankTransfer + (Double?)P.Loyalty), Change = (Double)P.Change, ReceiptNumber = P.Receipt_Number }).FirstOrDefault();
                    PayScreen.PrintReceipt(IVH.InvoiceNumber, PaymentDetails.Total, PaymentDetails.Change, true);
                }
            }

        }


        private void btnNewTask_Click(object sender, EventArgs e)
        {
            String _AdditionalRecipient = string.Empty;

            // When the invoice's user differs from the current user (trimmed, case-insensitive),
            // that user is added as an extra task recipient.
            if (IVH.User.ToUpper().Trim() != melvinix.PubClass.PUserName.ToUpper().Trim()) { _AdditionalRecipient = IVH.User.ToUpper().Trim(); }

            MelvinixTasks.frmTask frm = new MelvinixTasks.frmTask();
            frm.iAction = 1; //New Task based on existing document...
            frm.iTransactionType = "INVOICE";
            frm.iTransactionNumber = IVH.InvoiceNumber;
            // The customer reference is prefixed "CUST/" to tie the task to a customer rather than
            // a supplier.
            frm.iCustSupNumber = "CUST/" + IVH.CustomerNumber;
            frm.iName = IVH.CustomerName.Trim();
            frm.AdditionalRecipient = _AdditionalRecipient;
            frm.IsfromMainTask = false;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.BringToFront();
            frm.ShowDialog();
        }
    }
}
