/*
 * Drives the customer detail screen after a record is loaded: it fills each tab when the tab is
 * opened, saves new customers and edits, and writes status changes. Opening a tab loads that tab's
 * data for the current _CustNumber, either by binding a list or by docking a child control into a
 * panel. Most edits first commit the bound Customer through bsCustomer and FDB, then call
 * data-layer helpers, then call LoadCust to refresh the screen. Financial refreshes run on
 * bgwProcessFin: the worker fills CustFin and the completion handler binds it on the UI thread.
 * NewCustSaved and IsNewCust decide which buttons and tab loaders are active.
 */
#region Namespaces

using DevExpress.XtraEditors;
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Accessibility;
using DevExpress.Utils;
using System.Data.Linq;
using DevExpress.XtraTab;
using MiraLin.Classes;
using MiraLin.MessageBoxes;
using MiraLin.UserControls;
using DevExpress.Office.Model;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using MiraLin.Interfaces;

#endregion

namespace MiraLin
{
    public partial class ctrlCustomerDetail : XtraUserControl
    {
        private void xtbCust_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // Tabs are matched by their caption text, so renaming a page caption stops its loader
            // from running.
            if (e.Page.Text == "Notes")
            {
                string notes = CustomerCommDL.GetCustNotes(_CustNumber);
                notes = notes.Replace("\n", "\r\n");
                // Normalises line endings in two passes. A lone "\n" becomes "\r\n". An existing
                // "\r\n" first becomes "\r\r\n", and the second pass turns it back into "\r\n", so
                // it is not doubled.
                notes = notes.Replace("\r\r\n", "\r\n");
                // The cleaned text is written back before the reload below, so the notes shown
                // come from the normalised copy.
                CustomerCommDL.ReplaceCustNotes(_CustNumber, notes);

                if (!IsNewCust)
                {
                    LoadCust(_CustNumber);
                }
            }

            if (e.Page.Text == "Financials")
            {
                if (!IsNewCust)
                {
                    // Statistics are read again each time the tab is opened, so the grid shows
                    // current figures rather than the values from load time.
                    CustFin = Customers.GetCustFinStats(_CustNumber);
                    bsCustFinancials.DataSource = CustFin;
                }
            }

            if (e.Page.Text == "Statements")
            {
                if (!IsNewCust && _CustNumber != null)
                {
                    for (int i = 0; i < pnlCustStatement.Controls.Count; ++i)
                        pnlCustStatement.Controls.RemoveAt(i);

                    // CST is a single reused control that is docked and reloaded for the current
                    // customer each time the tab is opened.
                    CST.Dock = DockStyle.Fill;
                    // The cast requires IsInternational to hold a value; a null value throws
                    // InvalidOperationException at this point.
                    CST.LoadHist(_CustNumber, (bool)ThisCust.IsInternational);
                    CST.btnAccPayments.Enabled = !ThisCust.LegalActionTaken;
                    // Journals need two conditions: no legal action against the customer, and the
                    // global account-journal permission.
                    CST.btnJournalEntry.Enabled = !ThisCust.LegalActionTaken && melvinix.PubClass.AllowAccountJournals;
                    pnlCustStatement.Controls.Add(CST);
                }
            }

            if (e.Page.Text == "Documentation")
            {
                if (!IsNewCust)
                {
                    LoadDocuments();
                }
            }

            if (e.Page.Text == "Loyalty Status")
            {
                if (!IsNewCust)
                {
                    for (int i = 0; i < pnlLoyalty.Controls.Count; ++i)
                        pnlLoyalty.Controls.RemoveAt(i);

                    // CustLoyalty, like CST and PeerFin, is one instance that is re-added to its
                    // panel each time, not a new control.
                    CustLoyalty.Dock = DockStyle.Fill;
                    CustLoyalty.LoadTransactions(_CustNumber);
                    pnlLoyalty.Controls.Add(CustLoyalty);
                }
            }

            if (e.Page.Text == "PeerFin")
            {
                if (!IsNewCust)
                {
                    for (int i = 0; i < pnlFinance.Controls.Count; ++i)
                        pnlFinance.Controls.RemoveAt(i);

                    PeerFin.Dock = DockStyle.Fill;
                    PeerFin.LoadTransactions(_CustNumber);
                    pnlFinance.Controls.Add(PeerFin);
                }
            }

            if (e.Page.Text == "Lay-By")
            {
                if (!IsNewCust)
                {
                    for (int i = 0; i < pnlLayBy.Controls.Count; ++i)
                        pnlLayBy.Controls[i].Dispose();
  
                    // Lay-By, RifleSure and Firearms Guardian build a fresh control on every
                    // visit, so no state carries over from a previous opening.
                    LayBy = new UserControls.ctrlCustLayBy();
                    LayBy.Dock = DockStyle.Fill;
                    LayBy.LoadTransactions(_CustNumber);
                    pnlLayBy.Controls.Add(LayBy);
                }
            }
    
            if (e.Page.Text == "RifleSure")
            {
                if (!IsNewCust)
                {
                    for (int i = 0; i < pnlRifleSure.Controls.Count; ++i)
                        pnlRifleSure.Controls[i].Dispose();

                    RifleS = new UserControls.ctrlCustRifleSure();
                    RifleS.Dock = DockStyle.Fill;
                    RifleS.LoadTransactions(_CustNumber);
                    pnlRifleSure.Controls.Add(RifleS);
                }
            }

            if (e.Page.Text == "Firearms Guardian")
            {
                if (!IsNewCust)
                {
                    for (int i = 0; i < pnlFirearmsGuardian.Controls.Count; ++i)
                        pnlFirearmsGuardian.Controls[i].Dispose();

                    FAGuardian = new UserControls.ctrlFirearmsGuardian();
                    FAGuardian.Dock = DockStyle.Fill;
                    FAGuardian.LoadTransactions(_CustNumber);
                    pnlFirearmsGuardian.Controls.Add(FAGuardian);
                }
            }

            if (e.Page.Text == "Consignment")
            {
                if (!IsNewCust)
                {
                    // Hides the header of the nested consignment tab control, so its pages can
                    // only be switched from code.
                    xtConsignment.ShowTabHeader = DefaultBoolean.False;
                    consignments = new List<CustConsignment>();
                    // Consignments for this customer are listed in ID order and bound directly;
                    // GetConsBalances is called only after the list is in place.
                    consignments = FDB.CustConsignments.Where(x => x.CustomerNumber == _CustNumber).OrderBy(x => x.ID).ToList();
                    bsCustConsignment.DataSource = consignments;
                    GetConsBalances();
                }
            }

        }

        private void btnUpdateCreditB_Click(object sender, EventArgs e)
        {
            double creditLimit;
            // TryParse uses the current culture. Text such as "abc" shows a warning and leaves
            // both the limit and the balance unchanged.
            if (!double.TryParse(txtCreditLimit.Text, out creditLimit))
            {
                XtraMessageBox.Show("Invalid Credit Limit", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Recalculates the stored balance from the entered limit, then reads it back for
            // display. In an en-US culture a balance of 1234.5 shows as "1,234.50" with the N2
            // format.
            Customers.CalculateCustCreditBalance(_CustNumber.Trim(), creditLimit);
            txtCreditBalance.Text = Customers.GetCustCreditBalance(_CustNumber.Trim()).ToString("N2");
            bsCustomer.EndEdit();
            LoadCust(_CustNumber);
        }

        private void btnUpdateNameAddress_Click(object sender, EventArgs e)
        {
            // Commits the customer record first, then copies the name and address into the
            // customer's other documents.
            DialogResult reza = XtraMessageBox.Show("Continue to update Customer Name and Address?", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (reza == DialogResult.Yes)
            {
                Validate();
                bsCustomer.EndEdit();
                FDB.SubmitChanges();
                picEdit.Visible = false;
                picView.Visible = true;
                // The full name is title, name and initials joined by single spaces, so "Mr",
                // "Smith", "J" gives "Mr Smith J". An empty title leaves a leading space.
                TransactionsDLLinq.UpdateCustNameInvoiceAndCred(txtCustNumber.Text.Trim(), cmbTitles.Text.Trim() + " " + txtName.Text.Trim() + " " + txtInitials.Text.Trim(), txtAdd1.Text.Trim(), txtAdd2.Text.Trim(), txtAdd3.Text.Trim(), txtAdd4.Text.Trim(), txtAddCode.Text.Trim());
                LoadCust(_CustNumber);
                XtraMessageBox.Show("All documents have been updated.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnUpdateVATNumber_Click(object sender, EventArgs e)
        {
            DialogResult reza = XtraMessageBox.Show("Continue to update VAT Number on all Invoices?", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (reza == DialogResult.Yes)
            {
                Validate();
                bsCustomer.EndEdit();
                FDB.SubmitChanges();
                picEdit.Visible = false;
                picView.Visible = true;

                if (txtComReg.Text.Trim() == null)
                {
                    txtComReg.Text = "";
                }

                // Pushes the VAT number onto the invoices only after the customer row itself has
                // been submitted above.
                TransactionsDLLinq.UpdateCustVATNumberInvoice(txtCustNumber.Text.Trim(), txtVATNumber.Text.Trim());
                LoadCust(_CustNumber);
                XtraMessageBox.Show("All documents have been updated.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnSendSMS_Click(object sender, EventArgs e)
        {
            string zCustNumber = txtCustNumber.Text.Trim();
            frmSendSMSC frm = new frmSendSMSC();
            frm.IsCustomer = true;
            frm.CustNumber = zCustNumber;
            // The SMS form is modal, so this screen waits until it closes.
            frm.ShowDialog();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            string zCustNumber = txtCustNumber.Text.Trim();
            frmSendMailOnly frm = new frmSendMailOnly();
            frm.MTypeNumber = zCustNumber;
            frm.IsNew = true;
            frm.iCommID = 0;
            frm.MType = eNums.MailType.Customer;
            // The subject is the customer number with a "C/" prefix, so customer A100 gives
            // "C/A100". iCommID 0 and IsNew mark the mail as a new communication.
            frm.iSubject = "C/" + zCustNumber;
            // Shown non-modally, so the user can keep working on this screen while composing.
            frm.Show();
        }

        private void btnRefreshFinancials_Click(object sender, EventArgs e)
        {
            DialogResult reza = XtraMessageBox.Show("Continue to Refresh Customer Statistics?", "Refresh", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (reza == DialogResult.Yes)
            {
                // The ageing cut-off is stored in a field because the worker thread reads it. A
                // null deTo.EditValue throws here, before the worker starts.
                DateToAgeing = Convert.ToDateTime(deTo.EditValue.ToString()).Date;

                // A click while a refresh is still running does nothing after the confirmation;
                // the running job is not restarted.
                if (!bgwProcessFin.IsBusy)
                {
                    pgpProcessFin.Visible = true;
                    bgwProcessFin.RunWorkerAsync();
                }
            }
        }
        private void bgwProcessFin_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Runs on the worker thread; whatever ProcessFin returns becomes e.Result for the
            // completion handler.
            e.Result = ProcessFin(worker, e);
        }

        /// <summary>
        /// Picks one of four ageing refresh routines for the current customer and reloads CustFin
        /// afterwards. It touches no controls, so it can run on the worker thread.
        /// </summary>
        private long ProcessFin(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long numbersFound = 0;
            // Cancellation is checked only once, before any database work starts.
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {

                try
                {
                    // Reports whether ageing is calculated by statement date, which chooses
                    // between the two branches below.
                    bool isMonthEndRun = FinancialDLLinq.EnableCustAgeingByStatementDate();

                    // IncludeCredits takes priority: when it is set, the statement-date setting
                    // and the chosen date are ignored.
                    if (IncludeCredits)
                    {
                        Customers.RefreshCustomerAgeing(_CustNumber);
                    }
                    else
                    {
                        if (isMonthEndRun == true)
                        {
                            // A cut-off of today uses the statement-day refresh. Any other date in
                            // deTo is passed through to the dated variant.
                            if (DateToAgeing.Date == DateTime.Now.Date)
                                Customers.RefreshCustomerAgeingBySTDay(_CustNumber);
                            else
                                Customers.RefreshCustomerAgeingBySTDayByDate(_CustNumber, DateToAgeing);
                        }
                        else
                        {
                            Customers.UpdateCustomerAgeingNoJournals(_CustNumber);
                        }
                    }

                    // CustFin is only assigned here; binding waits for the completion handler
                    // because the grid belongs to the UI thread.
                    CustFin = Customers.GetCustFinStats(_CustNumber);
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return numbersFound;

        }

        /// <summary>
        /// Runs on the UI thread. When the worker failed it reports the error and does not rebind.
        /// </summary>
        private void bgwProcessFin_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The progress bar is hidden before the error check, so it also disappears when the
            // refresh fails.
            pgpProcessFin.Visible = false;
            if (e.Error != null)
            {
                XtraMessageBox.Show("Customer Statistics could not be refreshed - " + e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The rebind runs only on success, so after an error the grid keeps its previous
            // figures.
            bsCustFinancials.DataSource = CustFin;
            LoadCust(_CustNumber);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Validate and EndEdit push pending editor values into the current Customer before
                // it is read and checked.
                Validate();
                bsCustomer.EndEdit();
                ThisCust = bsCustomer.Current as Customer;

                // Counts other customers with the same ID. Stored and typed values both have their
                // spaces stripped before comparing. Up to two other customers may share an ID, and
                // a third blocks the save.
                int CusIdList = FDB.Customers.Count(x => x.IdCoNo.Trim().Replace(" ", "") == ThisCust.IdCoNo.Trim().Replace(" ", "") && x.CustomerNumber != ThisCust.CustomerNumber);
                // The stricter checks apply when the loyalty module is on or the enforcement
                // parameter is set. Each failed check warns and stops before anything is written.
                if (melvinix.PubClass.MyBonusM || Parameters.EnforceCustDetail())
                {
                    if (ThisCust.IdCoNo == "0")
                    {
                        XtraMessageBox.Show("Please make sure the client's ID number is correct", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The postal code must be exactly four digits: "2000" passes, while "200" or
                    // "20A0" are rejected.
                    if (ThisCust.AddressCode == null || ThisCust.AddressCode.Length != 4 || !General.IsNumeric(ThisCust.AddressCode))
                    {
                        XtraMessageBox.Show("Invalid Postal Code", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The ID must be exactly 13 digits. A value of "0" is caught earlier with its
                    // own message.
                    if (ThisCust.IdCoNo.Length != 13 || !General.IsNumeric(ThisCust.IdCoNo))
                    {
                        XtraMessageBox.Show("Invalid ID Number", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (CusIdList > 2)
                    {
                        XtraMessageBox.Show("This ID Number has been used more than twice! Please check the ID number.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                if (CusIdList > 2)
                {
                    XtraMessageBox.Show("This ID Number has been used more than twice! Please check the ID number.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Only an unsaved new customer is checked for a number clash.
                if (NewCustSaved == false && IsNewCust == true)
                {
                    // A fresh data context is used, so the lookup reads the database and not the
                    // objects FDB is already tracking.
                    using (MelvinixDataContext fdc = new MelvinixDataContext())
                    {
                        Customer Exists = fdc.Customers.Where(J => J.CustomerNumber.Trim() == NewCust.CustomerNumber.Trim()).FirstOrDefault();
                        if (Exists != null)
                        {
                            // When the number is already taken, that pool number is retired,
                            // another number is drawn, and NewCustNumber is copied into the
                            // pending customer.
                            NumberPool.SetAsUsedPoolNumber(PoolField, NumberPool.NumberType.Undefined);
                            GetCustomerNumber();
                            NewCust.CustomerNumber = NewCustNumber;
                        }
                    }
                }
                // The pool number currently in PoolField is marked as used on every save, whether
                // or not a clash was found.
                NumberPool.SetAsUsedPoolNumber(PoolField, NumberPool.NumberType.Undefined);

                Validate();
                bsCustomer.EndEdit();
                FDB.Customers.InsertOnSubmit(NewCust);
                // Commits the inserted customer together with any other pending edits on FDB in
                // one submit.
                FDB.SubmitChanges();
                FDB.GetChangeSet();
                picEdit.Visible = false;
                picView.Visible = true;
                btnSave.Visible = false;
                btnUpdate.Visible = true;
                // Flips the screen into saved mode. ChangeButtonsEnabled must run before
                // SetUserRights, because SetUserRights narrows the invoice and jobcard buttons
                // that ChangeButtonsEnabled has just enabled.
                NewCustSaved = true;
                IsNewCust = false;
                ChangeButtonsEnabled();
                SetUserRights();
                // Reloads by NewCust.CustomerNumber, which may differ from the typed number if a
                // clash forced a new one.
                LoadCust(NewCust.CustomerNumber);

                // The loyalty offer is made only when PINQuestion is "0", the loyalty module is on
                // and SelectRequired is false. The customer is already saved at this point, so any
                // warning below does not undo the save.
                if ((ThisCust.PINQuestion == "0" && melvinix.PubClass.MyBonusM) && !SelectRequired)
                {
                    string strErrorM = "A valid email address is required to register for Loyalty points!";
                    int iCountEmail = 0;

                    if (ThisCust.EmailAddress != null && ThisCust.EmailAddress != string.Empty)
                    {
                        // Compares trimmed, upper-case addresses, and the count includes the
                        // customer just saved. More than 2 therefore means at least three
                        // customers share the address, this one included.
                        iCountEmail = FDB.Customers.Count(x => x.EmailAddress.ToUpper().Trim() == ThisCust.EmailAddress.ToUpper().Trim());
                    }

                    if (ThisCust.IdCoNo == "0")
                    {
                        XtraMessageBox.Show("Please make sure the client's ID number is correct", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (ThisCust.EmailAddress == null || ThisCust.EmailAddress == string.Empty)
                    {
                        XtraMessageBox.Show("Invalid email address!" + strErrorM, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (!General.IsValidEmail(ThisCust.EmailAddress))
                    {
                        XtraMessageBox.Show("Invalid email address!" + strErrorM, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (iCountEmail > 2)
                    {
                        XtraMessageBox.Show("This email address have been used more than twice! Please verify the email address." + strErrorM, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (ThisCust.AddressCode == null || ThisCust.AddressCode.Length != 4 || !General.IsNumeric(ThisCust.AddressCode))
                    {
                        XtraMessageBox.Show("Invalid Postal Code", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else if (ThisCust.IdCoNo.Length != 13 || !General.IsNumeric(ThisCust.IdCoNo))
                    {
                        return;
                    }
                    else if (CusIdList > 2)
                    {
                        XtraMessageBox.Show("This ID Number has been used more than twice! Please check the ID number.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // Reached only when every loyalty check above has passed.
                        DialogResult reza = XtraMessageBox.Show("Does your client want to be part of the Moolha reward program?", "Moolha's", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (reza == DialogResult.Yes)
                        {
                            // Stops the loyalty reminder timer and hides its alert icon before the
                            // registration starts.
                            tmrLoyalty.Enabled = false;
                            picLoyaltyAlert.Visible = false;
                            btnRegOnline.Text = "Register Online";
                            // IsRegisterLoyalty is set before the click handler is called directly
                            // with null arguments.
                            IsRegisterLoyalty = true;
                            btnRegOnline_Click(null, null);
                            // AllowLoyalty is set and submitted only after the online registration
                            // call has returned.
                            ThisCust.AllowLoyalty = true;
                            FDB.SubmitChanges();
                        }
                    }                  
                }
            }
            catch (Exception ex)
            {
                // Shows the inner exception's message when there is one, so a database error
                // wrapped by the data layer shows its own text.
                XtraMessageBox.Show("An error occured - " + (ex.InnerException ?? ex).Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Ties every customer action button to NewCustSaved, so none of them can be used before
        /// the record exists in the database.
        /// </summary>
        private void ChangeButtonsEnabled()
        {
            btnUpdateNameAddress.Enabled = NewCustSaved;
            btnContactList.Enabled = NewCustSaved;
            btnNewBackOrder.Enabled = NewCustSaved;
            btnnewInvoice.Enabled = NewCustSaved;
            btnNewJobcard.Enabled = NewCustSaved;
            btnNewQuote.Enabled = NewCustSaved;
            btnNewTask.Enabled = NewCustSaved;
            btnSendSMS.Enabled = NewCustSaved;
            btnUpdateCreditB.Enabled = NewCustSaved;
            btnUpdateVATNumber.Enabled = NewCustSaved;
            btnRefreshFinancials.Enabled = NewCustSaved;
            btnSendMail.Enabled = NewCustSaved;
            btnPostalSamePhys.Enabled = NewCustSaved;
        }

        /// <summary>
        /// Applies the logged-in user's permission flags and the enabled modules to controls and
        /// tab pages. It can be called again at any time, because each call sets every control it
        /// touches.
        /// </summary>
        public void SetUserRights()
        {
            // Invoice and jobcard rights are applied only once the customer is saved; before that,
            // ChangeButtonsEnabled keeps both buttons disabled.
            if (NewCustSaved == true)
            {
                btnnewInvoice.Enabled = melvinix.PubClass.InvoiceNew;
                btnNewJobcard.Enabled = melvinix.PubClass.Jobcard;
            }

            if (melvinix.PubClass.Accounting)
            {
                chkEnforceCL.Enabled = true;
                txtCreditLimit.ReadOnly = false;
                // The credit balance is read-only for every user; it changes only through
                // btnUpdateCreditB_Click.
                txtCreditBalance.ReadOnly = true;
                btnUpdateCreditB.Visible = true;
            }
            else
            {
                chkEnforceCL.Enabled = false;
                txtCreditLimit.ReadOnly = true;
                txtCreditBalance.ReadOnly = true;
                btnUpdateCreditB.Visible = false;
            }

            chkActive.Enabled = melvinix.PubClass.CustomerStatus;
            chkAlert.Enabled = melvinix.PubClass.CustomerStatus;
            chkOnHold.Visible = melvinix.PubClass.AllowCustBlock;
            chkAccount.Enabled = melvinix.PubClass.CustomerAccountInfo;
            chkVat.Enabled = melvinix.PubClass.CustomerAccountInfo;
            chkChargeInterest.Enabled = melvinix.PubClass.CustomerAccountInfo;
            chkStatement.Enabled = melvinix.PubClass.CustomerAccountInfo;
            tpFinancials.PageVisible = melvinix.PubClass.CustomerAccountInfo;
            // The statements tab is always shown, unlike the tabs below, which each depend on a
            // module flag.
            tpStatement.PageVisible = true;
            tpFinance.PageVisible = melvinix.PubClass.MelvinixFinancingM;
            tpLayBy.PageVisible = melvinix.PubClass.LayByM;
            tpFirearmsGuardian.PageVisible = melvinix.PubClass.FirearmsGuardianM;
            tpDocumentation.PageVisible = melvinix.PubClass.DocManM;
            tpLoyalty.PageVisible = melvinix.PubClass.MyBonusM;
            tpRifleSure.PageVisible = melvinix.PubClass.RifleSureM;
            btnAddInsurance.Visible = melvinix.PubClass.RifleSureM;
            txtLoyaltyCardNumber.Visible = melvinix.PubClass.MyBonusM;
            btnRegOnline.Visible = melvinix.PubClass.MyBonusM;
            LoyaltyCardNumber.Visible = melvinix.PubClass.MyBonusM;
            cmbMemberType.Visible = melvinix.PubClass.MyBonusM;
            btnChangeCustNumber.Visible = melvinix.PubClass.IsMaster;
            chkAllowConsignment.Visible = melvinix.PubClass.IsMaster;
            btnNewLegal.Visible = melvinix.PubClass.LegalyArmedM;
        }

        private void btnPostalSamePhys_Click(object sender, EventArgs e)
        {
            DialogResult reza = XtraMessageBox.Show("Continue to Copy Physical Address to Postal Address?", "Copy Address", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (reza == DialogResult.Yes)
            {
                // Copies the trimmed physical address lines and code into the postal editors.
                txtPAdd1.EditValue = txtAdd1.Text.Trim();
                txtPAdd2.EditValue = txtAdd2.Text.Trim();
                txtPAdd3.EditValue = txtAdd3.Text.Trim();
                txtPAdd4.EditValue = txtAdd4.Text.Trim();
                txtPAddCode.EditValue = txtAddCode.Text.Trim();

                // Hands off to btnUpdate_Click to persist the copied postal address.
                btnUpdate_Click(null, null);
            }
        }

        private void chkAlert_CheckedChanged(object sender, EventArgs e)
        {
            // While IsLoadingNewCust is set, checkbox changes only update the control; no note or
            // flag is written.
            if (!IsLoadingNewCust)
            {
                string Condition = "";
                if (chkAlert.Checked)
                {
                    picAlert.Visible = true;                  
                    grpAlert.Visible = true;

                    // Builds an audit line of the form "\r\n<now>: <user> : Customer Place ON
                    // ALERT". The leading line break puts it on a new line of the notes.
                    Condition = DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : Customer Place ON ALERT";
                    Condition = "\r\n" + Condition;
                }
                else
                {
                    picAlert.Visible = false;
                    picAlert.Visible = false;
                    Condition = DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : Customer ON ALERT status uplifted";
                    // The lifted-status variant puts an extra space after the line break.
                    Condition = "\r\n " + Condition;
                    grpAlert.Visible = false;
                }
                // The note is written before the flag, and LoadCust then shows both on screen.
                Customers.UpdateCustNotes(_CustNumber, Condition);
                Customers.UpdateCustAlert(_CustNumber, chkAlert.Checked);
                LoadCust(_CustNumber);
            }
        }

        private void chkAccount_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoadingNewCust)
            {
                string Condition = "";
                if (chkAccount.Checked)
                {
                    // Same note format as the alert handler, recording that the customer was put
                    // on account or taken off it.
                    Condition = DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : Customer Add ON ACCOUNT";
                    Condition = "\r\n" + Condition;
                }
                else
                {
                    Condition = DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : Customer removed from Account";
                    Condition = "\r\n " + Condition;
                }
                Customers.UpdateCustNotes(_CustNumber, Condition);
                // Saves the account flag directly through Customers rather than through the bound
                // record, then reloads.
                Customers.UpdateCustAccount(_CustNumber, chkAccount.Checked);
                LoadCust(_CustNumber);
            }
        }

        private void chkOnHold_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoadingNewCust)
            {
                string Condition = "";
                if (chkOnHold.Checked)
                {
                    // Putting the customer on hold shows the same alert icon used by the alert
                    // checkbox.
                    picAlert.Visible = true;
                    Condition = DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : Customer Place ON HOLD";
                    Condition = "\r\n" + Condition;
                }
                else
                {
                    picAlert.Visible = false;
                    picAlert.Visible = false;
                    Condition = DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : Customer ON HOLD status uplifted";
                    Condition = "\r\n " + Condition;
                }
                Customers.UpdateCustNotes(_CustNumber, Condition);
                Customers.UpdateCustOnHold(_CustNumber, chkOnHold.Checked);
                LoadCust(_CustNumber);
                // Mirrors the hold state onto the alert checkbox. If that value changes and
                // IsLoadingNewCust is clear, chkAlert_CheckedChanged also runs and writes its own
                // alert note.
                chkAlert.Checked = chkOnHold.Checked;
            }
        }

        private void btnNewNote_Click(object sender, EventArgs e)
        {
            DialogResult reza = XtraMessageBox.Show("Continue to this note to customer notes?", "Add Note", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (reza == DialogResult.Yes)
            {
                // An empty note is skipped after the confirmation, with no message.
                if (meNewNote.Text != string.Empty)
                {
                    string Condition = "";
                    Condition = "\r\n" + DateTime.Now.ToString() + " : NOTE : Added By " + melvinix.PubClass.PUserName.ToUpper() ?? "";
                    // The note is a header line with the time and the upper-cased user name,
                    // followed by the typed text on its own line.
                    Condition = Condition + "\r\n" + meNewNote.Text;
                    Customers.UpdateCustNotes(_CustNumber, Condition);
                    LoadCust(_CustNumber);
                }
            }
        }

    }
}
