/*
 * Drives the customer screen once its controls exist. Tab changes load each tab's content on
 * demand for the customer in _CustNumber. Buttons commit the bound Customer through bsCustomer and
 * the FDB data context, then copy details to documents or recalculate balances. Status check boxes
 * append a timestamped note before storing their flag. Most actions end with
 * LoadCust(_CustNumber), so the screen shows what was written. Saving runs the ID, postal code and
 * duplicate checks before inserting a new customer and may then offer loyalty registration, while
 * ageing refresh runs on bgwProcessFin and reloads the customer when it finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using DevExpress.XtraTab;
using DevExpress.XtraPdfViewer;
using MiraLin.UserControls;
using MiraLin.Classes;
using Microsoft.VisualBasic;

namespace MiraLin
{
    public partial class ctrlCustomerDetail : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Picks the work by the tab page's caption text, so renaming a page stops its case from
        /// matching. Each case reloads its content every time the page is selected, not once, and
        /// most cases do nothing for a new customer, which has no stored data yet.
        /// </summary>
        private void xtbCust_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            string tabPage = e.Page.Text;
            switch (tabPage)
            {
                case "Tasks":
                    ShowTasksTab();
                    break;
                case "Notes":
                    // Rewrites the stored notes with Windows line endings. Turning \n into \r\n
                    // also turns an existing \r\n into \r\r\n, so the second Replace collapses it
                    // back: a\r\nb\nc becomes a\r\r\nb\r\nc and then a\r\nb\r\nc. The text is
                    // saved back before LoadCust, so the notes box shows the normalised version.
                    string notes = MelvinixDataLib.CustomerCommDL.GetCustNotes(_CustNumber).Replace("\n", "\r\n");
                    notes = notes.Replace("\r\r\n", "\r\n");
                    MelvinixDataLib.CustomerCommDL.ReplaceCustNotes(_CustNumber, notes);
                    if (!IsNewCust)
                        LoadCust(_CustNumber);
                    break;
                case "Financials":
                    if (!IsNewCust)
                        bsCustFinancials.DataSource = MelvinixDataLib.Customers.GetCustFinStats(_CustNumber);
                    break;
                case "Statements":
                    if (!IsNewCust)
                    {
                        if (_CustNumber != null)
                        {
                            for (int ctrlIndex = 0; ctrlIndex < pnlCustStatement.Controls.Count; ctrlIndex++)
                            {
                                pnlCustStatement.Controls.RemoveAt(ctrlIndex);
                            }
                            CST.Dock = DockStyle.Fill;
                            // CST is one instance kept across visits and reloaded here for the
                            // current customer. Its international flag comes from ThisCust, so the
                            // customer must already be loaded. Payments and journal entry are
                            // turned off once legal action is recorded, and journals also need the
                            // AllowAccountJournals right.
                            CST.LoadHist(_CustNumber, (bool)ThisCust.IsInternational);
                            CST.btnAccPayments.Enabled = !ThisCust.LegalActionTaken;
                            CST.btnJournalEntry.Enabled = !ThisCust.LegalActionTaken && melvinix.PubClass.AllowAccountJournals;
                            pnlCustStatement.Controls.Add(CST);

                        }
                    }
                    break;
                case "Documentation":
                    if (!IsNewCust)
                    {
                        LoadDocuments();
                    }
                    break;
                case "Loyalty Status":
                    if (!IsNewCust)
                    {
                        for (int ctrlIndex = 0; ctrlIndex < pnlLoyalty.Controls.Count; ctrlIndex++)
                        {
                            pnlLoyalty.Controls.RemoveAt(ctrlIndex);
                        }
                        // CustLoyalty and PeerFin are existing control instances that are
                        // re-docked and reloaded on each visit. The Lay-By and insurance tabs
                        // below build a new control each time instead.
                        CustLoyalty.Dock = DockStyle.Fill;
                        CustLoyalty.LoadTransactions(_CustNumber);
                        pnlLoyalty.Controls.Add(CustLoyalty);
                    }
                    break;
                case "PeerFin":
                    if (!IsNewCust)
                    {
                        for (int ctrlIndex = 0; ctrlIndex < pnlFinance.Controls.Count; ctrlIndex++)
                        {
                            pnlFinance.Controls.RemoveAt(ctrlIndex);
                        }
                        PeerFin.Dock = DockStyle.Fill;
                        PeerFin.LoadTransactions(_CustNumber);
                        pnlFinance.Controls.Add(PeerFin);
                    }
                    break;
                case "Lay-By":
                    if (!IsNewCust)
                    {
                        // A new ctrlCustLayBy replaces the previous instance on each visit, so
                        // nothing from an earlier visit carries over.
                        LayBy?.Dispose();
                        LayBy = new UserControls.ctrlCustLayBy();
                        for (int ctrlIndex = 0; ctrlIndex < pnlLayBy.Controls.Count; ctrlIndex++)
                        {
                            pnlLayBy.Controls.RemoveAt(ctrlIndex);
                        }
                        LayBy.Dock = DockStyle.Fill;
                        LayBy.LoadTransactions(_CustNumber);
                        pnlLayBy.Controls.Add(LayBy);
                    }
                    break;
                case "RifleSure":
                    if (!IsNewCust)
                    {
                        for (int ctrlIndex = 0; ctrlIndex < pnlRifleSure.Controls.Count; ctrlIndex++)
                        {
                            pnlRifleSure.Controls.RemoveAt(ctrlIndex);
                        }
                        RifleS?.Dispose();
                        RifleS = new UserControls.ctrlCustRifleSure();
                        RifleS.Dock = DockStyle.Fill;
                        RifleS.LoadTransactions(_CustNumber);
                        pnlRifleSure.Controls.Add(RifleS);
                    }
                    break;
                case "Firearms Guardian":
                    if (!IsNewCust)
                    {
                        for (int ctrlIndex = 0; ctrlIndex < pnlFirearmsGuardian.Controls.Count; ctrlIndex++)
                        {
                            pnlFirearmsGuardian.Controls.RemoveAt(ctrlIndex);
                        }
                        FAGuardian?.Dispose();
                        FAGuardian = new UserControls.ctrlFirearmsGuardian();
                        FAGuardian.Dock = DockStyle.Fill;
                        FAGuardian.LoadTransactions(_CustNumber);
                        pnlFirearmsGuardian.Controls.Add(FAGuardian);
                    }
                    break;

                case "Consignment":
                    if (!IsNewCust)
                    {
                        xtConsignment.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
                        consignments = new List<CustConsignment>();
                        // Reads this customer's consignments from FDB in ID order and binds them
                        // through bsCustConsignment. GetConsBalances runs after the binding, so it
                        // works on the list just loaded.
                        consignments = FDB.CustConsignments.Where(x => x.CustomerNumber == _CustNumber).OrderBy(x => x.ID).ToList();
                        bsCustConsignment.DataSource = consignments;
                        GetConsBalances();
                    }
                    break;
            }
        }
        private void btnUpdateCreditB_Click(object sender, EventArgs e)
        {
            double creditLimit;
            if (!double.TryParse(txtCreditLimit.Text, out creditLimit))
            {
                XtraMessageBox.Show("Invalid Credit Limit", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            MelvinixDataLib.Customers.CalculateCustCreditBalance(_CustNumber.Trim(), creditLimit);
            txtCreditBalance.Text = MelvinixDataLib.Customers.GetCustCreditBalance(_CustNumber.Trim()).ToString("N2");
            // EndEdit commits pending edits in the binding source before LoadCust replaces the
            // displayed record.
            bsCustomer.EndEdit();
            LoadCust(_CustNumber);
        }
        private void btnUpdateNameAddress_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to update Customer Name and Address?",
              "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // Validate and EndEdit push pending control edits into the bound Customer, and
                // SubmitChanges writes it before any document is touched. The edit and view
                // pictures then switch to view mode.
                this.Validate();
                bsCustomer.EndEdit();
                FDB.SubmitChanges();
                picEdit.Visible = false;
                picView.Visible = true;

                // The name written to documents is title, name and initials joined by single
                // spaces. "Mr", "Name" and "A" give "Mr Name A", and a blank title leaves a
                // leading space.
                MelvinixDataLib.TransactionsDLLinq.UpdateCustNameInvoiceAndCred(txtCustNumber.Text.Trim(),
                    cmbTitles.Text.Trim() + ' ' + txtName.Text.Trim() + ' ' + txtInitials.Text.Trim(), txtAdd1.Text.Trim(),
                    txtAdd2.Text.Trim(), txtAdd3.Text.Trim(), txtAdd4.Text.Trim(), txtAddCode.Text.Trim());
                LoadCust(_CustNumber);
                XtraMessageBox.Show("All documents have been updated.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void btnUpdateVATNumber_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to update VAT Number on all Invoices?", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                this.Validate();
                bsCustomer.EndEdit();
                FDB.SubmitChanges();
                picEdit.Visible = false;
                picView.Visible = true;
                if (txtComReg.Text.Trim() == null) txtComReg.Text = "";
                // The customer is saved the same way as in the name update, then the trimmed VAT
                // number is written to this customer's invoices.
                MelvinixDataLib.TransactionsDLLinq.UpdateCustVATNumberInvoice(txtCustNumber.Text.Trim(),
                    txtVATNumber.Text.Trim());
                LoadCust(_CustNumber);
                XtraMessageBox.Show("All documents have been updated.", "Update", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void btnSendSMS_Click(object sender, EventArgs e)
        {
            string CustomerNumber
              = txtCustNumber.Text.Trim();
            // The SMS form opens modally for the number shown in the number box, so this screen
            // waits until it closes.
            frmSendSMSC oSMS = new frmSendSMSC();
            oSMS.IsCustomer = true;
            oSMS.CustNumber = CustomerNumber;
            oSMS.ShowDialog();
        }
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            string CustomerNumber
              = txtCustNumber.Text.Trim();

            // The mail form opens modelessly as a new customer-type message with no existing
            // communication (iCommID 0). The subject is the number with a C/ prefix, so ABC001
            // gives C/ABC001.
            frmSendMailOnly mailFrm = new frmSendMailOnly();
            mailFrm.MTypeNumber = CustomerNumber;
            mailFrm.IsNew = true;
            mailFrm.iCommID = 0;
            mailFrm.MType = eNums.MailType.Customer;
            mailFrm.iSubject = "C/" + CustomerNumber;
            mailFrm.Show();
        }
        private void btnRefreshFinancials_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to Refresh Customer Statistics?", "Refresh", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // The ageing date is read from deTo on the UI thread and kept in DateToAgeing, so
                // the worker reads a field rather than the control. The IsBusy check stops a
                // second run from starting; a click during a run does nothing after the
                // confirmation.
                DateToAgeing = Convert.ToDateTime(deTo.EditValue.ToString()).Date;
                if (!bgwProcessFin.IsBusy)
                {
                    pgpProcessFin.Visible = true;
                    bgwProcessFin.RunWorkerAsync();
                }
            }
        }
        private void bgwProcessFin_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread, and whatever ProcessFin returns becomes e.Result for the
            // completed handler.
            BackgroundWorker worker = sender as BackgroundWorker;
            e.Result = ProcessFin(worker, e);
        }

        /// <summary>
        /// Chooses one ageing routine for the customer. IncludeCredits takes precedence. Otherwise
        /// the flag from EnableCustAgeingByStatementDate selects statement-day ageing: an ageing
        /// date of today uses the current routine, and any other date, such as the end of last
        /// month, goes to the dated routine. With the flag off, ageing is updated without journals.
        /// The return value is 0 on every path.
        /// </summary>
        private long ProcessFin(BackgroundWorker worker, DoWorkEventArgs e)
        {
            long result = 0;
            // A cancellation requested before this point skips all ageing work and marks the run
            // as cancelled.
            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                try
                {
                    bool allVehicleOnFloor = MelvinixDataLib.FinancialDLLinq.EnableCustAgeingByStatementDate();
                    if (IncludeCredits)
                    {
                        MelvinixDataLib.Customers.RefreshCustomerAgeing(_CustNumber);
                    }
                    else
                    {
                        if (allVehicleOnFloor)
                        {
                            if (DateToAgeing.Date == DateTime.Now.Date)
                            {
                                MelvinixDataLib.Customers.RefreshCustomerAgeingBySTDay(_CustNumber);
                            }
                            else
                            {
                                MelvinixDataLib.Customers.RefreshCustomerAgeingBySTDayByDate(_CustNumber, DateToAgeing);
                            }
                        }
                        else
                            MelvinixDataLib.Customers.UpdateCustomerAgeingNoJournals(_CustNumber);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return result;
        }

        private void bgwProcessFin_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after the worker ends, whether it succeeded, was cancelled or threw. An error
            // from the worker is shown to the user. It hides the progress panel and reloads the
            // customer to show the current figures.
            pgpProcessFin.Visible = false;
            if (e.Error != null)
                XtraMessageBox.Show("The customer statistics were not refreshed - " + e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            LoadCust(_CustNumber);
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Pushes pending control edits into the bound Customer and takes it as ThisCust,
                // so the checks below read what the user typed.
                this.Validate();
                bsCustomer.EndEdit();
                ThisCust = (Customer)bsCustomer.Current;

                //ID Validations
                if (string.IsNullOrWhiteSpace(ThisCust.IdCoNo))
                {
                    // A blank ID is stored as "0", which the checks treat as no ID: it skips the
                    // duplicate query and fails the enforced ID check.
                    ThisCust.IdCoNo = "0";
                }
                string IdNumber = ThisCust.IdCoNo.Trim().Replace(" ", "");
                // Counts other customers with the same ID after removing spaces on both sides, so
                // "123 456" matches "123456". Saving is blocked only when more than two others
                // share the ID: with two existing matches the count is 2 and the save goes on.
                var customerIDCount = IdNumber == "0" ? 0 : FDB.Customers.Where(x => x.IdCoNo.Trim().Replace(" ", "") == IdNumber && x.CustomerNumber != ThisCust.CustomerNumber).Count();

                //If any of the validations results in true then return;
                if (melvinix.PubClass.MyBonusM || Parameters.EnforceCustDetail())
                {
                    if (ThisCust.IdCoNo == "0")
                    {
                        XtraMessageBox.Show("Please make sure the client's ID number is correct", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else if (ThisCust.AddressCode == null || ThisCust.AddressCode.Length != 4 || !General.IsNumeric(ThisCust.AddressCode))
                    {
                        XtraMessageBox.Show("Invalid Postal Code", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else if (ThisCust.IdCoNo.Length != 13 || !General.IsNumeric(ThisCust.IdCoNo))
                    {
                        XtraMessageBox.Show("Invalid ID Number", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    else if (customerIDCount > 2)
                    {
                        XtraMessageBox.Show("This ID Number has been used more than twice! Please check the ID number.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else if (!melvinix.PubClass.MyBonusM)
                {
                    if (customerIDCount > 2)
                    {
                        XtraMessageBox.Show("This ID Number has been used more than twice! Please check the ID number.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }



                // Before a new customer's first save, a separate data context checks again whether
                // the proposed number has been taken in the meantime. If it has, that pool number
                // is marked used, a new one is fetched, and NewCust takes it before insertion.
                if (!NewCustSaved && IsNewCust)
                {
                    // One more check for existing customer number
                    using (var invDB = new MelvinixDataContext())
                    {
                        var existingCust = invDB.Customers.FirstOrDefault(J => J.CustomerNumber.Trim() == NewCust.CustomerNumber.Trim());
                        if (existingCust != null)
                        {
                            // Don't allow use to save with the num presented
                            NumberPool.SetAsUsedPoolNumber(PoolField, NumberPool.NumberType.Customer);
                            GetCustomerNumber();
                            NewCust.CustomerNumber = NewCustNumber;
                        }
                    }
                }

                this.Validate();
                bsCustomer.EndEdit();

                // NewCust is queued for insert only if it is not already pending, so saving again
                // after a failure does not queue it twice.
                if (!FDB.GetChangeSet().Inserts.Contains(NewCust))
                {
                    FDB.Customers.InsertOnSubmit(NewCust);
                }

                try
                {
                    FDB.SubmitChanges();
                }
                catch (Exception)
                {
                    // On failure the pending insert is withdrawn before rethrowing, which leaves
                    // the change set without NewCust. The next save queues it again, and the outer
                    // catch reports the error.
                    if (FDB.GetChangeSet().Inserts.Contains(NewCust))
                    {
                        FDB.Customers.DeleteOnSubmit(NewCust);
                    }
                    throw;
                }

                // Reached only after a successful submit, so the pool number is consumed only when
                // a customer was actually written. The flags then treat the record as an existing
                // customer. ChangeButtonsEnabled must run before SetUserRights, because
                // SetUserRights narrows the invoice and job card buttons to the user's rights.
                NumberPool.SetAsUsedPoolNumber(PoolField, NumberPool.NumberType.Customer);
                picEdit.Visible = false;
                picView.Visible = true;
                btnSave.Visible = false;
                btnUpdate.Visible = true;
                NewCustSaved = true;
                IsNewCust = false;
                ChangeButtonsEnabled();
                SetUserRights();
                LoadCust(NewCust.CustomerNumber);

                // Loyalty registration is offered only with the loyalty module on, PINQuestion "0"
                // and SelectRequired false. The customer is already saved at this point, so each
                // return below only skips the offer and leaves the save in place.
                if (ThisCust.PINQuestion == "0" && melvinix.PubClass.MyBonusM && !SelectRequired)
                {
                    string msgTxt = "A valid email address is required to register for Loyalty points!";
                    int countEmailDuplicate = 0;
                    if (ThisCust.EmailAddress != null && ThisCust.EmailAddress != string.Empty)
                    {
                        // This email count includes the customer just saved, unlike the ID count,
                        // and compares upper-cased, trimmed values. With this customer and two
                        // others on the same address the count is 3, and the offer is refused.
                        countEmailDuplicate = FDB.Customers.Count(x => x.EmailAddress.ToUpper().Trim() == ThisCust.EmailAddress.ToUpper().Trim());
                    }

                    // The checks run in order: ID present, email present and accepted by
                    // General.IsValidEmail, email count, postal code, then ID format.
                    if (ThisCust.IdCoNo == "0")
                    {
                        XtraMessageBox.Show("Please make sure the client's ID number is correct", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else if (ThisCust.EmailAddress == null || ThisCust.EmailAddress == string.Empty)
                    {
                        XtraMessageBox.Show("Invalid email address!" + msgTxt, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else if (!General.IsValidEmail(ThisCust.EmailAddress))
                    {
                        XtraMessageBox.Show("Invalid email address!" + msgTxt, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else if (countEmailDuplicate > 2)
                    {
                        XtraMessageBox.Show("This email address have been used more than twice! Please verify the email address." + msgTxt, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else if (ThisCust.AddressCode == null || ThisCust.AddressCode.Length != 4 || !General.IsNumeric(ThisCust.AddressCode))
                    {
                        XtraMessageBox.Show("Invalid Postal Code", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    else if (ThisCust.IdCoNo.Length == 13 && General.IsNumeric(ThisCust.IdCoNo))
                    {
                        if (customerIDCount > 2)
                        {
                            XtraMessageBox.Show("This ID Number has been used more than twice! Please check the ID number.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        else if (XtraMessageBox.Show("Does your client want to be part of the Moolha reward program?", "Moolha's",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            // Agreeing stops the loyalty alert timer, hides its picture, sets
                            // IsRegisterLoyalty and runs the online registration handler.
                            // AllowLoyalty is then set and submitted.
                            tmrLoyalty.Enabled = false;
                            picLoyaltyAlert.Visible = false;
                            btnRegOnline.Text = "Register Online";
                            IsRegisterLoyalty = true;
                            btnRegOnline_Click(null, null);
                            ThisCust.AllowLoyalty = true;
                            FDB.SubmitChanges();
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                while (ex.InnerException != null) ex = ex.InnerException;
                // Shows the innermost exception's message, with a prefix for the stage reached.
                // NewCustSaved means the write succeeded and a later step failed. A new customer
                // that was not saved gets instructions to correct and retry. Any other case gets
                // the general prefix.
                XtraMessageBox.Show((NewCustSaved ? "The customer was saved, but an error occurred afterwards - " : IsNewCust ? "The customer was not saved. Correct the details and save again, or cancel the new customer - " : "An error occurred - ") + ex.Message , "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Enables the actions that need a stored customer only once NewCustSaved is true, so a new
        /// customer cannot raise documents, messages or updates before its first save.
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
        /// Applies the user's rights and module switches to controls and tabs. The invoice and job
        /// card buttons are re-set only after a save, overriding the plain enable from
        /// ChangeButtonsEnabled. Accounting users can edit the credit limit and see the recalculate
        /// button, and the credit balance stays read-only either way.
        /// </summary>
        public void SetUserRights()
        {
            bool UserNotification = melvinix.PubClass.CustomerLegal;

            if (NewCustSaved)
            {
                btnnewInvoice.Enabled =
                    melvinix.PubClass.InvoiceNew;
                btnNewJobcard.Enabled =
                    melvinix.PubClass.Jobcard;
            }

            if (melvinix.PubClass.Accounting)
            {
                chkEnforceCL.Enabled =
                    true;
                txtCreditLimit.ReadOnly =
                    false;
                txtCreditBalance.ReadOnly =
                    true;
                btnUpdateCreditB.Visible =
                    true;
            }
            else
            {
                chkEnforceCL.Enabled =
                    false;
                txtCreditLimit.ReadOnly =
                    true;
                txtCreditBalance.ReadOnly =
                    true;
                btnUpdateCreditB.Visible =
                    false;
            }
            chkActive.Enabled =
              melvinix.PubClass.CustomerStatus;
            chkAlert.Enabled =
              melvinix.PubClass.CustomerStatus;
            chkOnHold.Visible =
              melvinix.PubClass.AllowCustBlock;
            chkAccount.Enabled =
              melvinix.PubClass.CustomerAccountInfo;
            chkVat.Enabled =
              melvinix.PubClass.CustomerAccountInfo;
            chkChargeInterest.Enabled =
              melvinix.PubClass.CustomerAccountInfo;
            chkStatement.Enabled =
              melvinix.PubClass.CustomerAccountInfo;
            tpFinancials.PageVisible =
              melvinix.PubClass.CustomerAccountInfo;
            // The Statements tab is always shown, while the other tabs follow their module flags.
            tpStatement.PageVisible =
              true;
            tpFinance.PageVisible =
              melvinix.PubClass.MelvinixFinancingM;
            tpLayBy.PageVisible =
              melvinix.PubClass.LayByM;
            tpFirearmsGuardian.PageVisible =
              melvinix.PubClass.FirearmsGuardianM;
            tpDocumentation.PageVisible =
              melvinix.PubClass.DocManM;
            tpLoyalty.PageVisible =
              melvinix.PubClass.MyBonusM;
            tpRifleSure.PageVisible =
              melvinix.PubClass.RifleSureM;
            btnAddInsurance.Visible =
              melvinix.PubClass.RifleSureM;
            txtLoyaltyCardNumber.Visible =
              melvinix.PubClass.MyBonusM;
            btnRegOnline.Visible =
              melvinix.PubClass.MyBonusM;
            LoyaltyCardNumber.Visible =
              melvinix.PubClass.MyBonusM;
            cmbMemberType.Visible =
              melvinix.PubClass.MyBonusM;
            // Changing the customer number and allowing consignment are offered only when IsMaster
            // is set.
            btnChangeCustNumber.Visible =
              melvinix.PubClass.IsMaster;
            chkAllowConsignment.Visible =
              melvinix.PubClass.IsMaster;
            btnNewLegal.Visible =
                melvinix.PubClass.LegalyArmedM;
        }
        private void btnPostalSamePhys_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to Copy Physical Address to Postal Address?", "Copy Address", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                // After confirmation, the trimmed physical address fields overwrite the postal
                // fields through EditValue, and the update button's handler then runs to store
                // them.
                txtPAdd1.EditValue = txtAdd1.Text.Trim();
                txtPAdd2.EditValue = txtAdd2.Text.Trim();
                txtPAdd3.EditValue = txtAdd3.Text.Trim();
                txtPAdd4.EditValue = txtAdd4.Text.Trim();
                txtPAddCode.EditValue = txtAddCode.Text.Trim();
                btnUpdate_Click(null, null);
            }
        }
        private void chkAlert_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped while IsLoadingNewCust is true, so setting the box during that time writes
            // no note or flag; skipped too while a new customer is added (IsNewCust), when the
            // box is bound to the new row and Save stores the tick with it, so nothing is written
            // for the customer shown before. The account and on-hold boxes skip alike.
            if (!IsLoadingNewCust && !IsNewCust)
            {
                string noteData = "";
                if (chkAlert.Checked)
                {
                    picAlert.Visible = true;
                    picAlert.Visible = true;
                    grpAlert.Visible = true;
                    // The note line has the form "date and time: user : event" and starts on a new
                    // line. The note is appended first, then the alert flag is stored, then
                    // LoadCust reloads so the notes and the flag show the stored values.
                    noteData = System.DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : Customer Place ON ALERT";
                    noteData = "\r\n" + noteData;
                }
                else
                {
                    picAlert.Visible = false;
                    picAlert.Visible = false;
                    noteData = System.DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : Customer ON ALERT status uplifted";
                    noteData = "\r\n " + noteData;
                    grpAlert.Visible = false;
                }

                MelvinixDataLib.Customers.UpdateCustNotes(_CustNumber, noteData);
                MelvinixDataLib.Customers.UpdateCustAlert(_CustNumber, chkAlert.Checked);
                LoadCust(_CustNumber);
            }

        }
        private void chkAccount_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoadingNewCust && !IsNewCust)
            {
                // Same pattern as the alert box: a timestamped note for adding to or removing from
                // account, then the account flag, then a reload.
                string noteData = "";
                if (chkAccount.Checked)
                {
                    noteData = System.DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : Customer Add ON ACCOUNT";
                    noteData = "\r\n" + noteData;
                }
                else
                {
                    noteData = System.DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : Customer removed from Account";
                    noteData = "\r\n " + noteData;
                }

                MelvinixDataLib.Customers.UpdateCustNotes(_CustNumber, noteData);
                MelvinixDataLib.Customers.UpdateCustAccount(_CustNumber, chkAccount.Checked);
                LoadCust(_CustNumber);
            }
        }

        private void chkOnHold_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsLoadingNewCust && !IsNewCust)
            {
                // Same pattern as the alert box, storing the on-hold flag.
                string noteData = "";
                if (chkOnHold.Checked)
                {
                    picAlert.Visible = true;
                    picAlert.Visible = true;
                    noteData = System.DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : Customer Place ON HOLD";
                    noteData = "\r\n" + noteData;
                }
                else
                {
                    picAlert.Visible = false;
                    picAlert.Visible = false;
                    noteData = System.DateTime.Now.ToString() + ": " + melvinix.PubClass.PUserName + " : Customer ON HOLD status uplifted";
                    noteData = "\r\n " + noteData;
                }

                MelvinixDataLib.Customers.UpdateCustNotes(_CustNumber, noteData);
                MelvinixDataLib.Customers.UpdateCustOnHold(_CustNumber, chkOnHold.Checked);
                LoadCust(_CustNumber);
                // Copying the hold state to the alert box raises chkAlert_CheckedChanged when the
                // value changes, while IsLoadingNewCust is still false. That handler logs its own
                // note and stores the alert flag, so placing a customer on hold also places them
                // on alert, and lifting the hold lifts the alert.
                chkAlert.Checked = chkOnHold.Checked;
            }

        }

        private void btnNewNote_Click(object sender, EventArgs e)
        {
            // The confirmation is shown before the note text is tested, so an empty note still
            // asks and then adds nothing. The entry is a header line with the time and the
            // upper-cased user name, followed by the note text on the next line.
            if (XtraMessageBox.Show("Continue to this note to customer notes?", "Add Note", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes && meNewNote.Text != string.Empty)
            {
                string noteData = "";
                noteData = "\r\n" + System.DateTime.Now.ToString() + " : NOTE : Added By " + melvinix.PubClass.PUserName.ToUpper();
                noteData = noteData + "\r\n" + meNewNote.Text;
                MelvinixDataLib.Customers.UpdateCustNotes(_CustNumber, noteData);
                LoadCust(_CustNumber);
            }
        }
    }
}
