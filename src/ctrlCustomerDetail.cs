/*
 * Drives one customer profile: the load handler fills lookup lists and the default branch,
 * AddNewCust reserves a pool number and seeds a new bound Customer row, and LoadCust reads one
 * customer into a fresh data context and rebuilds whichever history panel and tab page is showing.
 * The methods share _CustNumber, ThisCust, FDB, LastIndex, NewCustNumber and PoolField. btnUpdate
 * saves through the FDB that LoadCust last opened, so a customer must be loaded before an update.
 * The remaining buttons open invoice, quote, job card, back order and task forms for the current
 * customer number; invoicing first checks the balance and hold state.
 */
using DevExpress.XtraEditors;
using MiraLin.UserControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelvinixDataLib;
using melvinix;
using System.Linq;
using System.Data.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.Spreadsheet;
using MiraLin.Classes;
using MiraLin.Reports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraPrinting;
using System.Data.SqlClient;
using MelvinixInvMan.InvRestClasses;


namespace MiraLin
{
    public partial class ctrlCustomerDetail : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Runs when the control loads. It keeps each lookup list in a field (CTitles, STStatus,
        /// LegalStatus) and adds only its text column to the matching combo box, then applies
        /// SetUserRights.
        /// </summary>
        private void ctrlCustomerDetail_Load(object sender, EventArgs e)
        {
            Customers.CleanupCustLoyaltyCardNumber();

            UserLst = Users.GetSalesUserListAll();
            bsUserList.DataSource = UserLst;


            CTitles = DropDownLists.GetTitles();
            foreach (var item in CTitles)
            {
                cmbTitles.Properties.Items.Add(item.Title);
            }

            STStatus = DropDownLists.GetStatementStatus();
            foreach (var item in STStatus)
            {
                cmbStatementStatus.Properties.Items.Add(item.Status);
            }

            LegalStatus = DropDownLists.GetLegalStatus();
            foreach (var item in LegalStatus)
            {
                cmbLegalStatus.Properties.Items.Add(item.Status);
            }

            SetUserRights();

            // BranchCode stays unset when branches are disabled, and AddNewCust then stores "NA"
            // for a new customer.
            if (InventoryDLLINQ.IsBranchesEnabled())
	        {
		        BranchCode = InventoryDLLINQ.GetWarehouseBranchCode(PubClass.PMyDefaultWH);
	        }

            deTo.DateTime = DateTime.Now;
            // Only the date part is kept, so 14:30 today becomes midnight today. The value is
            // parsed back from the string form of EditValue, so it goes through the current
            // culture's date format.
            DateToAgeing = Convert.ToDateTime(deTo.EditValue.ToString()).Date;

        }

        private void btnClose_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// CheckPool runs before the next number is taken. The pool returns "number,poolField", so
        /// "C00125,3" gives NewCustNumber "C00125" and PoolField 3. An empty or null result splits
        /// into one part and throws, as does a blank first part. A non-numeric second part makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        private void GetCustomerNumber()
        {
            NumberPool.CheckPool(NumberPool.PrefixField.Customers_Custcat, NumberPool.NumberField.Customers_CustomerCat, NumberPool.NumberType.CustomerNumber);
            NewCustNumber = NumberpoolDLLinq.GetNextItemNumber(NumberpoolDLLinq.NumberType.CustomerNumber);
            var resultNumber = (NewCustNumber ?? string.Empty).Split(',');
            if (resultNumber.Length < 2 || string.IsNullOrWhiteSpace(resultNumber[0]))
                throw new InvalidOperationException("No customer number is free in the number pool. Check the customer number settings (prefix and start) and try again.");
            NewCustNumber = resultNumber[0].ToString();
            PoolField = Convert.ToInt32(resultNumber[1].ToString());
        }
        /// <summary>
        /// Shows the ID/cell check dialog. When the check passes and the customer is cleared as
        /// new, it reserves a number, adds and seeds a new row and switches to edit mode. Otherwise
        /// it moves the customer list and the profile to the customer the dialog found.
        /// </summary>
        public void AddNewCust()
        {
            if (InventoryDLLINQ.IsBranchesEnabled())
            {
                BranchCode = InventoryDLLINQ.GetWarehouseBranchCode(PubClass.PMyDefaultWH);
            }

            frmCheckCustIDCell frm = new frmCheckCustIDCell();
            frm.ShowDialog();

            if (frm.Checked && !frm.NotCleared)
            {
                // The number is reserved before AddNew, so when the pool throws, no blank row is
                // added to the binding source.
                GetCustomerNumber();
                IsNewCust = true;
                NewCustSaved = false;
                // AddNew appends a Customer to the binding source and makes it Current, which is
                // why the cast below returns the new row.
                bsCustomer.AddNew();
                picEdit.Visible = true;
                picView.Visible = false;
                btnSave.Visible = true;
                btnUpdate.Visible = false;

                NewCust = (Customer)bsCustomer.Current;

                NewCust.Account = FinancialDLLinq.GetDefaultNewCustAccount();

                // When a master customer was picked, the name, address, contact and ID fields are
                // copied from it, and PINQuestion takes its Loyalty value.
                if (frm.MasterCustSelected)
                {
                    SelectMasterCustomer = new MelvinixInvMan.InvRestClasses.MelvinixCustomer();
                    SelectMasterCustomer = frm.SelectCustomer;

                    NewCust.Title = SelectMasterCustomer.Title;
                    NewCust.Initial = SelectMasterCustomer.Initial;
                    NewCust.PINQuestion = SelectMasterCustomer.Loyalty;
                    NewCust.Address1 = SelectMasterCustomer.Address1;
                    NewCust.Address2 = SelectMasterCustomer.Address2;
                    NewCust.Address3 = SelectMasterCustomer.Address3;
                    NewCust.Address4 = SelectMasterCustomer.Address4;
                    NewCust.AddressCode = SelectMasterCustomer.AddressCode;
                    NewCust.TelCellNumber = SelectMasterCustomer.CustCell;
                    NewCust.IdCoNo = SelectMasterCustomer.CustID;
                    NewCust.EmailAddress = SelectMasterCustomer.CustEMail;
                    NewCust.CustomerName = SelectMasterCustomer.CustSurname;
                    NewCust.CustomertFirstName = SelectMasterCustomer.CustName;
                }
                else
                {
                    // Without a master customer, the number checked in the dialog goes into either
                    // the cell field or the ID field, depending on IsCellNumber, and the other
                    // field gets "0".
                    NewCust.Title = "Mr";
                    NewCust.Initial = "";
                    // A PINQuestion of "0" is the value LoadCust tests to offer loyalty
                    // registration.
                    NewCust.PINQuestion = "0";
                    

                    if (frm.IsCellNumber)
                    {
                        NewCust.TelCellNumber = frm.NumberChecked;
                        NewCust.IdCoNo = "0";
                    }
                    else
                    {
                        NewCust.TelCellNumber = "0";
                        NewCust.IdCoNo = frm.NumberChecked;
                    }
                    
                }

                NewCust.Alert = false;
                NewCust.ChargeInterest = true;
                // CreateDate is stored as a string, so its format follows the current culture.
                NewCust.CreateDate = DateTime.Now.ToString();
                NewCust.CreditBalance = 0;
                NewCust.CreditLimit = 0;
                NewCust.Currency = "R";
                NewCust.CustomerNumber = NewCustNumber;
                NewCust.Discount = 0;
                NewCust.EMNotify = true;
                NewCust.EnforceCreditLimit = false;
                NewCust.Hold = false;
                NewCust.IsActive = true;
                NewCust.IsInternational = false; 
                NewCust.IsWholesale = false;
                NewCust.PaymentTerms = 0;
                NewCust.PrintProformaSerials = false;
                NewCust.PrintStatement = true;
                NewCust.SettlementTerms = 0;
                NewCust.SMSNotify = true;
                NewCust.Vatable = true;
                NewCust.VatNumber = "";
                NewCust.LegalDocExpiryDate = DateTime.Now;
                NewCust.LegalDocsRequired = false; 
                NewCust.LegalActionDate = DateTime.Now;
                NewCust.InterestDate = DateTime.Now;
                NewCust.LegalDocNumber = "";
                NewCust.LastCrAmount = 0;
                NewCust.LegalActionTaken = false;
                NewCust.LegalActionStatus = "None";
                NewCust.LegalActionAmount = 0;
                NewCust.Salesman = PubClass.PUserName.ToUpper();
                NewCust.SignPIN = "Wildman";
                NewCust.LegalDocsRequired = false;
                NewCust.StatementStatus = "ALL";
                // A blank BranchCode, for example when branches are disabled, is stored as "NA".
                NewCust.BranchCode = string.IsNullOrWhiteSpace(BranchCode) ? "NA" : BranchCode;
                NewCust.AccountHolder = "";
                NewCust.BankAccountNumber = "";
                NewCust.Bank = "";
                NewCust.AccountType = "Current";
                NewCust.AllowConsignment = false;
                NewCust.Province = "NA";
                NewCust.City = "NA";
                NewCust.Suburb = "NA";
                NewCust.AllowLoyalty = false;
                NewCust.AllowMarketing = false;
                NewCust.AllowConsignment = false;
                NewCust.IsBranch = false;
                IsLoadingNewCust = true;
                bsCustomer.ResetBindings(false);
                IsLoadingNewCust = false;
                
                // Buttons and rights are reapplied after IsNewCust is set to true and the new row
                // exists.
                ChangeButtonsEnabled();
                SetUserRights();
            }
            else
            {
                // The dialog did not clear a new customer. The list is filtered to the number it
                // found, with IsFromCheck true only for this FilterList and LoadCust, and then
                // that customer is loaded.
                CustListCTL.btnAdd.Visible = true;
                CustListCTL.btnCancelAdd.Visible = false;

                CustListCTL.CustNumber = frm.FoundCustomerNumber;
                CustListCTL.IsFromCheck = true;
               
                CustListCTL.FilterList(CustListCTL.OptionIndex);

                LoadCust(frm.FoundCustomerNumber);
                
                CustListCTL.IsFromCheck = false;
            }
        }

        /// <summary>
        /// CancelEdit drops the pending new row, and the reserved number is returned to the pool
        /// together with its PoolField. The customer that was shown before (_CustNumber) is
        /// reloaded. NewCustSaved true and IsNewCust false then mark that no new customer is
        /// pending.
        /// </summary>
        public void CancellAddNewCust()
        {
            bsCustomer.CancelEdit();
            NumberPool.CancelPoolNumber(NewCustNumber, PoolField, NumberPool.NumberType.CustomerNumber);
            picEdit.Visible = false;
            picView.Visible = true;
            btnSave.Visible = false;
            btnUpdate.Visible = true;
            LoadCust(_CustNumber);
            NewCustSaved = true;
            IsNewCust = false;

            ChangeButtonsEnabled();
        }

        /// <summary>
        /// Does nothing for a null or empty number. Each call creates a new MelvinixDataContext in
        /// FDB, and the Customer read here is the entity it tracks, so later edits are saved
        /// through this context. When no row matches, ThisCust is null and nothing below the query
        /// runs.
        /// </summary>
        public void LoadCust(string CustNumber)
        {
            if (CustNumber != "" && CustNumber != null)
            {
                // IsLoadingNewCust is true while bindings and panels are rebuilt and is cleared
                // after the documents load.
                IsLoadingNewCust = true;
                FDB = new MelvinixDataContext();

                _CustNumber = CustNumber;

                try
                {
                    ThisCust = (from x in FDB.Customers where x.CustomerNumber == _CustNumber select x).FirstOrDefault<Customer>();
                }
                catch (Exception)
                {
                    ThisCust = null;
                }


                if (ThisCust != null)
                {

                    // The binding source holds this single entity, so every bound editor shows and
                    // edits it.
                    bsCustomer.DataSource = ThisCust;

                    grpAlert.Visible = ThisCust.Alert;
                    chkOnHold.Visible = PubClass.AllowCustBlock;
                    // The alert picture shows when any of Alert, Hold or LegalActionTaken is set.
                    // A null Hold counts as false.
                    if (ThisCust.Alert || ThisCust.Hold.GetValueOrDefault() || ThisCust.LegalActionTaken)
                    {
                        picAlert.Visible = true;
                    }
                    else
                    {
                        picAlert.Visible = false;
                    }

                    tpConsignment.PageVisible = true;

                    // Clears the history panel before the chosen history view is added again.
                    for (int i = 0; i < pnlHistory.Controls.Count; i++)
                    {
                        pnlHistory.Controls.RemoveAt(i);
                    }


                    // LastIndex is the last choice made in the history radio group (set in
                    // rgHistory_SelectedIndexChanged), so a newly loaded customer opens on the
                    // same history view. An index with no case leaves the panel empty.
                    switch (LastIndex)
                    {
                        case 0:
                            QCT.Dock = DockStyle.Fill;
                            QCT.LoadHist(_CustNumber);
                            pnlHistory.Controls.Add(QCT);
                            break;
                        case 1:
                            IHCT.Dock = DockStyle.Fill;
                            IHCT.LoadHist(_CustNumber);
                            pnlHistory.Controls.Add(IHCT);
                            break;
                        case 2:
                            CHCT.Dock = DockStyle.Fill;
                            CHCT.LoadHist(_CustNumber);
                            pnlHistory.Controls.Add(CHCT);
                            break;
                        case 3:
                            JCHCT.Dock = DockStyle.Fill;
                            JCHCT.LoadHist(_CustNumber);
                            pnlHistory.Controls.Add(JCHCT);
                            break;
                        case 4:
                            BOHCT.Dock = DockStyle.Fill;
                            BOHCT.LoadHist(_CustNumber);
                            pnlHistory.Controls.Add(BOHCT);
                            break;
                        case 5:
                            IBTS.Dock = DockStyle.Fill;
                            IBTS.LoadHist(_CustNumber);
                            pnlHistory.Controls.Add(IBTS);
                            break;
                        case 7:
                            LA.Dock = DockStyle.Fill;
                            LA.LoadHist(_CustNumber);
                            pnlHistory.Controls.Add(LA);
                            break;
                        case 8:
                            COMMHCT.Dock = DockStyle.Fill;
                            COMMHCT.LoadHist(_CustNumber);
                            pnlHistory.Controls.Add(COMMHCT);
                            break;
                        case 9:
                            TCT.Dock = DockStyle.Fill;
                            TCT.LoadHist(_CustNumber);
                            pnlHistory.Controls.Add(TCT);
                            break;
                        case 10:
                            MAILS.Dock = DockStyle.Fill;
                            MAILS.ShowAccount("C", _CustNumber);
                            pnlHistory.Controls.Add(MAILS);
                            break;
                    }

                    // Only the tab page selected now, matched by its caption, is refreshed for the
                    // new customer. The other pages are not reloaded here.
                    switch (xtbCust.SelectedTabPage.Text)
                    {
                        case "Tasks":
                            ShowTasksTab();
                            break;

                        case "Financials":
                            bsCustFinancials.DataSource = MelvinixDataLib.Customers.GetCustFinStats(_CustNumber);
                            break;

                        case "Statements":
                            if (_CustNumber != null)
                            {
                                for (int i = 0; i < pnlCustStatement.Controls.Count; i++)
                                {
                                    pnlCustStatement.Controls.RemoveAt(i);
                                }

                                CST.Dock = DockStyle.Fill;
                                // IsInternational must not be null here, because .Value on an
                                // empty nullable throws InvalidOperationException.
                                CST.LoadHist(_CustNumber, ThisCust.IsInternational.Value);

                                // The statement's payment button is disabled while legal action is
                                // taken. Its journal button also needs AllowAccountJournals.
                                CST.btnAccPayments.Enabled = !ThisCust.LegalActionTaken;
                                CST.btnJournalEntry.Enabled = (!ThisCust.LegalActionTaken && PubClass.AllowAccountJournals);
                                pnlCustStatement.Controls.Add(CST);
                            }
                            break;
                        case "Loyalty Status":
                            for (int i = 0; i < pnlLoyalty.Controls.Count; i++)
                            {
                                pnlLoyalty.Controls.RemoveAt(i);
                            }

                            CustLoyalty.Dock = DockStyle.Fill;
                            CustLoyalty.LoadTransactions(_CustNumber);
                            pnlLoyalty.Controls.Add(CustLoyalty);
                            break;
                        case "Lay-By":
                            for (int i = 0; i < pnlLayBy.Controls.Count; i++)
                            {
                                pnlLayBy.Controls.RemoveAt(i);
                            }

                            // The lay-by tab and the two tabs after it get a new control on every
                            // load, whereas the statement and loyalty tabs reuse their existing
                            // controls.
                            LayBy = new ctrlCustLayBy();
                            LayBy.Dock = DockStyle.Fill;
                            LayBy.LoadTransactions(_CustNumber);
                            pnlLayBy.Controls.Add(LayBy);
                            break;
                        case "RifleSure":
                            for (int i = 0; i < pnlRifleSure.Controls.Count; i++)
                            {
                                pnlRifleSure.Controls.RemoveAt(i);
                            }

                            RifleS = new ctrlCustRifleSure();
                            RifleS.Dock = DockStyle.Fill;
                            RifleS.LoadTransactions(_CustNumber);
                            pnlRifleSure.Controls.Add(RifleS);
                            break;

                        case "Firearms Guardian":
                            for (int i = 0; i < pnlFirearmsGuardian.Controls.Count; i++)
                            {
                                pnlFirearmsGuardian.Controls.RemoveAt(i);
                            }

                            FAGuardian = new ctrlFirearmsGuardian();
                            FAGuardian.Dock = DockStyle.Fill;
                            FAGuardian.LoadTransactions(_CustNumber);
                            pnlFirearmsGuardian.Controls.Add(FAGuardian);
                            break;
                    }

                    UpdateLegal();
                    btnAccPayments.Enabled = ThisCust.LegalActionTaken;
                    btnJournalEntry.Enabled = (ThisCust.LegalActionTaken && PubClass.AllowAccountJournals);
                    picEdit.Visible = false;
                    picView.Visible = true;
                    // The five ageing buckets are summed and formatted as currency with two
                    // decimals: 100 + 50 + 0 + 0 + 25.5 shows as 175.50 with the culture's
                    // currency sign.
                    txtTotalAgeing.Text = (ThisCust.Ageing01 + ThisCust.Ageing02 + ThisCust.Ageing03 + ThisCust.Ageing04 + ThisCust.Ageing05).ToString("c2");
                    LoadDocuments();

                    IsLoadingNewCust = false;


                    // Three loyalty states. With PINQuestion "0", the loyalty module on and
                    // SelectRequired set, the alert timer and picture start. With "0" and no
                    // SelectRequired, the register text shows without the alert. Any other
                    // PINQuestion switches to "View Profile" and shows the resend-card button.
                    // IsRegisterLoyalty records whether registration is offered.
                    if (ThisCust.PINQuestion == "0" && PubClass.MyBonusM && SelectRequired)
                    {
                        tmrLoyalty.Enabled = true;
                        this.picLoyaltyAlert.Visible = true;


                        btnRegOnline.Text = "Register Online";
                        IsRegisterLoyalty = true;
                        this.btnResendCard.Visible = false;

                    }
                    else if (ThisCust.PINQuestion == "0" && PubClass.MyBonusM && !SelectRequired)
                    {
                        tmrLoyalty.Enabled = false;
                        this.picLoyaltyAlert.Visible = false;
                        btnRegOnline.Text = "Register Online";
                        IsRegisterLoyalty = true;
                        this.btnResendCard.Visible = false;

                    }
                    else
                    {
                        tmrLoyalty.Enabled = false;
                        this.picLoyaltyAlert.Visible = false;
                        btnRegOnline.Text = "View Profile";
                        IsRegisterLoyalty = false;
                        this.btnResendCard.Visible = true;
                    }




                    this.btnRegOnline.Visible = (!PubClass.MyBonusM || MelvinixDataLib.Customers.LoyaltyCustomerRegistered(_CustNumber) || ThisCust.PINQuestion != "0") ? false : true;
                    this.btnRegOnline.Visible = PubClass.MyBonusM;

                    this.cmbMemberType.Visible = PubClass.MyBonusM;
                    this.btnFirearmsList.Visible = PubClass.FirearmControlM;
                }


            }
        }

        /// <summary>
        /// Validate commits the focused editor and EndEdit pushes the values into the bound entity
        /// before it is read back.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                this.Validate();
                bsCustomer.EndEdit();

                ThisCust = (Customer)bsCustomer.Current;

                // Counts other customers whose stored ID, trimmed and with spaces removed, equals
                // the ID entered here, trimmed and with spaces removed. The save is refused only
                // when more than two match: three others block it, two do not.
                if ((from x in FDB.Customers where (x.IdCoNo.Trim().Replace(" ", "") == ThisCust.IdCoNo.Trim().Replace(" ", "")) && (x.CustomerNumber != ThisCust.CustomerNumber) select x).Count() > 2)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("This ID Number has been used more than twice! Please check the ID number.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // SubmitChanges writes every pending change tracked by FDB, the context opened by
                // the last LoadCust.
                FDB.SubmitChanges();

                picEdit.Visible = false;
                picView.Visible = true;

                // Reloading opens a new data context and refreshes the panels with the saved
                // values.
                LoadCust(_CustNumber);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("The customer could not be saved. " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// The binding source holds one customer at index 0, so a change to that item switches the
        /// header icon to edit mode.
        /// </summary>
        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            if (e.Index == 0)
            {
                picEdit.Visible = true;
                picView.Visible = false;
            }
        }


        /// <summary>
        /// Needs ThisCust loaded. The contacts dialog opens modally for that customer's number.
        /// </summary>
        private void btnContactList_Click(object sender, EventArgs e)
        {
            frmCustContacts Reg = new frmCustContacts();
            Reg.CustNumber = ThisCust.CustomerNumber;
            Reg.ShowDialog();
        }

        /// <summary>
        /// The chosen index is stored in LastIndex, so LoadCust shows the same view for the next
        /// customer. Indexes with no case, such as 6, leave the panel empty.
        /// </summary>
        private void rgHistory_SelectedIndexChanged(object sender, EventArgs e)
        {


            for (int i = 0; i < pnlHistory.Controls.Count; i++) { pnlHistory.Controls.RemoveAt(i); }

            RadioGroup rg = sender as RadioGroup;
            if (rg != null) { LastIndex = rg.SelectedIndex; }
            switch (rg.SelectedIndex)
            {
                case 0:
                    QCT.Dock = DockStyle.Fill;
                    QCT.LoadHist(_CustNumber);
                    pnlHistory.Controls.Add(QCT);
                    break;
                case 1:
                    IHCT.Dock = DockStyle.Fill;
                    IHCT.LoadHist(_CustNumber);
                    pnlHistory.Controls.Add(IHCT);
                    break;
                case 2:
                    CHCT.Dock = DockStyle.Fill;
                    CHCT.LoadHist(_CustNumber);
                    pnlHistory.Controls.Add(CHCT);
                    break;
                case 3:
                    JCHCT.Dock = DockStyle.Fill;
                    JCHCT.LoadHist(_CustNumber);
                    pnlHistory.Controls.Add(JCHCT);
                    break;
                case 4:
                    BOHCT.Dock = DockStyle.Fill;
                    BOHCT.LoadHist(_CustNumber);
                    pnlHistory.Controls.Add(BOHCT);
                    break;
                case 5:
                    IBTS.Dock = DockStyle.Fill;
                    IBTS.LoadHist(_CustNumber);
                    pnlHistory.Controls.Add(IBTS);
                    break;
                case 7:
                    LA.Dock = DockStyle.Fill;
                    LA.LoadHist(_CustNumber);
                    pnlHistory.Controls.Add(LA);
                    break;
                case 8:
                    COMMHCT.Dock = DockStyle.Fill;
                    COMMHCT.LoadHist(_CustNumber);
                    pnlHistory.Controls.Add(COMMHCT);
                    break;
                case 9:
                    TCT.Dock = DockStyle.Fill;
                    TCT.LoadHist(_CustNumber);
                    pnlHistory.Controls.Add(TCT);
                    break;
                case 10:
                    MAILS.Dock = DockStyle.Fill;
                    MAILS.ShowAccount("C", _CustNumber);
                    pnlHistory.Controls.Add(MAILS);
                    break;
            }
        }

        private void btnnewInvoice_Click(object sender, EventArgs e)
        {

            // The balance warning is skipped for the cash-account customer. That comparison trims
            // both numbers and ignores case.
            if (!Customers.GetCashAccountCust().Trim().Equals(_CustNumber.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                double myBal = Classes.History.GetCustBalances(_CustNumber.Trim());

                // Only a positive balance warns, so zero or a credit balance passes without a
                // message.
                if (myBal > 0)
                {
                    XtraMessageBox.Show("Customer's outstanding balance is " + myBal.ToString("C2"), "Balance warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }


            // A null Hold counts as not on hold. When the
            // parameter disables invoicing for held customers, nothing opens.
            if (ThisCust.Hold.GetValueOrDefault() && Parameters.DisableInvoiceWhenCustIsOnHold())
            {
                XtraMessageBox.Show("Customer's account is on hold. Invoicing not allowed. Please contact your system administrator", "Account On Hold", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Otherwise a held customer still gets an invoice form, flagged with CustOnHold, after
            // the warning, and the normal path below is skipped.
            if (ThisCust.Hold.GetValueOrDefault())
            {
                XtraMessageBox.Show("Customer's account is on hold! Continue to create a CASH invoice.", "Account On Hold", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                frmInvoiceN fp = new frmInvoiceN();

                fp.IType = frmInvoiceN.InvoiceType.InvoiceFromCustProfile;
                fp.CustOnHold = true;
                fp.sCustomerNumber = _CustNumber;
                fp.ShowDialog();
                return;

                 
            }


            frmInvoiceN f = new frmInvoiceN();
            f.IType = frmInvoiceN.InvoiceType.InvoiceFromCustProfile;
            f.sCustomerNumber = _CustNumber;
            f.ShowDialog();
        }

        /// <summary>
        /// The job card form opens only when the JobCardM licence flag is on. It gets the customer
        /// number in both number properties and the ID from ThisCust, and it opens modeless.
        /// </summary>
        private void btnNewJobcard_Click(object sender, EventArgs e)
        {
            if (PubClass.JobCardM)
            {
                INewJobCardForm f = AppNavigation.CreateNewJobCard();
                f.IsFromCustomerProfile = true;
                f.iCustomerNumber = this._CustNumber;
                f.CustomerNumber = this._CustNumber;
                f.IDNumber = ThisCust.IdCoNo;

                f.Show();
            }
            else
            {
                 XtraMessageBox.Show("Jobcard Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The quote caption comes from the quotation parameter. The customer number is trimmed and
        /// the job number is left empty.
        /// </summary>
        private void btnNewQuote_Click(object sender, EventArgs e)
        {
            string sQT = Parameters.GetQuotationString();

            frmQuoteN f = new frmQuoteN();
            f.IsNewQuote = true;
            f.IsFromCustomer = true;
            f.Text = sQT;
            f.CustomerNumber = _CustNumber.Trim();
            f.JobNumber = "";
            f.QT = frmQuoteN.QuoteType.NewQuoteCustProfile;
            f.Show();

        }

        /// <summary>
        /// Opens a modeless new back order for the trimmed customer number.
        /// </summary>
        private void btnNewBackOrder_Click(object sender, EventArgs e)
        {
            IBackorderForm f = AppNavigation.CreateBackorder();
            f.CustomerNumber = _CustNumber.Trim();
            f.IsFromCust = true;
            f.IsNewBO = true;
            f.Show();
        }

        /// <summary>
        /// Prefers the row currently in the binding source and falls back to ThisCust. The number
        /// prefers _CustNumber and returns silently when none is found.
        /// </summary>
        private void ShowTasksTab()
        {
            Customer cust = (bsCustomer != null ? bsCustomer.Current as Customer : null) ?? ThisCust;
            string custNumber = (_CustNumber ?? cust?.CustomerNumber ?? "").Trim();
            if (custNumber.Length == 0) return;

            // The tasks view is created once and kept in _tasksView; later calls only switch it to
            // the customer. When the factory returns null, nothing is added and creation is tried
            // again on the next call.
            if (_tasksView == null)
            {
                _tasksView = AppNavigation.CreatePartyTasks();
                if (_tasksView == null) return;
                _tasksView.View.Dock = DockStyle.Fill;
                tpTasks.Controls.Add(_tasksView.View);
                
            }

            string name = (cust != null ? (cust.CustomerName ?? "") : "").Trim();
            string initial = (cust != null ? (cust.Initial ?? "") : "").Trim();
            // The display name is "Smith , J" when there is an initial and "Smith" when there is
            // none.
            _tasksView.ShowParty("CUST", custNumber, initial.Length > 0 ? name + " , " + initial : name);
        }

        /// <summary>
        /// Resolves the customer and number the same way ShowTasksTab does, but shows a message
        /// instead of returning silently when there is no number.
        /// </summary>
        private void btnNewTask_Click(object sender, EventArgs e)
        {
            Customer cust = (bsCustomer != null ? bsCustomer.Current as Customer : null) ?? ThisCust;
            string custNumber = (_CustNumber ?? cust?.CustomerNumber ?? "").Trim();
            if (custNumber.Length == 0)
            {
                XtraMessageBox.Show("Save the customer before adding a task to it.", "New Task",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string name = (cust != null ? (cust.CustomerName ?? "") : "").Trim();
            string initial = (cust != null ? (cust.Initial ?? "") : "").Trim();

            ITaskForm f = AppNavigation.CreateTask();
            f.iAction = 1;
            f.iTransactionType = "CUSTOMER";
            f.iTransactionNumber = custNumber;
            // The party key is the customer number with a "CUST/" prefix, for example
            // "CUST/C00125".
            f.iCustSupNumber = "CUST/" + custNumber;
            f.iName = initial.Length > 0 ? name + " , " + initial : name;
            f.IsfromMainTask = false;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.FormBorderStyle = FormBorderStyle.FixedDialog;
            f.BringToFront();
            // Opens as a modeless fixed dialog centred on the screen.
            f.Show();
        }
    }
}
