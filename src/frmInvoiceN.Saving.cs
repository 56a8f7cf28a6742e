/*
 * Saves a point-of-sale invoice and, depending on its payment type, takes the payment or a deposit
 * and then closes it. SaveInvoice confirms with the user, pushes pending grid edits into the bound
 * entities and inserts the header under a new number on its first save. It then submits, and
 * either opens the payment dialog (cash) or collects an optional minimum deposit (account) before
 * calling CloseInvoice. CloseInvoice does all per-line lookups through PrepareCloseLine first,
 * then posts the payment, lines, account rows and entity changes under one shared transaction, and
 * restores the line snapshots if that fails. Form fields such as IVH, db, TransClosed, IsSaved,
 * IsNewInvoice and isFirearm carry the outcome back to SaveInvoice.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixAccount;
using MelvinixDataLib;
using MelvinixFAC;
using MelvinixFAC.Classes;
using MelvinixPrinting.Classes;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using Convert = System.Convert;
using File = System.IO.File;

namespace MiraLin
{
    public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm, IInvoiceForm
    {
        #region Routines

        // Snapshot a line's pre-close state onto the line (so the whole close can be undone on a failed
        // payment/closing step) and capture the per-line inputs the close needs. All database lookups
        // happen here, outside the shared transaction - the actual close is then applied in memory and
        // saved together via the shared transaction.
        private CloseLineInfo PrepareCloseLine(MelvinixDataLib.InvoiceLine ILine, bool AverageCost, bool VarCost)
        {
            // The six Saved* values are what CloseLineInfo.Restore puts back on the line when the
            // close fails. Filling them in before anything else guarantees a snapshot exists for
            // every line that reaches the Lines list in CloseInvoice.
            var prep = new CloseLineInfo
            {
                Line = ILine,
                SavedDescription = ILine.Description,
                SavedIsConsignment = ILine.IsConsignment,
                SavedInvQty = ILine.InvQty,
                SavedConsQty = ILine.ConsQty,
                SavedLastReceivedCost = ILine.LastReceivedCost,
                SavedCostPrice = ILine.CostPrice,
                NonStock = MelvinixDataLib.InventoryDL.GetInventoryNonStock(ILine.PartNumber)
            };

            // Weighted cost is fetched only when average costing is on. Otherwise UseWeightedCost
            // keeps its default and WeightedCost is never queried.
            if (AverageCost)
            {
                prep.UseWeightedCost = true;
                prep.WeightedCost = MelvinixDataLib.InventoryDLLINQ.GetItemWeightedCost(ILine.PartNumber);
            }

            // The && short-circuits, so when variable costing is off no per-item table lookup is
            // made at all.
            prep.HasVarCostTable = VarCost && Inventories.IsInvVarCostTable(ILine.PartNumber);

            // SupplierNumber is looked up only for invoices that are not consignment invoices. On
            // consignment invoices it stays unset.
            if (!IVH.IsConsignment)
            {
                prep.SupplierNumber = MelvinixDataLib.Consignment.GetItemSupplierNumber(ILine.PartNumber);
            }

            // The ammunition path runs only when the firearm control module is on and the item is
            // in the ammunition table. Otherwise IsGTBAmmo stays false and the Ammo* values stay
            // unset.
            if (melvinix.PubClass.FirearmControlM && MelvinixDataLib.InventoryDLLINQ.IsItemInGTBAmmo(ILine.PartNumber))
            {
                prep.IsGTBAmmo = true;

                // A separate short-lived context keeps these reads outside the shared transaction.
                // FirstOrDefault yields null when no customer or item row matches.
                using (MelvinixDataContext dbAmmo = new MelvinixDataContext())
                {
                    // turns out these need to be grabbed from the database to ensure that
                    // they are attached to the context that passes the commit
                    prep.AmmoCustomer = dbAmmo.Customers.Where(x => x.CustomerNumber == IVH.CustomerNumber).FirstOrDefault();
                    prep.AmmoItem = dbAmmo.Inventories.Where(x => x.PartNumber == ILine.PartNumber).FirstOrDefault();
                }

                // When ammunition checking is enabled, the licence number is resolved from the
                // line's serial number. Otherwise it is taken from the customer's IdCoNo.
                if (clsFAAmmoMatch.IsAmmoCheckEnabled())
                {
                    prep.AmmoLicenceNumber = clsFAAmmoMatch.GetLicenseNumber(ILine.Serialnumber);
                }
                else
                {
                    prep.AmmoLicenceNumber = prep.AmmoCustomer.IdCoNo;
                }
            }

            // For a bill-of-materials item, the assembly items, their prices and costs, and their
            // suppliers are gathered into three lists filled in the same loop. Index i of
            // AssemblyPrices and AssemblySuppliers therefore belongs to AssemblyItems[i].
            if (MelvinixDataLib.InventoryDL.GetInventoryBOM(ILine.PartNumber))
            {
                prep.AssemblyItems = MelvinixDataLib.InventoryDLLINQ.GetInventoryAssemblyItems(ILine.PartNumber);

                foreach (MelvinixDataLib.InventoryAssembly AItem in prep.AssemblyItems)
                {
                    // Component prices use the form's TaxTypeList and the invoice's NoVat flag, so
                    // the tax treatment matches the invoice being closed.
                    prep.AssemblyPrices.Add(MelvinixDataLib.InventoryDLLINQ.GetItemPriceAndCosts(AItem.PartNumber, false, false, 0, 0, TaxTypeList, IVH.NoVat, "NA"));
                    prep.AssemblySuppliers.Add(MelvinixDataLib.Consignment.GetItemSupplierNumber(AItem.PartNumber));
                }
            }

            // Nothing in this method changes the invoice line itself, so CloseInvoice can call it
            // for every line before the transaction starts.
            return prep;
        }

        //Save Invoices only - eg: closed/cash invoices
        private void SaveInvoice()
        {
            // Any exception not handled by an inner catch ends up here. That skips the number-pool
            // step and the ButtonSetup/SetUpGrid/SetStatus refresh at the end.
            try
            {
                DialogResult msg = XtraMessageBox.Show("Continue to save this Invoice?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (msg == DialogResult.Yes)
                {
                    // SaveAborted suppresses the number-pool update and the saved/closed messages
                    // at the end. It is set when a close fails or a walk-in cash sale cannot be
                    // left unpaid.
                    bool SaveAborted = false;

                    // Validate and the EndEdit calls commit the current cell and row edits into
                    // the bound entities. Without them the last edit in a grid would be missing
                    // from IVH and the lines.
                    Validate();
                    bsInvoiceHeader.EndEdit();
                    bsInvoiceLine.EndEdit();
                    bsInvoiceSerials.EndEdit();

                    IVH = (MelvinixDataLib.InvoiceHeader)bsInvoiceHeader.Current;
                    // Whether this is a credit exchange is read from the header notes text. The
                    // flag is passed on to the payment dialog.
                    IsCreditExchange = IVH.Notes.Contains("Credit Exchange");

                    //Save Header first
                    if (IsNewInvoice && !IVHIsSaved)
                    {
                        // Loyalty discounts are added to the header notes before the header is
                        // inserted, so they are stored with it. For example, part ABC with a
                        // discount of 12.5 adds the line "Itemcode: ABC Loyalty Discount Earned:
                        // R12.50".
                        foreach (MelvinixDataLib.InvoiceLine invLine in bsInvoiceLine.List.OfType<MelvinixDataLib.InvoiceLine>().ToList())
                        {
                            if (melvinix.PubClass.MyBonusM)
                            {
                                if (invLine.IsLoyaltyDiscount)
                                {
                                    IVH.Notes += Environment.NewLine +
                                        "Itemcode: " + invLine.PartNumber + " " +
                                        "Loyalty Discount Earned: R" + invLine.LoyaltyDiscountAmount?.ToString("N2");
                                }
                            }
                        }

                        // InsertNewHeader assigns the invoice number and calls back with it. The
                        // callback stamps the number on every line and serial, so they reference
                        // the new header before the SubmitChanges below.
                        MelvinixDataLib.InvoiceNumberGuard.InsertNewHeader(db, IVH, (newNumber, newPoolField) =>
                        {
                            // this lambda is the right place to handle the updating of public variables
                            InvoiceNumber = newNumber;
                            PoolField = newPoolField;

                            foreach (MelvinixDataLib.InvoiceLine invLine in bsInvoiceLine.List.OfType<MelvinixDataLib.InvoiceLine>().ToList())
                            {
                                invLine.InvoiceNumber = InvoiceNumber;
                            }

                            foreach (MelvinixDataLib.InvoiceSerial invSer in bsInvoiceSerials.List.OfType<MelvinixDataLib.InvoiceSerial>().ToList())
                            {
                                invSer.InvoiceNumber = InvoiceNumber;
                            }
                        });

                        // This flag stops a second header insert when the same form is saved
                        // again, for example after a declined payment.
                        IVHIsSaved = true; // Header saved with new IV number
                    }

                    // The pending header, line and serial changes are submitted here, before any
                    // payment or close. An invoice whose payment is later declined therefore still
                    // exists in the database as an open invoice.
                    db.SubmitChanges();
                    db.GetChangeSet();

                    // The payment dialog opens only while PaymentReceived is false. Paths that
                    // fail or decline the payment reset it to false so the next save asks again.
                    if (IVH.PaymentType == "Cash")
                    {
                        if (!PaymentReceived)
                        {
                            try
                            {
                                bsInvoiceLine.EndEdit();

                                List<MelvinixDataLib.InvoiceLine> InvLines = bsInvoiceLine.List.OfType<MelvinixDataLib.InvoiceLine>().ToList();

                                // Within this branch PaymentType is always "Cash", so the
                                // InvoicePaymentType mapping always yields Cash here. The dialog
                                // receives the committed lines as IL.
                                var Payment = new frmPaymentN
                                {
                                    PaymentFrom = clsPaymentProcessing.PaymentFrom.fPosInvoice,
                                    IsCreditExchange = IsCreditExchange,
                                    CreditExchangeInvoiceNumber = CreditExchangeInvoiceNumber,
									CreditExchangeInvoicePaymentMethod = CreditExchangeInvoicePaymentMethod,
					                CreditExchangeNumber = CreditExchangeNumber,
                                    InvoiceNumber = IVH.InvoiceNumber,
                                    CustomerNumber = IVH.CustomerNumber,
                                    InvoicePaymentType = IVH.PaymentType == "Cash" ? clsPaymentProcessing.InvoiceTypePayment.Cash :
                                        IVH.PaymentType == "Account" ? clsPaymentProcessing.InvoiceTypePayment.Account :
                                        IVH.PaymentType == "Terms" ? clsPaymentProcessing.InvoiceTypePayment.Terms :
                                        clsPaymentProcessing.InvoiceTypePayment.Cash,
                                    PType = clsPaymentProcessing.PaymentTypePayment.Cash,
                                    IL = InvLines,
                                    PostWithInvoice = true // note: this disables the "close" event in Payment form.
                                };


                                // The dialog is modal, so fPaid and the loyalty values are final
                                // when they are read below.
                                Payment.ShowDialog();

                                // On a paid sale, gift cards are processed first. A failure there
                                // only shows a warning and the close still goes ahead.
                                if (Payment.fPaid)
                                {
                                    try
                                    {
                                        ProcessGcsold(IVH.InvoiceNumber);
                                    }
                                    catch (Exception)
                                    {
                                        XtraMessageBox.Show("Giftcard could not be processed!", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }

                                    // The loyalty redemption details are copied from the dialog
                                    // into form fields so they remain available after the dialog
                                    // is gone.
                                    if (Payment.LoyaltyPayment)
                                    {
                                        PaymentLoyaltyPayment = true;
                                        LoyaltyCardNumber = Payment.LoyaltyCardNumber;
                                        MembershipNumber = Payment.MembershipNumber;
                                        RedemptionAmount = Payment.RedemptionAmount;
                                        Loyalty = true;
                                    }

                                    btnReprintReceipt.Visible = true;
                                    InternalReprint = false;

                                    // Passing the dialog lets CloseInvoice post the payment inside
                                    // the same transaction as the close. A false result means
                                    // nothing was committed, so the rest of the save is skipped.
                                    if (!CloseInvoice(Payment))
                                    {
                                        SaveAborted = true;
                                    }
                                }
                                else
                                {
                                    // When payment is not taken, a named customer's invoice is
                                    // always saved open. The walk-in cash account may stay unpaid
                                    // only when paying later is enabled, and then a payment
                                    // request is printed.
                                    string sCash = MelvinixDataLib.Customers.GetCashAccountCust();
                                    if (IVH.CustomerNumber != sCash)
                                    {
                                        if (!MelvinixDataLib.Parameters.EnableCashInvoicePaymentLater())
                                        {
                                            SaveInvoiceOnly();
                                            TransClosed = false;
                                        }
                                        else
                                        {
                                            SaveInvoiceOnly();
                                            TransClosed = false;
                                            PrintInvoicePaymentRequest();
                                        }
                                    }
                                    else
                                    {
                                        // cash invoice came here
                                        if (!MelvinixDataLib.Parameters.EnableCashInvoicePaymentLater())
                                        {
                                            // This is the walk-in cash customer with pay-later
                                            // disabled. The invoice is neither closed nor
                                            // confirmed, and clearing PaymentReceived makes the
                                            // next save reopen the payment dialog.
                                            PaymentReceived = false;
                                            SaveAborted = true;
                                        }
                                        else
                                        {
                                            SaveInvoiceOnly();
                                            TransClosed = false;
                                            PrintInvoicePaymentRequest();
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // ToString shows the full exception, including its stack, rather
                                // than only the message.
                                XtraMessageBox.Show(ex.ToString(), "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                PaymentReceived = false;
                                SaveAborted = true;
                            }
                        }
                    }
                    else if (IVH.PaymentType == "Account" || IVH.PaymentType == "WEBAccount")
                    {
                        // Answering No saves the account invoice without closing it, in the else
                        // branch at the end of this block.
                        DialogResult dlgresult = XtraMessageBox.Show("Close this Account Invoice?", "Account Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (dlgresult == DialogResult.Yes)
                        {
                            // The minimum-deposit rule applies only when the setting is enabled.
                            // Otherwise the invoice is closed straight away in the outer else.
                            if (MelvinixDataLib.FinancialDLLinq.GetMinimumInvoiceDepositEnable())
                            {
                                RequiredDeposit = CalculateMinimumDeposit();
                                // The required deposit as a percentage of the VAT-inclusive total,
                                // shown in the deposit dialog. For example, a deposit of 250 on an
                                // inclusive total of 1000 gives 25.
                                double _RequiredDepositPerc = (RequiredDeposit / (double)IVH.Inclusive.Value) * 100;

                                // A required deposit of zero or less is treated as no deposit, and
                                // the invoice closes as if the rule were off.
                                if (RequiredDeposit > 0)
                                {
                                    // The deposit button is shown and TransClosed is cleared, so
                                    // the invoice reads as open until a deposit is collected and
                                    // the close succeeds.
                                    DepositIsRequired = true;
                                    btnDeposit.Visible = true;
                                    TransClosed = false;

                                    frmInvoiceDeposit frm = new frmInvoiceDeposit();
                                    frm.RequiredDeposit = RequiredDeposit;
                                    frm.InvoiceNumber = IVH.InvoiceNumber;
                                    frm.CustomerNumber = IVH.CustomerNumber;
                                    frm.CustomerName = IVH.CustomerName;
                                    frm.CurrentDeposit = IVH.Deposit;
                                    frm.InvoiceInclusive = (double)IVH.Inclusive.Value;
                                    frm.RequiredDepositPerc = _RequiredDepositPerc;

                                    frm.ShowDialog();

                                    // Yes takes the deposit amount from the dialog, which may
                                    // differ from the calculated one. When GetDeposit returns
                                    // false, nothing further happens here and the invoice stays
                                    // open.
                                    if (frm.DialogResult == DialogResult.Yes)
                                    {
                                        RequiredDeposit = frm.RequiredDeposit;

                                        DepositPaid = GetDeposit();

                                        if (DepositPaid)
                                        {
                                            // The global closed flag is raised for the duration of
                                            // CloseInvoice and lowered again when the close fails.
                                            melvinix.PubClass.InvoiceClosed = true;

                                            if (!CloseInvoice(null))
                                            {
                                                melvinix.PubClass.InvoiceClosed = false;
                                                SaveAborted = true;
                                            }
                                            else
                                            {
                                                // FinishAccInvoice runs only after the shared
                                                // transaction has committed.
                                                FinishAccInvoice();

                                                btnReprintReceipt.Visible = true;
                                                InternalReprint = true;

                                                bsInvoiceSerials.EndEdit();
                                                // A serial information label is printed only when
                                                // the invoice has at least one serial row.
                                                if (bsInvoiceSerials.List.OfType<MelvinixDataLib.InvoiceSerial>().ToList().Count > 0)
                                                {
                                                    PrintSerialInfoLabel();
                                                }

                                                // isFirearm is set by CloseInvoice when any serial
                                                // item belongs to the firearms group. Dispatch is
                                                // offered only on wholesale invoices.
                                                if (isFirearm && IVH.IsWholesale)
                                                {
                                                    DialogResult msgg = XtraMessageBox.Show("Continue to Dispatch this/these Firearms?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                                    if (msgg == DialogResult.Yes)
                                                    {
                                                        new frmDispatchInvoiceFirearms
                                                        {
                                                            InvoiceNumber = IVH.InvoiceNumber,
                                                            InvoiceDate = Convert.ToDateTime(txtClosedDate.Text),
                                                            CustomerNumber = IVH.CustomerNumber
                                                        }.ShowDialog();
                                                    }
                                                }

                                                // Marks the invoice as closed so the final block
                                                // reloads it instead of showing "Invoice Saved".
                                                TransClosed = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //invoice should just be saved w/e deposit payment was selected
                                        SaveInvoiceOnly();
                                        // With no deposit choice made, the invoice stays saved and
                                        // open.
                                        TransClosed = false;
                                    }
                                }
                                else
                                {
                                    // The calculated deposit is zero or less, so this follows the
                                    // same close sequence as the deposit path without asking for
                                    // money.
                                    melvinix.PubClass.InvoiceClosed = true;

                                    if (!CloseInvoice(null))
                                    {
                                        melvinix.PubClass.InvoiceClosed = false;
                                        SaveAborted = true;
                                    }
                                    else
                                    {
                                        FinishAccInvoice();

                                        btnReprintReceipt.Visible = true;
                                        InternalReprint = true;

                                        bsInvoiceSerials.EndEdit();
                                        if (bsInvoiceSerials.List.OfType<MelvinixDataLib.InvoiceSerial>().ToList().Count > 0)
                                        {
                                            PrintSerialInfoLabel();
                                        }

                                        if (isFirearm && IVH.IsWholesale)
                                        {
                                            DialogResult msgg = XtraMessageBox.Show("Continue to Dispatch this/these Firearms?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                            if (msgg == DialogResult.Yes)
                                            {
                                                new frmDispatchInvoiceFirearms
                                                {
                                                    InvoiceNumber = IVH.InvoiceNumber,
                                                    InvoiceDate = Convert.ToDateTime(txtClosedDate.Text),
                                                    CustomerNumber = IVH.CustomerNumber
                                                }.ShowDialog();
                                            }
                                        }

                                        TransClosed = true;
                                    }
                                }
                            }
                            else
                            {
                                // The minimum-deposit rule is off, so the account invoice closes
                                // immediately.
                                melvinix.PubClass.InvoiceClosed = true;

                                if (!CloseInvoice(null))
                                {
                                    melvinix.PubClass.InvoiceClosed = false;
                                    SaveAborted = true;
                                }
                                else
                                {
                                    FinishAccInvoice();

                                    btnReprintReceipt.Visible = true;
                                    InternalReprint = true;

                                    bsInvoiceSerials.EndEdit();
                                    if (bsInvoiceSerials.List.OfType<MelvinixDataLib.InvoiceSerial>().ToList().Count > 0)
                                    {
                                        PrintSerialInfoLabel();
                                    }

                                    if (isFirearm && IVH.IsWholesale)
                                    {
                                        DialogResult msgg = XtraMessageBox.Show("Continue to Dispatch this/these Firearms?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                                        if (msgg == DialogResult.Yes)
                                        {
                                            new frmDispatchInvoiceFirearms
                                            {
                                                InvoiceNumber = IVH.InvoiceNumber,
                                                InvoiceDate = Convert.ToDateTime(txtClosedDate.Text),
                                                CustomerNumber = IVH.CustomerNumber
                                            }.ShowDialog();
                                        }
                                    }

                                    TransClosed = true;
                                }
                            }
                        }
                        else
                        {
                            // The user declined to close, so the invoice is saved open.
                            SaveInvoiceOnly();
                            TransClosed = false;
                        }
                    }

                    if (!SaveAborted)
                    {
                        #region Get NumberPool Number
                        // The pool number is marked as used only once the invoice is saved and was
                        // new. CheckPool then runs for the invoice number type.
                        if (IsSaved && IsNewInvoice)
                        {
                            MelvinixDataLib.NumberPool.SetAsUsedPoolNumber(InvoiceNumber, PoolField, MelvinixDataLib.NumberPool.NumberType.Invoice);
                            MelvinixDataLib.NumberPool.CheckPool(MelvinixDataLib.NumberPool.PrefixField.Invoice, MelvinixDataLib.NumberPool.NumberField.Number, MelvinixDataLib.NumberPool.NumberType.Invoice);
                        }

                        // Cleared even when IsSaved is false, so the pool step above cannot run
                        // again for this invoice from this form.
                        IsNewInvoice = false;
                        #endregion Get NumberPool Number

                        // A saved but open invoice gets a confirmation message. A closed one is
                        // reloaded through ExistingInvoice, which shows its final state.
                        if (IsSaved && !TransClosed)
                        {
                            XtraMessageBox.Show("Invoice Saved", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            melvinix.PubClass.InvoiceSaved = IsSaved;
                        }
                        else if (IsSaved && TransClosed)
                        {
                            lblSaved.Visible = true;
                            melvinix.PubClass.InvoiceClosed = true;
                            melvinix.PubClass.InvoiceSaved = IsSaved;

                            ExistingInvoice(IVH.InvoiceNumber);
                        }
                    }

                    // These refresh calls run for aborted saves too, so the buttons and status
                    // match whatever state the invoice ended in.
                    ButtonSetup();
                    SetUpGrid();
                    SetStatus();
                }
            }
            catch (Exception Ex)
            {
                // Only the exception message is shown here. Any work committed before the failure
                // is not undone by this handler.
                XtraMessageBox.Show(Ex.Message.ToString(), "Error Saving Invoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Close Invoice - reports close state via the return value
        private bool CloseInvoice(frmPaymentN Payment = null)
        {
            // In this method IsClosingInvoice is reset only on the failure path. A successful
            // close leaves it set.
            IsClosingInvoice = true;

            // Both lists are declared outside the try so the catch can restore every prepared
            // line. SerIsFirearm is filled in the same order as SerLines.
            List<CloseLineInfo> Lines = new List<CloseLineInfo>();
            List<bool> SerIsFirearm = new List<bool>();

            try
            {
                Validate();
                bsInvoiceLine.EndEdit();
                bsInvoiceSerials.EndEdit();

                // The serial rows are read into a list once. The same list and the SerIsFirearm
                // flags are handed to PostClosedInvoice.
                List<MelvinixDataLib.InvoiceSerial> SerLines = bsInvoiceSerials.List.OfType<MelvinixDataLib.InvoiceSerial>().ToList();

                // Both costing settings are read once per close rather than once per line.
                bool AverageCost = MelvinixDataLib.InventoryDLLINQ.IsAverageCostEnabled();
                bool VarCost = Inventories.IsInvVarCostEnabled();

                // Every database lookup happens in this preparation loop, before the shared
                // transaction opens, so the transaction only writes.
                foreach (MelvinixDataLib.InvoiceLine Il in bsInvoiceLine.List.OfType<MelvinixDataLib.InvoiceLine>().ToList())
                {
                    Lines.Add(PrepareCloseLine(Il, AverageCost, VarCost));
                }

                string firearmsGroup = MelvinixDataLib.FirearmsDL.GetFirearmsInventoryGroup();
                foreach (var serLine in SerLines)
                {
                    // Ordinal comparison means a group name that differs only in case is not
                    // treated as firearms.
                    SerIsFirearm.Add(string.Compare(firearmsGroup, MelvinixDataLib.InventoryDL.GetInventoryItemGroup(serLine.PartNumber), StringComparison.Ordinal) == 0);
                }

                // Both Account and WEBAccount invoices get account postings inside the
                // transaction.
                bool AccountInvoice = IVH.PaymentType == "Account" ||
                                      IVH.PaymentType == "WEBAccount";

                // BranchCode is refreshed only for account invoices when branches are enabled.
                // Otherwise it keeps its earlier value.
                if (AccountInvoice && MelvinixDataLib.InventoryDLLINQ.IsBranchesEnabled())
                {
                    BranchCode = MelvinixDataLib.InventoryDLLINQ.GetWarehouseBranchCode(IVH.Warehouse);
                }

                // Everything the line screen buffered is applied to the entity graph here, then all of
                // the DB work and the submit run under one shared transaction - held on ONE connection for
                // the whole close - so the payment, the lines/serials/HandItems, the stock and account
                // adjustments, the invoice number pool, the credit-exchange close and the
                // account/journal/invoicing rows either all commit or all roll back.
                MelvinixDataLib.SharedTransaction.Run(db, conn =>
                {
                    // The payment is posted first, on the same connection, so it commits or rolls
                    // back with the close.
                    if (Payment != null)
                    {
                        Payment.PostPayment(conn);
                    }

                    // Applies the prepared line data and serial flags to the entity graph and
                    // posts stock changes on the shared connection.
                    PostClosedInvoice(conn, Lines, SerLines, SerIsFirearm);

                    if (AccountInvoice)
                    {
                        PostAccInvoice(conn);
                    }

                    // SubmitChanges runs last inside the callback, so the entity changes are part
                    // of the same transaction as the direct postings above.
                    db.SubmitChanges();
                }, connTimeout: 120);
            }
            catch (Exception Ex)
            {
                // Nothing was committed (the entity graph and the local transaction both rolled back), so
                // the in-memory state still has to be put back.
                foreach (var info in Lines)
                {
                    // Each line gets back the values saved in PrepareCloseLine. If preparation
                    // itself failed, only the lines already prepared are in the list.
                    info.Restore();
                }

                // Clears the closing flag so the form treats the invoice as open again.
                IsClosingInvoice = false;

                string LastAction = "The invoice was not closed, and none of the closing changes (lines, stock, customer balance) were saved.";

                if (Payment != null)
                {
                    // PaymentNotSaved tells the payment dialog that its payment did not commit.
                    Payment.PaymentNotSaved();

                    LastAction += "\r\n\r\nThe payment was not recorded either. The invoice is still open: save it again and take the payment again, or give the customer their money back.";

                    // The loyalty warning is added only when a loyalty payment redeemed more than
                    // 1, since that redemption happened outside this transaction.
                    if (Payment.LoyaltyPayment && Payment.RedemptionAmount > 1)
                    {
                        LastAction += "\r\n\r\nThe loyalty points (R" + Payment.RedemptionAmount.ToString("N2") + ") were already redeemed with the loyalty provider. Don't redeem them again for this sale.";
                    }
                }

                XtraMessageBox.Show(LastAction + "\r\n\r\n" + Ex.Message, "Error Closing Invoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning false makes SaveInvoice set SaveAborted and skip the number pool and
                // the saved messages.
                return false;
            }

            // These are set only after the commit. SaveInvoice reads them to decide between the
            // "Invoice Saved" message and reloading the closed invoice.
            TransClosed = true;
            IsSaved = true; // Header and Invoice lines saved..

            // isFirearm is only ever set to true here and is never cleared in this method.
            if (SerIsFirearm.Contains(true))
            {
                isFirearm = true;
            }

            // Everything after the commit (printing, emails, dialogs) is one group of side effects:
            // if any of it throws, the invoice must still report as closed - the database changes are
            // committed - so the caller isn't left thinking the invoice is still open.
            try
            {
                // PaymentSaved confirms the payment to its dialog only after the transaction has
                // committed.
                if (Payment != null)
                {
                    Payment.PaymentSaved();
                }

                CreditBalanceUpdate();

                //Moved from Printing proc
                pnlScanLine.Visible = false;
                for (int i = pnlScanLine.Controls.Count - 1; i >= 0; i--)
                {
                    pnlScanLine.Controls.RemoveAt(i);
                }

                // Signature is called with the InvoiceNumber field that the header-insert callback
                // set.
                Signature(InvoiceNumber);
                ProcessLoyalty();

                // These logging calls run after the commit, so a failure in any of them cannot
                // undo the close.
                LogSellingPriceChanges();
                LogBelowCostLines();

                LogSerialGaps();

                #region Log Negative approval override and price override changes to invoice log

                LogNegativeApproval();
                LogPriceOverrides();
                LogSizeWarnings();

                #endregion Log Negative approval override and price override changes to invoice log

                #region Send Email to SME to Generate Report
                // The customer number is stored before the background worker starts, so the worker
                // has it when it runs.
                if (isFirearm
                    && melvinix.PubClass.MyBonusM
                    && melvinix.PubClass.FirearmControlM)
                {
                    sCustomerNumber = IVH.CustomerNumber;
                    bgwSendFATriggerMail.RunWorkerAsync();
                }
                #endregion Send Email to SME to Generate Report

                #region New Licences Capture
                // Additional licences are offered only for non-cash invoices when firearm control
                // and ammunition checking are both on.
                if (melvinix.PubClass.FirearmControlM
                    && IVH.PaymentType != "Cash"
                    && clsFAAmmoMatch.IsAmmoCheckEnabled())
                {
                    if (XtraMessageBox.Show("Do you want to capture additional Firearm Licenses?", "Firearm License Capture", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // Show is non-modal, so the close continues without waiting for the
                        // licence form.
                        frmCustFALicence frm = new frmCustFALicence() { CustomerNumber = IVH.CustomerNumber, IDNumber = ThisCust.IdCoNo };
                        frm.Show();
                    }
                }
                #endregion

                // Email the closed invoice to account customers.
                if (MelvinixDataLib.Customers.GetCashAccountCust() != IVH.CustomerNumber
                    && melvinix.PubClass.MyBonusM
                    && MelvinixDataLib.FinancialDLLinq.IsAccInvoiceMialEnabled())
                {
                    // Only account customers, not the walk-in cash account, get the closed invoice
                    // by email, and only when loyalty and invoice mailing are both enabled.
                    MelvinixPrinting.Classes.CustomerInvoice.EmailClosedInvoice(IVH.CustomerNumber, IVH.InvoiceNumber, true);
                }
            }
            catch (Exception Ex)
            {
                // A failure after the commit only warns. The method still returns true because the
                // database changes are already committed.
                XtraMessageBox.Show("The invoice is closed and saved, but a step after closing failed:\r\n" + Ex.Message, "Close Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Reaching this point means the close committed. Failures in the side effects above do
            // not change this result.
            return true;
        }

        #endregion Routines
    }
}
