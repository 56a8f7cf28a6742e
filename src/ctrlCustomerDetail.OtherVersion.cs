/*
 * Shows and edits one customer record in a detail screen, and opens the customer's history,
 * statement, loyalty and other tabs, plus the screens that create invoices, quotes, job cards,
 * back orders and tasks for that customer. LoadCust is the hub: it opens a new data context, binds
 * the customer to bsCustomer and rebuilds whichever history panel and tab page is active, so most
 * other handlers depend on _CustNumber and ThisCust that it sets. AddNewCust checks an ID or cell
 * number first, then either starts a new bound record from a pooled number or jumps to the
 * customer it found. btnUpdate_Click saves through the same context that LoadCust created.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using MelvinixDataLib.Billing;
using System.Data.Linq;
using MiraLin;
using MiraLin.Classes;
using MiraLin.UserControls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.Handler;
using MelvinixInvMan.InvRestClasses;
using MelvinixInvMan.RestClass;
using MelvinixInvMan.Classes;
using DevExpress.XtraGrid.Views.Layout;
using MelvinixDataLib.Loyalty;

namespace MiraLin
{
    public partial class ctrlCustomerDetail : DevExpress.XtraEditors.XtraUserControl
    {
        private void ctrlCustomerDetail_Load(object sender, EventArgs e)
        {
            // Loyalty card numbers are cleaned up before any list or customer is loaded.
            MelvinixDataLib.Customers.CleanupCustLoyaltyCardNumber();
            // The user list bound here comes from the sales-user list.
            UserLst = MelvinixDataLib.Users.GetSalesUserListAll();
            bsUserList.DataSource = UserLst;

            //titles
            CTitles = MelvinixDataLib.DropDownLists.GetTitles();
            // Each combo gets only the display text (Title or Status), not the objects, so a saved
            // value is the plain string that was picked.
            foreach (MelvinixDataLib.DropDownLists.CustTitle T in CTitles)
            {
                cmbTitles.Properties.Items.Add(T.Title);
            }

            //Statement Status
            STStatus = MelvinixDataLib.DropDownLists.GetStatementStatus();
            foreach (MelvinixDataLib.DropDownLists.StatementStatus S in STStatus)
            {
                cmbStatementStatus.Properties.Items.Add(S.Status);
            }

            //Legal Status
            LegalStatus = MelvinixDataLib.DropDownLists.GetLegalStatus();
            foreach (MelvinixDataLib.DropDownLists.LegalStatus L in LegalStatus)
            {
                cmbLegalStatus.Properties.Items.Add(L.Status);
            }
            // Rights are applied after the combos are filled, so any control state that
            // SetUserRights sets is not undone by the loading above.
            SetUserRights();

            //check if branches are enabled
            if (MelvinixDataLib.InventoryDLLINQ.IsBranchesEnabled())
            {
                // BranchCode stays at its previous value when branches are disabled; AddNewCust
                // reads it again before it stamps a new customer.
                BranchCode = MelvinixDataLib.InventoryDLLINQ.GetWarehouseBranchCode(melvinix.PubClass.PMyDefaultWH);
            }
            deTo.DateTime = DateTime.Now;
            // DateToAgeing is today's date with the time removed, reached by turning the editor's
            // value into a string and parsing it back.
            DateToAgeing = Convert.ToDateTime(deTo.EditValue.ToString()).Date;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
        }

        private void GetCustomerNumber()
        {
            // The pool is checked before a number is taken from it.
            MelvinixDataLib.NumberPool.CheckPool(MelvinixDataLib.NumberPool.PrefixField.NumberPoolCustNumber, MelvinixDataLib.NumberPool.NumberField.numbCustomer, MelvinixDataLib.NumberPool.NumberType.Customer);
            // The pool returns the number and its pool field as one comma-separated string, for
            // example "C1005,3", which the next lines split into NewCustNumber "C1005" and
            // PoolField 3. CancellAddNewCust needs both parts to give the number back.
            NewCustNumber = NumberpoolDLLinq.GetNextItemNumber(NumberpoolDLLinq.NumberType.Customer);
            string[] nn = NewCustNumber.Split(',');
            NewCustNumber = nn[0].ToString(); PoolField = Convert.ToInt32(nn[1].ToString());
        }

        /// <summary>
        /// Starts a new customer only after the check dialog confirms that the ID or cell number
        /// may be used; otherwise it moves to the customer the dialog found.
        /// </summary>
        public void AddNewCust()
        {
            if(InventoryDLLINQ.IsBranchesEnabled())
            {
                // Branch code is read again here so a new customer is stamped with the branch of
                // the current default warehouse.
                BranchCode = InventoryDLLINQ.GetWarehouseBranchCode(melvinix.PubClass.PMyDefaultWH);
            }
            frmCheckCustIDCell frmI = new frmCheckCustIDCell();
            frmI.ShowDialog();

            #region frmI.Checked==true
            // A new record is created only when the number was checked and not cleared; every
            // other outcome falls to the else branch and loads the found customer.
            if (frmI.Checked == true && frmI.NotCleared == false)
            {
                // The number is reserved from the pool before the row is added; a cancel must give
                // it back with CancellAddNewCust.
                GetCustomerNumber();
                IsNewCust = true;
                NewCustSaved = false;
                // AddNew puts a blank customer into the binding source, and the next lines fill
                // that same object through bsCustomer.Current.
                bsCustomer.AddNew();
                picEdit.Visible = true; picView.Visible = false;
                btnSave.Visible = true; btnUpdate.Visible = false;
                //write the new customer defaults
                NewCust = (MelvinixDataLib.Customer)bsCustomer.Current;
                NewCust.Account = FinancialDLLinq.GetDefaultNewCustAccount();
                if (frmI.MasterCustSelected == false)
                {

                    // With no master customer, the checked number goes either to the cell field or
                    // to the ID field, depending on what the dialog checked, and the other field
                    // is set to "0". PINQuestion "0" is what LoadCust later treats as not
                    // registered for loyalty.
                    NewCust.Title = "Mr"; NewCust.Initial = ""; NewCust.PINQuestion = "0";
                    if (frmI.IsCellNumber == true) { NewCust.TelCellNumber = frmI.NumberChecked; NewCust.IdCoNo = "0"; }
                    else { NewCust.TelCellNumber = "0"; NewCust.IdCoNo = frmI.NumberChecked; }
                }
                else
                {
                    // The new object is replaced straight away by the dialog's selection. From
                    // here the name, contact, address and loyalty value are copied from the chosen
                    // master customer.
                    SelectMasterCustomer = new MelvinixCustomer();
                    SelectMasterCustomer = frmI.SelectCustomer;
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
                
                // These defaults apply to both paths: no balance or limit, active, VAT-able,
                // statement status "ALL", and legal and interest dates set to now.
                NewCust.Alert = false;
                NewCust.ChargeInterest = true;
                // CreateDate is stored as text in the current culture's date format.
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
                // The salesman is the logged-in user name in upper case.
                NewCust.Salesman = melvinix.PubClass.PUserName.ToUpper();
                NewCust.SignPIN = "<DEFAULT_SIGN_PIN>";
                NewCust.LegalDocsRequired = false;
                NewCust.StatementStatus = "ALL";
                NewCust.BranchCode = BranchCode;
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
                ChangeButtonsEnabled();
                SetUserRights();
            }
            else
            {
                // Reached when the check did not allow a new customer: the list control leaves add
                // mode, filters to the found number, and this control loads that customer.
                CustListCTL.btnAdd.Visible = true; CustListCTL.btnCancelAdd.Visible = false;
                CustListCTL.CustNumber = frmI.FoundCustomerNumber;
                // IsFromCheck is true only while the list filters and the found customer loads,
                // then it is reset.
                CustListCTL.IsFromCheck = true;
                CustListCTL.FilterList(CustListCTL.OptionIndex);
                LoadCust(frmI.FoundCustomerNumber);
                CustListCTL.IsFromCheck = false;
            }
            #endregion
        }

        /// <summary>
        /// Undoes AddNewCust: the pending row is discarded, the reserved number goes back to the
        /// pool, and the customer shown before the add is loaded again.
        /// </summary>
        public void CancellAddNewCust()
        {
            // CancelEdit drops the row that AddNew created, so the new customer is never bound.
            bsCustomer.CancelEdit();
            MelvinixDataLib.NumberPool.CancelPoolNumber(NewCustNumber, PoolField, MelvinixDataLib.NumberPool.NumberType.Customer);
            picEdit.Visible = false; picView.Visible = true;
            btnSave.Visible = false; btnUpdate.Visible = true;
            // _CustNumber still holds the customer loaded before the add, because AddNewCust never
            // changes it.
            LoadCust(_CustNumber);
            NewCustSaved = true;
            IsNewCust = false;
            ChangeButtonsEnabled();
        }

        public void LoadCust(string CustNumber)
        {
            // A null or empty number does nothing; the screen keeps whatever it showed before.
            if (CustNumber != "" && CustNumber != null)
            {
                // IsLoadingNewCust is true for the whole reload and is cleared near the end, after
                // documents load. An early exit leaves it set.
                IsLoadingNewCust = true;
                // Each load makes a new data context. btnUpdate_Click saves through this same
                // context, so the bound customer must come from it.
                FDB = new MelvinixDataContext();
                _CustNumber = CustNumber;
                try
                {
                    ThisCust = FDB.Customers.Where(x => x.CustomerNumber == _CustNumber).FirstOrDefault();
                }
                catch (Exception)
                {
                    // Any query error is treated as customer not found, and nothing below runs.
                    ThisCust = null;
                }

                if (ThisCust != null)
                {
                    bsCustomer.DataSource = ThisCust;
                    grpAlert.Visible = ThisCust.Alert;
                    chkOnHold.Visible = melvinix.PubClass.AllowCustBlock;
                    // The alert icon shows when the customer has an alert, is on hold, or has
                    // legal action taken.
                    if (ThisCust.Alert == true || ThisCust.Hold == true || ThisCust.LegalActionTaken == true) { picAlert.Visible = true; }
                    else { picAlert.Visible = false; }
                    tpConsignment.PageVisible = true;
                    for (int ss = 0; ss < pnlHistory.Controls.Count; ss++)
                    {
                        pnlHistory.Controls.RemoveAt(ss);
                    }
                    #region Reload Active Historu
                    // LastIndex is the last option picked in rgHistory, so the history panel shows
                    // the same kind of history for the new customer. Option 6 leaves the panel
                    // empty.
                    switch (LastIndex)
                    {
                        case 0: QCT.Dock = DockStyle.Fill; QCT.LoadHist(_CustNumber); pnlHistory.Controls.Add(QCT); break;
                        case 1: IHCT.Dock = DockStyle.Fill; IHCT.LoadHist(_CustNumber); pnlHistory.Controls.Add(IHCT); break;
                        case 2: CHCT.Dock = DockStyle.Fill; CHCT.LoadHist(_CustNumber); pnlHistory.Controls.Add(CHCT); break;
                        case 3: JCHCT.Dock = DockStyle.Fill; JCHCT.LoadHist(_CustNumber); pnlHistory.Controls.Add(JCHCT); break;
                        case 4: BOHCT.Dock = DockStyle.Fill; BOHCT.LoadHist(_CustNumber); pnlHistory.Controls.Add(BOHCT); break;
                        case 5: IBTS.Dock = DockStyle.Fill; IBTS.LoadHist(_CustNumber); pnlHistory.Controls.Add(IBTS); break;
                        case 6: break;
                        case 7: LA.Dock = DockStyle.Fill; LA.LoadHist(_CustNumber); pnlHistory.Controls.Add(LA); break;
                        case 8: COMMHCT.Dock = DockStyle.Fill; COMMHCT.LoadHist(_CustNumber); pnlHistory.Controls.Add(COMMHCT); break;
                        case 9: TCT.Dock = DockStyle.Fill; TCT.LoadHist(_CustNumber); pnlHistory.Controls.Add(TCT); break;
                    }
                    #endregion
                    #region reload selected tabpage
                    // The refresh is chosen by the selected tab's visible text, so renaming a
                    // tab's caption stops its data from reloading here. Tabs not listed are left
                    // as they were.
                    switch (xtbCust.SelectedTabPage.Text)
                    {
                        case "Financials": CustFin = MelvinixDataLib.Customers.GetCustFinStats(_CustNumber); bsCustFinancials.DataSource = CustFin; break;
                        case "Statements":
                            {
                                if (_CustNumber != null)
                                {
                                    for (int i = 0; i < pnlCustStatement.Controls.Count; i++)
                                    {
                                        pnlCustStatement.Controls.RemoveAt(i);
                                    }
                                    // The statement payment and journal buttons are off when legal
                                    // action is taken; journals also need the AllowAccountJournals
                                    // right.
                                    CST.Dock = DockStyle.Fill; CST.LoadHist(_CustNumber, ThisCust.IsInternational.Value);
                                    CST.btnAccPayments.Enabled = !ThisCust.LegalActionTaken;
                                    CST.btnJournalEntry.Enabled = !ThisCust.LegalActionTaken && melvinix.PubClass.AllowAccountJournals;
                                    pnlCustStatement.Controls.Add(CST);
                                }
                            }
                            break;
                        case "Loyalty Status":
                            #region "Loyalty"
                            {
                                for (int i = 0; i < pnlLoyalty.Controls.Count; i++)
                                {
                                    pnlLoyalty.Controls.RemoveAt(i);
                                }
                                CustLoyalty.Dock = DockStyle.Fill;
                                CustLoyalty.LoadTransactions(_CustNumber);
                                pnlLoyalty.Controls.Add(CustLoyalty);
                            }
                            #endregion
                            break;
                        case "Lay-By":
                            #region "Lay By"
                            {
                                // A new lay-by control is created on each load.
                                LayBy = new ctrlCustLayBy();
                                for (int i = 0; i < pnlLayBy.Controls.Count; i++)
                                {
                                    pnlLayBy.Controls.RemoveAt(i);
                                }
                                LayBy.Dock = DockStyle.Fill;
                                LayBy.LoadTransactions(_CustNumber);
                                pnlLayBy.Controls.Add(LayBy);
                            }
                            #endregion
                            break;
                        case "RifleSure":
                            #region Rifle Sure
                            {
                                for (int i = 0; i < pnlRifleSure.Controls.Count; i++)
                                {
                                    pnlRifleSure.Controls.RemoveAt(i);
                                }
                                // This tab and the next also create a new control on each load
                                // before loading transactions.
                                RifleS = new ctrlCustRifleSure();
                                RifleS.Dock = DockStyle.Fill;
                                RifleS.LoadTransactions(_CustNumber);
                                pnlRifleSure.Controls.Add(RifleS);
                            }
                            #endregion
                            break;
                        case "Firearms Guardian":
                            #region Firearms Guardian
                            {
                                for (int i = 0; i < pnlFirearmsGuardian.Controls.Count; i++)
                                {
                                    pnlFirearmsGuardian.Controls.RemoveAt(i);
                                }
                                FAGuardian = new ctrlFirearmsGuardian();
                                FAGuardian.Dock = DockStyle.Fill;
                                FAGuardian.LoadTransactions(_CustNumber);
                                pnlFirearmsGuardian.Controls.Add(FAGuardian);
                            }
                            #endregion
                            break;

                    }
                    #endregion
                    // UpdateLegal runs after the tabs reload and before the buttons below are set.
                    UpdateLegal();
                    btnAccPayments.Enabled = ThisCust.LegalActionTaken;
                    btnJournalEntry.Enabled = ThisCust.LegalActionTaken && melvinix.PubClass.AllowAccountJournals;
                    picEdit.Visible = false; picView.Visible = true;
                    // The total is the sum of the five ageing buckets, formatted as currency with
                    // two decimals in the current culture; for example 100 + 50 + 0 + 0 + 25 shows
                    // as 175.00 with the culture's symbol.
                    txtTotalAgeing.Text = (ThisCust.Ageing01 + ThisCust.Ageing02 + ThisCust.Ageing03 + ThisCust.Ageing04 + ThisCust.Ageing05).ToString("c2");
                    LoadDocuments();
                    IsLoadingNewCust = false;
                    // With the loyalty module on and PINQuestion "0", the customer counts as not
                    // registered. The flashing timer and alert icon run only when SelectRequired
                    // is true; otherwise the button still offers registration without the alert.
                    if (ThisCust.PINQuestion == "0" && melvinix.PubClass.MyBonusM == true && SelectRequired == true)
                    {
                        tmrLoyalty.Enabled = true;
                        picLoyaltyAlert.Visible = true;
                        btnRegOnline.Text = "Register Online";
                        IsRegisterLoyalty = true;
                        btnResendCard.Visible = false;
                    }
                    else if (ThisCust.PINQuestion == "0" && melvinix.PubClass.MyBonusM == true && SelectRequired == false)
                    {
                        tmrLoyalty.Enabled = false;
                        picLoyaltyAlert.Visible = false;
                        btnRegOnline.Text = "Register Online";
                        IsRegisterLoyalty = true;
                        btnResendCard.Visible = false;
                    }
                    else
                    {
                        // Any other customer counts as registered: the button opens the profile
                        // and the card can be resent.
                        tmrLoyalty.Enabled = false;
                        picLoyaltyAlert.Visible = false;
                        btnRegOnline.Text = "View Profile";
                        IsRegisterLoyalty = false;
                        btnResendCard.Visible = true;
                    }
                    btnRegOnline.Visible = (melvinix.PubClass.MyBonusM == true && MelvinixDataLib.Customers.LoyaltyCustomerRegistered(_CustNumber) == false && ThisCust.PINQuestion == "0") ? true : false;
                    // This assignment replaces the one above, so the button shows whenever the
                    // loyalty module is on.
                    btnRegOnline.Visible = melvinix.PubClass.MyBonusM;
                    cmbMemberType.Visible = melvinix.PubClass.MyBonusM;
                    btnFirearmsList.Visible = melvinix.PubClass.FirearmControlM;
                }
            }
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Validate and EndEdit push pending editor values into the bound customer before
                // it is checked and saved.
                this.Validate();
                bsCustomer.EndEdit();

                //check the duplicates
                ThisCust = (MelvinixDataLib.Customer)bsCustomer.Current;
                // Spaces are removed from the stored ID numbers and from the one being saved. The
                // current customer is left out of the count.
                int custid = FDB.Customers.Count(x => x.IdCoNo.Trim().Replace(" ", "") == ThisCust.IdCoNo.Trim().Replace(" ", "") && x.CustomerNumber != ThisCust.CustomerNumber);
                if (custid > 2)
                {
                    XtraMessageBox.Show("This ID Number has been used more than twice! Please check the ID number.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The save only goes ahead when the ID check above passes. Any exception during
                // the save is shown to the user, and the screen stays in edit mode.
                FDB.SubmitChanges();
                picEdit.Visible = false; picView.Visible = true;
                // The reload makes a new context and rebinds the saved customer.
                LoadCust(_CustNumber);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            // A change to the first item, the single bound customer, switches the screen to edit
            // mode.
            if (e.Index == 0)
            {
                picEdit.Visible = true; picView.Visible = false;
            }
        }

        private void btnContactList_Click(object sender, EventArgs e)
        {
            frmCustContacts frmC = new frmCustContacts();
            frmC.CustNumber = ThisCust.CustomerNumber;
            frmC.ShowDialog();
        }

        private void rgHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < pnlHistory.Controls.Count; i++)
            {
                pnlHistory.Controls.RemoveAt(i);
            }
            // The chosen option is kept in LastIndex so LoadCust can show the same history after a
            // customer change.
            var rg = sender as RadioGroup;
            if (rg != null) LastIndex = rg.SelectedIndex;
            // The options match LoadCust's history switch case by case, and option 6 again leaves
            // the panel empty.
            switch (rg.SelectedIndex)
            {
                case 0: QCT.Dock = DockStyle.Fill; QCT.LoadHist(_CustNumber); pnlHistory.Controls.Add(QCT); break;
                case 1: IHCT.Dock = DockStyle.Fill; IHCT.LoadHist(_CustNumber); pnlHistory.Controls.Add(IHCT); break;
                case 2: CHCT.Dock = DockStyle.Fill; CHCT.LoadHist(_CustNumber); pnlHistory.Controls.Add(CHCT); break;
                case 3: JCHCT.Dock = DockStyle.Fill; JCHCT.LoadHist(_CustNumber); pnlHistory.Controls.Add(JCHCT); break;
                case 4: BOHCT.Dock = DockStyle.Fill; BOHCT.LoadHist(_CustNumber); pnlHistory.Controls.Add(BOHCT); break;
                case 5: IBTS.Dock = DockStyle.Fill; IBTS.LoadHist(_CustNumber); pnlHistory.Controls.Add(IBTS); break;
                case 6: break;
                case 7: LA.Dock = DockStyle.Fill; LA.LoadHist(_CustNumber); pnlHistory.Controls.Add(LA); break;
                case 8: COMMHCT.Dock = DockStyle.Fill; COMMHCT.LoadHist(_CustNumber); pnlHistory.Controls.Add(COMMHCT); break;
                case 9: TCT.Dock = DockStyle.Fill; TCT.LoadHist(_CustNumber); pnlHistory.Controls.Add(TCT); break;
            }
        }

        private void btnnewInvoice_Click(object sender, EventArgs e)
        {
            // The cash-account customer is compared trimmed and ignoring case, and it never gets
            // the balance warning.
            var cashcust = Customers.GetCashAccountCust().Trim();
            if (!cashcust.Equals(_CustNumber.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                double deBalance = History.GetCustBalances(_CustNumber.Trim());
                // A positive balance only warns; invoicing still goes on below.
                if (deBalance > 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show($"Customer's outstanding balance is {deBalance:C2}", "Balance warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                }
            }
            // On hold with the block parameter on, no invoice form opens. On hold without it, the
            // form opens flagged CustOnHold after a cash-invoice warning.
            if (ThisCust.Hold.Value && Parameters.DisableInvoiceWhenCustIsOnHold())
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Customer's account is on hold. Invoicing not allowed. Please contact your system administrator", "Account On Hold", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            else if (ThisCust.Hold.Value)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Customer's account is on hold! Continue to create a CASH invoice.", "Account On Hold", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                frmInvoiceN frmHold = new frmInvoiceN();
                frmHold.IType = frmInvoiceN.InvoiceType.InvoiceFromCustProfile;
                frmHold.CustOnHold = true;
                frmHold.sCustomerNumber = _CustNumber;
                frmHold.ShowDialog();
            }
            else
            {
                frmInvoiceN frmInv = new frmInvoiceN();
                frmInv.IType = frmInvoiceN.InvoiceType.InvoiceFromCustProfile;
                frmInv.sCustomerNumber = _CustNumber;
                frmInv.ShowDialog();
            }
        }

        private void btnNewJobcard_Click(object sender, EventArgs e)
        {
            // Job cards open only when the job card module flag is set. The form is modeless, so
            // this screen stays usable.
            if (melvinix.PubClass.JobCardM)
            {
                MelvinixJC.frmNewJobCardN jc = new MelvinixJC.frmNewJobCardN();
                jc.IsFromCustomerProfile = true;
                jc.iCustomerNumber = _CustNumber;
                jc.CustomerNumber = _CustNumber;
                jc.IDNumber = ThisCust.IdCoNo;
                jc.Show();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Jobcard Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void btnNewQuote_Click(object sender, EventArgs e)
        {
            // The quote form's caption is the quotation text read from parameters.
            string strQ = MelvinixDataLib.Parameters.GetQuotationString();
            frmQuoteN frmQ = new frmQuoteN();
            frmQ.IsNewQuote = true;
            frmQ.IsFromCustomer = true;
            frmQ.Text = strQ;
            frmQ.CustomerNumber = _CustNumber.Trim();
            frmQ.JobNumber = "";
            frmQ.QT = frmQuoteN.QuoteType.NewQuoteCustProfile;
            // Quote, back order and task forms are opened modeless with Show.
            frmQ.Show();
        }

        private void btnNewBackOrder_Click(object sender, EventArgs e)
        {
            MelvinixBackorder.frmBackorder frmB = new MelvinixBackorder.frmBackorder();
            frmB.CustomerNumber = _CustNumber.Trim();
            frmB.IsFromCust = true;
            frmB.IsNewBO = true;
            frmB.Show();
        }

        private void btnNewTask_Click(object sender, EventArgs e)
        {
            // The task is tied to the customer as transaction type "CUSTOMER", with the number
            // prefixed "CUST/" and the name built as surname, comma, initial.
            Form frmT = new MelvinixTasks.frmTask();
            ((MelvinixTasks.frmTask)frmT).iAction = 1;
            ((MelvinixTasks.frmTask)frmT).iTransactionType = "CUSTOMER";
            ((MelvinixTasks.frmTask)frmT).iTransactionNumber = _CustNumber.Trim();
            ((MelvinixTasks.frmTask)frmT).iCustSupNumber = "CUST/" + _CustNumber.Trim();
            ((MelvinixTasks.frmTask)frmT).iName = ThisCust.CustomerName.Trim() + " , " + ThisCust.Initial.Trim();
            ((MelvinixTasks.frmTask)frmT).IsfromMainTask = false;
            // The form is shown as a centred fixed dialog but opened modeless.
            frmT.StartPosition = FormStartPosition.CenterScreen;
            frmT.FormBorderStyle = FormBorderStyle.FixedDialog;
            frmT.BringToFront();
            frmT.Show();
        }
        
    }
}
