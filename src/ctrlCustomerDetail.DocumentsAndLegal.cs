/*
 * Handles the customer screen's document, legal, statement, signature, loyalty and consignment
 * actions, all keyed on the shared _CustNumber field. Most handlers write through static
 * data-layer calls or a modal form, then call LoadCust or LoadDocuments to refill the bound
 * controls from storage. The screen therefore shows what was stored rather than what was typed.
 * The grids share one SelectedRow field, set by their focus, click and mouse-down handlers, and
 * the view, delete, mail and usage buttons read it back to find their row. Each note entry is
 * built from a leading line break, the current time and the user name, so it starts on its own
 * line.
 */
#region "Using"

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using melvinix;
using MelvinixDataLib;
using MelvinixDMS.Classes;
using MelvinixPrinting.Classes;
using MelvinixPrinting;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Data.SqlClient;
using System.Configuration;
using MelvinixMyBonus;
using MiraLin.Classes;
using MiraLin.GeneralUI;
using MelvinixSMS;
using Microsoft.VisualBasic;
using MelvinixFAC.Classes;
using MelvinixDMS;
using Ninject;
using Exc = System.Exception;
using DevExpress.Xpo;

#endregion

namespace MiraLin
{
    public partial class ctrlCustomerDetail : DevExpress.XtraEditors.XtraUserControl
    {
        private string _CustNumber;
        private CheckEdit chkAlert;
        private PictureEdit picView;
        private PictureEdit picEdit;
        private TextEdit txtCustNumber;
        private ComboBoxEdit cmbStatementStatus;
        public BindingSource bsCustomer;
        private CheckEdit chkOnHold;
        private TextEdit txtCreditBalance;
        private TextEdit txtCreditLimit;
        private MemoEdit meNewNote;
        public MelvinixDataContext FDB;
        private Customer ThisCust;
        private ctrlCustStatement CST;
        private BindingSource bsDMSFile;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDocuments;
        private List<DMS.FileList> FileList;
        private int SelectedRow;
        private DevExpress.XtraBars.PopupControlContainer popupControlContainer1;
        private DevExpress.XtraGrid.Views.Grid.GridView gvIndex;
        private DevExpress.XtraGrid.Columns.GridColumn colValue;
        private BindingSource bsFileMetaData;
        private SimpleButton btnUpdatelegalAction;
        private DateEdit dtplegalActDate;
        private CheckEdit chkLegalActionTaken;
        private MemoEdit meNewLegalNote;
        private SimpleButton btnMailLegal;
        private TextEdit txtBalance;
        private ComboBoxEdit cmbLegalStatus;
        private BindingSource bsCustLegalStatement;

        private PictureEdit picLoyaltyAlert;

        private System.Windows.Forms.Timer tmrLoyalty;

        private CheckEdit chkIncludeCredits;
        public bool IncludeCredits;

        public DateTime DateFrom;
        public DateTime DateTo;
        public bool ByDate;
        private bool IsRegisterLoyalty;

        /// <summary>
        /// Saves the chosen statement status and appends a timestamped audit note to the customer
        /// notes. The combo text is captured first; Validate and EndEdit then push the editor value
        /// into bsCustomer so FDB.SubmitChanges stores it before the note is written. Swapping
        /// picEdit for picView leaves edit mode.
        /// </summary>
        private void cmbStatementStatus_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            var strSelectedStatus = cmbStatementStatus.Text;

            Validate();
            bsCustomer.EndEdit();
            FDB.SubmitChanges();
            picEdit.Visible = false;
            picView.Visible = true;

            string strNotes = "";

            // For user admin choosing Hold, the note is a line break, the date and time, ":ADMIN :
            // STATEMENT STATUS Changed to :HOLD", then meNewNote's text on the next line.
            strNotes = "\r\n" + System.DateTime.Now.ToString() + ":" + PubClass.PUserName.ToUpper() + " : STATEMENT STATUS Changed to :" + strSelectedStatus.ToUpper() + "";
            strNotes = strNotes + "\r\n" + meNewNote.Text;
            MelvinixDataLib.CustomerCommDL.UpdateCustNotes(_CustNumber, strNotes);
            // Reloading makes the notes box show the appended text along with the saved status.
            LoadCust(_CustNumber);
        }

        /// <summary>
        /// Refills the documents grid with the DMS files stored under this customer number, keeping
        /// the list in FileList.
        /// </summary>
        private void LoadDocuments()
        {
            FileList = DMS.GetFileListEntityNumber(_CustNumber);
            bsDMSFile.DataSource = FileList;
        }

        private void btnLoadDocument_Click(object sender, EventArgs e)
        {
            // Opens the DMS load dialog under category Customers, document type X and this
            // customer as entity. The grid is refreshed only after the modal dialog closes, so a
            // newly stored file shows up.
            var CustForm = new MelvinixDMS.frmLoadDocuments();
            CustForm.IsFromExternal = true;
            CustForm.DocCat = "Customers";
            CustForm.DocType = "X";
            CustForm.EntityNumber = _CustNumber;

            CustForm.ShowDialog();
            LoadDocuments();
        }

        private void btnScan_Click(object sender, EventArgs e)
        {
            // The scan form is resolved through the Ninject kernel's form factory rather than
            // constructed, then given the same category, type and entity as the load dialog.
            var ScanForm = melvinix.DI.KernelManager.Kernel.Get<MelvinixDMS.WinForms.IFormFactory>().Create<MelvinixDMS.WinForms.frmScan>();
            ScanForm.IsFromExternal = true;
            ScanForm.DocCat = "Customers";
            ScanForm.DocType = "X";
            ScanForm.EntityNumber = _CustNumber;

            ScanForm.ShowDialog();
            LoadDocuments();
        }

        private void gvDocuments_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // SelectedRow is shared by every grid on this control, so whichever grid was last
            // focused or clicked decides the row that the button handlers read.
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvDocuments_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvDocuments_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void bbtnView_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Opens the stored file for the row held in SelectedRow; the Id cell is read as text
            // and parsed back to a Guid.
            Guid DocID = Guid.Parse(gvDocuments.GetRowCellValue(SelectedRow, "Id").ToString());

            if (DocID != new Guid("{00000000-0000-0000-0000-000000000000}"))
            {
                {
                    DMS.ViewFile(DocID);
                }
            }
        }

        private void bbtnDelete_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

            // After confirmation, removes the file's metadata rows and then the file row, using
            // ExecuteCommand where {0} is bound as a parameter to the Id text.
            if (XtraMessageBox.Show("Continue to Delete this file?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Guid DocID = Guid.Parse(gvDocuments.GetRowCellValue(SelectedRow, "Id").ToString());

                if (DocID != new Guid("{00000000-0000-0000-0000-000000000000}"))
                {
                    string SDocID = DocID.ToString();
                    using (var MelvinixDMSDB = new MelvinixDMS.MelvinixDMSDataContext())
                    {
                        // Metadata goes first, on the context's default connection.
                        MelvinixDMSDB.ExecuteCommand("DELETE from FileMetaData where FileID = {0}", SDocID);
                        if (DMS.IsDMSDatabaseEnabled())
                        {
                            // When DMS.IsDMSDatabaseEnabled is true, the context is pointed at the
                            // MelvinixDMSConnectionString setting before the Files delete, so the
                            // two deletes can run against different databases.
                            MelvinixDMSDB.Connection.ConnectionString = ConfigurationManager.ConnectionStrings["melvinix.Properties.Settings.MelvinixDMSConnectionString"].ConnectionString;
                        }
                        MelvinixDMSDB.ExecuteCommand("DELETE from Files where Id = {0}", SDocID);
                    }
                }
                // The grid is reloaded whenever the user confirmed, whether or not a delete ran.
                LoadDocuments();
            }
        }

        private void gvDocuments_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a press on a data cell continues; presses on headers, empty space or other
            // areas return without changing SelectedRow or showing the popup.
            GridHitInfo info = gvDocuments.CalcHitInfo(e.Location);
            if (info.HitTest != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell)
                return;
            SelectedRow = info.RowHandle;
            Guid DocID = Guid.Parse(gvDocuments.GetRowCellValue(SelectedRow, "Id").ToString());
            if (DocID != new Guid("{00000000-0000-0000-0000-000000000000}"))
            {
                // The popup lists the file's index entries ordered by KeyValue.
                using (MelvinixDMS.MelvinixDMSDataContext fcd = new MelvinixDMS.MelvinixDMSDataContext())
                {
                    bsFileMetaData.DataSource = fcd.FileMetaDatas.Where(x => x.FileID == DocID).OrderBy(x => x.KeyValue).ToList();
                }
                // Control.MousePosition is in screen coordinates, unlike the grid-relative
                // e.Location, so the popup opens at the cursor.
                ShowPopupControlContainer(Control.MousePosition);
            }
        }

        void ShowPopupControlContainer(Point pt)
        {
            popupControlContainer1.ShowPopup(pt);
        }

        /// <summary>
        /// Fills the unbound colValue column of the index popup from the typed field that ValueType
        /// selects: 0 ShortText, 1 LongText, 2 DateTimeValue, 3 IntegerValue, 4 FloatValue, 5
        /// Boolean. Any other ValueType leaves the cell empty. For example, a row with ValueType 3
        /// and IntegerValue 42 shows "42".
        /// </summary>
        private void gvIndex_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "colValue" && e.IsGetData)
            {
                switch (Convert.ToInt32(gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "ValueType")))
                {
                    case 0:
                        {
                            e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "ShortText").ToString();
                            break;
                        }

                    case 1:
                        {
                            e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "LongText").ToString();
                            break;
                        }

                    case 2:
                        {
                            e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "DateTimeValue").ToString();
                            break;
                        }

                    case 3:
                        {
                            e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "IntegerValue").ToString();
                            break;
                        }

                    case 4:
                        {
                            e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "FloatValue").ToString();
                            break;
                        }

                    case 5:
                        {
                            e.Value = gvIndex.GetListSourceRowCellValue(e.ListSourceRowIndex, "Boolean").ToString();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Toggles the customer between normal and legal collection, depending on
        /// ThisCust.LegalActionTaken. Both amounts are parsed up front. dAmount comes from
        /// CST.txtBalance and is used for a hand-over; Amount comes from the legal statement
        /// balance and is used for a return. If parsing fails, the error is shown and the amount
        /// stays 0.
        /// </summary>
        private void btnUpdatelegalAction_Click(object sender, EventArgs e)
        {
            string strCustNumber = _CustNumber;
            double dAmount = 0;
            double Amount = 0;
            try
            {
                dAmount = Convert.ToDouble(CST.txtBalance.Text);
            }
            catch (Exception er)
            {
                XtraMessageBox.Show(er.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            try
            {
                Amount = Convert.ToDouble(txtBalance.Text);
            }
            catch (Exception er)
            {
                XtraMessageBox.Show(er.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (!ThisCust.LegalActionTaken)
            {
                if (XtraMessageBox.Show("Continue to hand over Customer to Legal Department?", "Legal", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    try
                    {
                        // Hand-over puts the account on hold with an alert and writes the same
                        // timestamped line to both the general and legal notes. It then flags
                        // legal action with the amount and zeroes the credit balance against the
                        // current credit limit.
                        double CreditLimit = Convert.ToDouble(txtCreditLimit.Text.Trim());
                        chkOnHold.Checked = true;
                        chkAlert.Checked = true;

                        string strNote = "";
                        string strNote2 = "";
                        strNote = System.DateTime.Now.ToString() + ": " + PubClass.PUserName + " : Customer Hand-over to Legal";
                        strNote = "\n" + strNote;
                        strNote2 = System.DateTime.Now.ToString() + ": " + PubClass.PUserName + " : Customer Hand-over to Legal";
                        strNote2 = "\n" + strNote2;
                        MelvinixDataLib.CustomerCommDL.UpdateCustNotes(txtCustNumber.Text.Trim(), strNote);
                        MelvinixDataLib.CustomerCommDL.UpdateCustLegalNotes(txtCustNumber.Text.Trim(), strNote2);
                        MelvinixDataLib.CustomerCommDL.UpdateLegalActionTaken(strCustNumber, 1);
                        MelvinixDataLib.CustomerCommDL.UpdateLegalActionAmount(strCustNumber, dAmount);

                        txtCreditBalance.Text = (0).ToString();
                        MelvinixDataLib.CustomerCommDL.UpdateCustCreditBalance(strCustNumber, (0), CreditLimit, null);
                        // The balance moves between ledgers. A customer journal of -dAmount clears
                        // it from the account, and a LegalB/Forward legal journal of +dAmount
                        // carries it forward; a balance of 1,500.00 posts -1,500.00 and +1,500.00.
                        MelvinixDataLib.FinancialDLLinq.InsertCustJournal(strCustNumber, System.DateTime.Now, "LegalHandover", "", -(dAmount), "", "Legal Hand Over", 0, PubClass.PUserName, false, null);
                        MelvinixDataLib.FinancialDLLinq.InsertCustJournalLegal(strCustNumber, System.DateTime.Now, "LegalB/Forward", "", dAmount, "", "Legal Hand Over", PubClass.PUserName, false);
                        btnUpdatelegalAction.Text = "Remove from Legal";
                        btnMailLegal.Visible = true;
                    }
                    catch (Exception er)
                    {
                        XtraMessageBox.Show(er.ToString(), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                if (XtraMessageBox.Show("Return Customer from Legal Department?", "Legal", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Return reverses the hand-over using the legal statement balance. The hold
                    // and alert are cleared, the legal ledger gets -Amount and the customer
                    // account +Amount, so 800.00 in legal posts -800.00 there and +800.00 back on
                    // the account.
                    chkOnHold.Checked = false;
                    chkAlert.Checked = false;
                    string strNote = "";
                    string strNote2 = "";
                    strNote = System.DateTime.Now.ToString() + ": " + PubClass.PUserName + " : Customer Returned from Legal";
                    strNote = "\n" + strNote;
                    strNote2 = System.DateTime.Now.ToString() + ": " + PubClass.PUserName + " : Customer Returned from Legal";
                    strNote2 = "\n" + strNote2;
                    MelvinixDataLib.CustomerCommDL.UpdateCustNotes(txtCustNumber.Text.Trim(), strNote);
                    MelvinixDataLib.CustomerCommDL.UpdateCustLegalNotes(txtCustNumber.Text.Trim(), strNote2);
                    MelvinixDataLib.CustomerCommDL.UpdateLegalActionTaken(strCustNumber, 0);
                    MelvinixDataLib.FinancialDL.InsertJournalLegal(strCustNumber, System.DateTime.Now, "Remove Legal", "", -Amount, "", "Remove Legal");
                    MelvinixDataLib.FinancialDLLinq.InsertCustJournal(strCustNumber, System.DateTime.Now, "Return Legal", "", Amount, "", "Return from Legal", 0, PubClass.PUserName, false, null);
                    btnUpdatelegalAction.Text = "Transfer to Legal";
                }
            }
            // Reloading refreshes the checkbox and, through its handler, the button caption from
            // the stored record.
            LoadCust(_CustNumber);
        }

        /// <summary>
        /// Keeps the legal button caption and mail button in step with the checkbox, which LoadCust
        /// refreshes. Clearing the checkbox also resets the legal action date to now.
        /// </summary>
        private void chkLegalActionTaken_CheckedChanged(object sender, EventArgs e)
        {
            if (chkLegalActionTaken.Checked)
            {
                btnUpdatelegalAction.Text = "Remove from Legal";
                btnMailLegal.Visible = true;
            }
            else
            {
                btnUpdatelegalAction.Text = "Transfer to Legal";
                dtplegalActDate.EditValue = System.DateTime.Now;
                btnMailLegal.Visible = false;
            }
        }

        private void xtbLegal_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Loads each legal tab's content when the tab is shown.
            switch (e.Page.Text)
            {
                case "Notes":
                    {
                        string strNotes = MelvinixDataLib.CustomerCommDL.GetCustLegalNotes(_CustNumber);
                        // The hand-over notes use bare \n breaks. Replacing \n with \r\n turns an
                        // existing \r\n into \r\r\n, and the second replace collapses that back,
                        // so "a\r\nb\nc" ends as "a\r\nb\r\nc" before being written back.
                        strNotes = strNotes.Replace("\n", "\r\n");
                        strNotes = strNotes.Replace("\r\r\n", "\r\n");
                        MelvinixDataLib.CustomerCommDL.ReplaceCustLegalNotes(_CustNumber, strNotes);
                        LoadCust(_CustNumber);
                        break;
                    }

                case "Legal Statement":
                    {
                        UpdateLegal();
                        break;
                    }

                case "Documentation":
                    {
                        LoadDocuments();
                        break;
                    }
            }
        }

        /// <summary>
        /// Binds the legal statement and shows the Balance of its last row, formatted N2, or 0.00
        /// when there are no rows. btnUpdatelegalAction reads this text as the amount to return.
        /// </summary>
        private void UpdateLegal()
        {
            bsCustLegalStatement.DataSource = MiraLin.Classes.History.GetCustLegalStatement(_CustNumber);
            bsCustLegalStatement.MoveLast();

            var pnt = (MiraLin.Classes.History.CustStatement)bsCustLegalStatement.Current;
            if (pnt != null)
            {
                txtBalance.Text = pnt.Balance.ToString("N2");
            }
            else
            {
                txtBalance.Text = (0).ToString("N2");
            }
        }

        private void btnAccPayments_Click(object sender, EventArgs e)
        {
            // Opens the payment form as a customer credit payment for this account, then reloads
            // so the balances reflect anything posted.
            var PaymentForm = new frmPaymentN();

            PaymentForm.PType = clsPaymentProcessing.PaymentTypePayment.CustomerPayment;
            PaymentForm.PaymentFrom = clsPaymentProcessing.PaymentFrom.Customer;
            PaymentForm.InvoicePaymentType = clsPaymentProcessing.InvoiceTypePayment.payCredit;
            PaymentForm.CustomerNumber = _CustNumber;

            PaymentForm.ShowDialog();

            LoadCust(_CustNumber);
        }

        private void btnJournalEntry_Click(object sender, EventArgs e)
        {
            // Opens the customer journal form with IsLegal set for this customer, then reloads.
            var JournalForm = new frmCustomerJournal();
            JournalForm.CustNumber = _CustNumber;
            JournalForm.IsLegal = true;
            JournalForm.ShowDialog();
            LoadCust(_CustNumber);
        }

        private void btnAddLegalNote_Click(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show("Continue to this note to customer notes?", "Add Note", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // Only non-empty text is added; the entry is timestamped with the uppercase user
                // name and goes to the legal notes.
                if (meNewLegalNote.Text != string.Empty)
                {
                    string strNotes = "";

                    strNotes = "\r\n" + System.DateTime.Now.ToString() + " : NOTE : Added By " + PubClass.PUserName.ToUpper() + "";
                    strNotes = strNotes + "\r\n" + meNewLegalNote.Text;

                    MelvinixDataLib.CustomerCommDL.UpdateCustLegalNotes(_CustNumber, strNotes);
                    LoadCust(_CustNumber);
                }
            }
        }

        /// <summary>
        /// Follows the same save-then-log sequence as cmbStatementStatus_Closed, but writes to the
        /// legal notes and appends meNewLegalNote's text.
        /// </summary>
        private void cmbLegalStatus_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            var strSelectedStatus = cmbLegalStatus.Text;

            Validate();
            bsCustomer.EndEdit();
            FDB.SubmitChanges();
            picEdit.Visible = false;
            picView.Visible = true;

            string strNotes = "";
            strNotes = "\r\n" + System.DateTime.Now.ToString() + ":" + PubClass.PUserName.ToUpper() + " : LEGAL STATUS Changed to :" + strSelectedStatus.ToUpper() + "";
            strNotes = strNotes + "\r\n" + meNewLegalNote.Text;
            MelvinixDataLib.CustomerCommDL.UpdateCustLegalNotes(_CustNumber, strNotes);
            LoadCust(_CustNumber);
        }

        private void btnMailLegal_Click(object sender, EventArgs e)
        {
            // Uses StatementPeriod.All together with the control's ByDate, DateFrom, DateTo
            // and IncludeCredits settings. Answering Yes to the prompt also attaches the period's
            // invoices.
            CustomerStatement.StatementPeriod sp = 0;
            sp = CustomerStatement.StatementPeriod.All;

            if (XtraMessageBox.Show("Include Invoices for selected period?", "Invoice", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                CustomerStatement.EMailStatementWithInvoices(_CustNumber, sp, ByDate, DateFrom, DateTo, false, IncludeCredits);
            }
            else
            {
                CustomerStatement.EMailStatement(_CustNumber, sp, ByDate, DateFrom, DateTo, false, IncludeCredits);
            }
        }

        private void btnEmailLegalStatement_Click(object sender, EventArgs e)
        {
            // Uses the same StatementPeriod value as the legal mail button.
            CustomerStatement.StatementPeriod sp = 0;
            sp = CustomerStatement.StatementPeriod.All;
            CustomerStatement.EMailLegalStatement(_CustNumber, sp);
        }

        private void btnPrintLegal_Click(object sender, EventArgs e)
        {
            CustomerStatement.StatementPeriod sp = 0;
            sp = CustomerStatement.StatementPeriod.All;
            // Prints the legal statement with the same period value and true as the last argument.
            CustomerStatement.PrintLegalStatement(_CustNumber, sp, true);
        }

        private void btnSignCapture_Click(object sender, EventArgs e)
        {
            MiraLin.GeneralUI.frmSignatureCapture ObjSignature = new GeneralUI.frmSignatureCapture();

            ObjSignature.ShowDialog();

            // Only an OK result saves; the captured image is encoded as JPEG bytes and stored as
            // the customer's signature.
            if (ObjSignature.DialogResult == DialogResult.OK)
            {
                Image signatureImage = ObjSignature.Signature;

                byte[] imageBytes;

                using (MemoryStream ms = new MemoryStream())
                {
                    signatureImage.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                    imageBytes = ms.ToArray();
                }

                UpdateImageData(imageBytes);
            }
        }

        /// <summary>
        /// Finds the customer matching the record current in bsCustomer in a fresh data context,
        /// replaces Signature with the given bytes, submits the change and reloads the screen.
        /// </summary>
        public void UpdateImageData(byte[] image)
        {
            MelvinixDataLib.Customer cust = new Customer();

            using (MelvinixDataLib.MelvinixDataContext breedidpic = new MelvinixDataLib.MelvinixDataContext())
            {
                var pk = (MelvinixDataLib.Customer)bsCustomer.Current;
                var items = (from Cust in breedidpic.Customers
                             where Cust.CustomerNumber == pk.CustomerNumber
                             select Cust).FirstOrDefault();

                items.Signature = image;

                breedidpic.SubmitChanges();

                LoadCust(_CustNumber);
            }
        }

        /// <summary>
        /// Flips the loyalty alert icon's visibility on each tick, so it blinks while the timer
        /// runs.
        /// </summary>
        private void tmrLoyalty_Tick(object sender, EventArgs e)
        {
            tmrLoyalty.Enabled = false;
            picLoyaltyAlert.Visible = !picLoyaltyAlert.Visible;
            tmrLoyalty.Enabled = true;
        }

        /// <summary>
        /// Fills a data model through PubClass.GetMeerkatDataModel and passes it, with ThisCust, to
        /// the loyalty registration handler.
        /// </summary>
        private async void btnRegOnline_Click(object sender, EventArgs e)
        {
            DataModel MeerkatData = new DataModel();
            PubClass.GetMeerkatDataModel(ref MeerkatData);
            MelvinixMyBonus.clsHandleLoyalty.HandleRegisterButtonClicked(ThisCust, MeerkatData);
        }

        private void btnChangeCustNumber_Click(object sender, EventArgs e)
        {
            // Opens the number-change dialog in customer mode for the current number.
            var ChngCustForm = new frmChangeCustNumber();
            ChngCustForm.CustNumber = _CustNumber;
            ChngCustForm.SC = frmChangeCustNumber.SuppOrCust.Cust;
            ChngCustForm.ShowDialog();
        }

        /// <summary>
        /// Keeps the local flag and CST's copy equal, so statements sent from here and from CST use
        /// the same credit setting.
        /// </summary>
        private void chkIncludeCredits_CheckedChanged(object sender, EventArgs e)
        {
            IncludeCredits = chkIncludeCredits.Checked;
            CST.IncludeCredits = IncludeCredits;
        }

        /// <summary>
        /// Writes the stored file into a Temp folder beside the executable under its original name,
        /// then opens a non-modal mail form with that file attached.
        /// </summary>
        private void bbtnMailDoc_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (XtraMessageBox.Show("Continue to mail this file to the customer?", "Mail", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                Guid DocID = Guid.Parse(gvDocuments.GetRowCellValue(SelectedRow, "Id").ToString());

                if (DocID != new Guid("{00000000-0000-0000-0000-000000000000}"))
                {
                    string _desktoppath = Path.GetDirectoryName(Application.ExecutablePath);
                    _desktoppath = _desktoppath + @"\Temp\";

                    FileDMS fdms = FileDMS.GetItem(DocID);
                    var ODocumentName = fdms.OriginalName.ToString();
                    CreateFile(_desktoppath + ODocumentName, fdms.FileData);

                    frmSendMailC fm = new frmSendMailC();
                    fm.MTypeNumber = _CustNumber.Trim();
                    fm.IsNew = true;
                    fm.MailAttachment = _desktoppath + ODocumentName;
                    fm.MType = Classes.eNums.MailType.Statement_for_Period;
                    // For customer 1234 the subject reads C1234/Document/.
                    fm.iSubject = "C" + _CustNumber.Trim() + "/Document/";
                    fm.PDFFile = _desktoppath + ODocumentName;
                    fm.Show();
                }
            }
        }

        /// <summary>
        /// Copies the bytes to a new file in chunks of up to 1024 bytes. File.Create overwrites an
        /// existing file of the same name, so mailing the same document again reuses its path.
        /// </summary>
        private void CreateFile(string FileNameInfo, byte[] FileData)
        {
            Stream xstrm = new MemoryStream(FileData);
            Stream targetFile = File.Create(FileNameInfo);

            byte[] bytBuffer = new byte[1024];
            int bytesRead;
            while ((bytesRead = xstrm.Read(bytBuffer, 0, 1024)) > 0)
                targetFile.Write(bytBuffer, 0, bytesRead);

            xstrm.Close();
            targetFile.Close();
        }

        private void btnAddInsurance_Click(object sender, EventArgs e)
        {
            // Opens a new insurance application for this customer.
            var frm = new MelvinixRifleSure.frmApplication();
            frm.CustomerNumber = _CustNumber.Trim();
            frm.IsNew = true;
            frm.ShowDialog();
        }

        private void btnNewLegal_Click(object sender, EventArgs e)
        {
            // Opens a new record from AppNavigation.CreateLegallyArmed, unsaved and marked as
            // coming from the customer screen.
            var frm = AppNavigation.CreateLegallyArmed();
            frm.IsNew = true;
            frm.bSaved = false;
            frm.CustNumber = _CustNumber.Trim();
            frm.IsFromCustomer = true;
            frm.ShowDialog();
        }

        private void btnResendCard_Click(object sender, EventArgs e)
        {
            // The card is resent only for clients the registration check accepts, passing
            // ThisCust.PINQuestion, and the second element of the returned array is shown as the
            // message. Unregistered clients get steps to register first.
            if (XtraMessageBox.Show("Continue to Resend Electronic Card?", "Loyalty", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                if (clsClientRegistration.IsClientRegisteredOnTalbetec(_CustNumber))
                {
                    string[] Answ = new string[2];
                    Answ = clsElectronicCard.ResendElectronicCard(ThisCust.PINQuestion);
                    XtraMessageBox.Show(Answ[1], "Loyalty", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    XtraMessageBox.Show(string.Format("PLEASE NOTE: This client is not registered on the Talbetec Platform.\n\nThe electronic Loyalty Card is only available to Talbetec registered clients.\n\nPlease register your client:\n\n1.Replace the current loyalty card number with a '0' then click Update.\n\n2.Then click Register Online to register this client on the Talbetec Platform.\n"),
                                                       "Electronic Loyalty Card", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void btnFirearmsList_Click(object sender, EventArgs e)
        {
            // Opens the licence list non-modally, keyed on both the customer number and
            // ThisCust.IdCoNo.
            var FAList = new MelvinixFAC.frmCustFALicence();
            FAList.CustomerNumber = _CustNumber;
            FAList.IDNumber = ThisCust.IdCoNo;
            FAList.Show();
        }

        private void btnSendFATriggerMail_Click(object sender, EventArgs e)
        {
            clsFATriggerMail.SendTriggerMail(_CustNumber);
        }

        private void btnCreateUsageReport_Click(object sender, EventArgs e)
        {
            // Passing IsNewCons true starts a new usage capture; bbtnViewUsageInvoice_ButtonClick
            // passes false with an invoice number instead.
            var CapConsUsage = new frmCaptureConsUsage();

            CapConsUsage.sCustomerNumber = _CustNumber;
            CapConsUsage.IsNewCons = true;

            CapConsUsage.ShowDialog();
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Index 0 shows consignments ordered by ID and refreshes the three totals; index 1 shows
        /// usage invoices, newest first. LastIndex keeps the chosen index.
        /// </summary>
        private void rgConsignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            var rg = sender as RadioGroup;

            if (rg != null)
            {
                LastIndex = rg.SelectedIndex;
            }

            switch (rg.SelectedIndex)
            {
                case 0:
                    {
                        xtConsignment.SelectedTabPage = tpConsInvoices;
                        consignments = new List<CustConsignment>();
                        consignments = FDB.CustConsignments
                                           .Where(x => x.CustomerNumber == _CustNumber)
                                           .OrderBy(x => x.ID)
                                           .ToList();
                        bsCustConsignment.DataSource = consignments;
                        GetConsBalances();
                        break;
                    }
                
                case 1:
                    {
                        xtConsignment.SelectedTabPage = tpUsageInvoices;
                        UsageInvoices = new List<InvoiceHeaderCon>();
                        // Usage invoices filter on ThisCust.CustomerNumber, while consignments
                        // filter on _CustNumber.
                        UsageInvoices = FDB.InvoiceHeaderCons
                                           .Where(x => x.CustomerNumber == ThisCust.CustomerNumber)
                                           .OrderByDescending(x => x.InvoiceDate)
                                           .ToList();
                        bsInvoiceHeaderCon.DataSource = UsageInvoices;
                        break;
                    }
            }
        }

        /// <summary>
        /// GetCustConsBalances returns three values, shown in order as total received, total
        /// invoiced and current value, each formatted N2.
        /// </summary>
        private void GetConsBalances()
        {
            double[] Balances = new double[3];
            Balances = MelvinixDataLib.CustConsignments.GetCustConsBalances(_CustNumber);

            txtConsTotalReceived.Text = Balances[0].ToString("N2");
            txtConsTotalInvoiced.Text = Balances[1].ToString("N2");
            txtConsCurrentValue.Text = Balances[2].ToString("N2");
        }

        private void bbtnViewUsageInvoice_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Reads ConsInvoiceNumber from gvUsageInvoice at SelectedRow, so the last grid focused
            // or clicked must be this one.
            var InvNo = gvUsageInvoice.GetRowCellValue(SelectedRow, "ConsInvoiceNumber").ToString();

            var CapConsUsage = new frmCaptureConsUsage();

            CapConsUsage.sCustomerNumber = _CustNumber;
            CapConsUsage.IsNewCons = false;
            CapConsUsage.ConsInvoiceNumber = InvNo;

            CapConsUsage.ShowDialog();
        }

        /// <summary>
        /// Feeds the same shared SelectedRow as the documents grid.
        /// </summary>
        private void gvUsageInvoice_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvUsageInvoice_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvUsageInvoice_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        /// <summary>
        /// Consignment rows also write the shared SelectedRow.
        /// </summary>
        private void gvCustCons_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            SelectedRow = e.FocusedRowHandle;
        }

        private void gvCustCons_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

        private void gvCustCons_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            SelectedRow = e.RowHandle;
        }

    }
}
