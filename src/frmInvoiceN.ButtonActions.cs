/*
 * Handles the invoice form's button actions. Choosing a customer fills the invoice header from the
 * customer record and sets the payment type and credit fields from hold and credit-limit rules,
 * then refreshes the grid, status and buttons. Deleting a line removes its serial from the serial
 * list and, where the invoice is saved, from the database, then recalculates totals. The
 * supervisor toggle swaps the form's cached rights between the supervisor's and the logged-in
 * user's, and each path re-runs UserRights so the controls follow. Cancelling reads the stored
 * invoice state first, books serials and firearm links back into stock, flags the header cancelled
 * and reloads it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;
using MelvinixPrinting.Classes;
using melvinix;

namespace MiraLin
{
	public partial class frmInvoiceN : DevExpress.XtraEditors.XtraForm, IInvoiceForm
	{
		/// <summary>
		/// The picker opens only for an unsaved invoice when LoadCust is set; otherwise a non-new
		/// invoice just shows its customer. The picker reports its choice through PubClass.CUSTId,
		/// which is read after the dialog closes. Both paths end by refreshing status and buttons
		/// and copying the header's wholesale flag to the scan line.
		/// </summary>
		private void btnSearchCust_Click(object sender, EventArgs e)
		{
			if (!IsSaved && LoadCust)
			{
                frmMaintain frm = new frmMaintain();
                frm.IsCustomer = true;
                frm.SelectRequired = true;
                frm.Text = "Maintain Customers";
                frm.ShowDialog();

				int intcust = PubClass.CUSTId;

				//Clear customer details
				ThisCust = new Customer();

				// ThisCust is replaced by the lookup result, so a failed lookup leaves it null and
				// goes to the error branch instead of keeping an earlier customer.
				ThisCust = Customers.GetCustomerByID(intcust);

				if (ThisCust != null)
				{
					// A hold blocks the invoice outright only when this parameter is on. The
					// return also skips the closing SetStatus, ButtonSetup and scan-line refresh
					// and leaves the header untouched.
					if (ThisCust.Hold.Value && Parameters.DisableInvoiceWhenCustIsOnHold())
					{
						XtraMessageBox.Show("Customer is on hold. Invoicing not allowed. Please contact your system administrator",
							"Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}

					// With the parameter off, a held customer is still loaded, and the payment
					// type is forced to Cash below.
					if (ThisCust.Hold.Value)
					{
						XtraMessageBox.Show("Customer is on hold. Only Cash invoice allowed.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Warning);						
					}

					IVH.CustomerNumber = ThisCust.CustomerNumber;
					// Title, initial and name are joined with single spaces, so Mr, J and Smith
					// give "Mr J Smith"; an empty part leaves a doubled space.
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
					CredLimit = (double)ThisCust.CreditLimit;
					CredBalance = ThisCust.CreditBalance;

                    if (ThisCust.Hold == true)
					{
						IVH.PaymentType = "Cash";
					}
					else
					{
                        // Rules apply in order. A customer without an account pays Cash. With the
                        // global credit check off, an account customer gets Account. With it on, a
                        // customer with an enforced limit gets Account only while CredBalance is
                        // above zero (150.00 gives Account; 0 or -20 gives Cash), and a customer
                        // without an enforced limit gets Account.
                        IVH.PaymentType = !ThisCust.Account ? "Cash" : !melvinix.PubClass.EnableCreditBalanceCheck ? "Account" : CustomerCommDL.GetCustEnforceCreditLimit(ThisCust.CustomerNumber) ? CredBalance > 0 ? "Account" : "Cash" : "Account";
                    }


                    // PT mirrors the chosen string, so code that uses the enum agrees with
                    // IVH.PaymentType. IType becomes AccountInvoice whichever payment type was
                    // chosen.
                    PT = (ThisCust.Hold == true) ? PaymentType.Cash : ((IVH.PaymentType == "Cash") ? PaymentType.Cash : PaymentType.Account);
                    IType = InvoiceType.AccountInvoice;
                    CustCell = ThisCust.TelCellNumber;
					CustMail = ThisCust.EmailAddress;
					// Both amounts are rounded to two places and formatted with group separators,
					// so 12345.678 shows as 12,345.68 under the current culture.
					txtCreditLimit.Text = Math.Round(CredLimit, 2).ToString("N2");
					txtBalanceOutstanding.Text = Math.Round(CredBalance, 2).ToString("N2");
					AccountCust = ThisCust.Account;
					CustNo = ThisCust.CustomerNumber;

					// An enforced limit with no balance left also disables the payment-type
					// selector, so the user can't switch the Cash type set above back to Account.
					if (CustomerCommDL.GetCustEnforceCreditLimit(CustNo) && (CredBalance <= 0))
					{
						XtraMessageBox.Show("Customer reached his/her Credit Limit. Only Cash sales allowed.",
							"Invoice", MessageBoxButtons.OK, MessageBoxIcon.Information);
						cmbPaymentType.Enabled = false;
					}

					CustOnHold = ThisCust.Hold.Value;
					VATable = ThisCust.Vatable.Value;
					IsWholesale = ThisCust.IsWholesale.Value;
					IsInternational = ThisCust.IsInternational.Value;

					if (ThisCust.Discount != null || ThisCust.Discount != 0)
					{
						// The update sets null discounts in the Customer table to zero, but the
						// customer already in memory is not reloaded, so GetValueOrDefault is what
						// turns a null discount into 0 here.
						db.ExecuteCommand("UPDATE Customer SET Discount = 0 WHERE Discount IS NULL");
						CustDiscount = ThisCust.Discount.GetValueOrDefault();
					}

					//currency code
					if (ThisCust.Currency != null)
					{
						txtCurrency.Text = ThisCust.Currency;
					}

					SetUpGrid();
					bsInvoiceHeader.ResetBindings(false);

					// The editable fields and Save become available only once a customer has
					// loaded.
					txtDiscount.ReadOnly = false;
					txtNotes.ReadOnly = false;
					txtOrderNumber.ReadOnly = false;
					btnSave.Enabled = true;

					// When the bonus module is on, the customer holds a loyalty card and member
					// fees are enabled, the MOOLAHMCC line is added by typing its part number into
					// the scan line and simulating Enter. Find returns null when the line is
					// absent, and IndexOf then gives -1, so searching for a customer again never
					// adds the line twice.
					if (melvinix.PubClass.MyBonusM && (Customers.CustomerHasLoyaltyCard(CustNo) == true)
					   && FinancialDLLinq.GetMoolahMemberfeeEnable() == true)
					{
						object result;
						result = bsInvoiceLine.List.OfType<InvoiceLine>().ToList()
							.Find((InvoiceLine f) => f.PartNumber == "MOOLAHMCC");
						if (bsInvoiceLine.IndexOf(result) == -1)
						{
							ISL.txtScanLine.Focus();
							ISL.txtScanLine.Text = "MOOLAHMCC";
							KeyEventArgs k = new KeyEventArgs(Keys.Return);
							ISL.txtScanLine_KeyDown(null, k);
						}
					}

					CurrencyManager_ItemChanged(null, null);
				}
				else
				{
					XtraMessageBox.Show("Customer could not be loaded.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else if (IType != InvoiceType.NewInvoice)
			{
				clsFormView.ViewCustomer(IVH.CustomerNumber);
			}

			SetStatus();
			ButtonSetup();

			ISL.IsWholesale = IVH.IsWholesale;
			ISL.txtScanLine.Focus();
		}

		/// <summary>
		/// An unsaved new invoice closes only after the user confirms and the cancel succeeds;
		/// answering No leaves the form open. Saved invoices and unsaved existing ones close
		/// straight away.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			if (!IsSaved)
			{
				if (InvType == (int)InvoiceType.NewInvoice)
				{
					if (XtraMessageBox.Show("New Invoice not saved! Do you want to cancel this Invoice?",
							"Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						try
						{
							// The invoice is cancelled in the database before its number goes back
							// to the pool.
							InvoiceNumberGuard.CancelNewInvoice(db, InvoiceNumber);
						}
						catch (Exception ex)
						{
							XtraMessageBox.Show("The invoice could not be cancelled, so nothing was removed.\r\n\r\n" + ex.Message,
								"Cancel Invoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;   // keep the invoice on screen so the user can retry
						}
						// This runs only after CancelNewInvoice succeeded, so a failed cancel
						// never returns the number to the pool.
						NumberPool.CancelPoolNumber(InvoiceNumber, PoolField, NumberPool.NumberType.Invoice);
						// Sets a shared flag that the new invoice was cancelled, for code outside
						// this form to read.
						melvinix.PubClass.NewInvoiceCancelled = true;

						ClosedByButton = true;
						GC.GetTotalMemory(true);
						GC.Collect();
						Dispose();
						Close();
					}
				}
				else
				{
					ClosedByButton = true;
					GC.GetTotalMemory(true);
					GC.Collect();
					Dispose();
					Close();
				}
			}
			else
			{
				ClosedByButton = true;
				GC.GetTotalMemory(true);
				GC.Collect();
				Dispose();
				Close();
			}
		}

		/// <summary>
		/// A line can be removed from a new invoice or from one whose transaction is still open. A
		/// line with a real serial (not blank and not a REQUIRED placeholder) first has its serial
		/// record found in the serial list by trimmed serial number.
		/// </summary>
		private void bbtnDelete_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (IsNewInvoice || !TransClosed)
			{
				if (XtraMessageBox.Show("Continue to Delete the selected line?", "Remove Line", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
					InvoiceLine INVLine = (InvoiceLine)bsInvoiceLine.Current;
					if (INVLine.Serialnumber.Trim() != string.Empty && !INVLine.Serialnumber.Trim().Contains("REQUIRED"))
					{
						InvoiceSerial result = bsInvoiceSerials.List.OfType<InvoiceSerial>().ToList().Find((InvoiceSerial x) => x.SerialNumber.Trim() == INVLine.Serialnumber.Trim());
						int FaId = result.FARegID;

						if (!IsNewInvoice || !TransClosed)
						{
							db = new MelvinixDataContext();
							// Using a fresh data context, a firearm serial (FARegID above zero) is
							// released and deleted by register ID; any other serial is released
							// and deleted by part and serial number.
							if (FaId > 0)
							{
								InventoryDL.UpdateInvSerialNumObjectTypeFA(INVLine.InvoiceNumber, InventoryDL.ObjectType.Invoice, FaId);
								db.ExecuteCommand("DELETE FROM InvoiceSerials WHERE InvoiceNumber = {0} AND FARegID = {1}", IVH.InvoiceNumber, FaId);
							}
							else
							{
								InventoryDL.UpdateInvSerialNumObjectType(INVLine.InvoiceNumber, InventoryDL.ObjectType.Invoice, result.PartNumber, result.SerialNumber);
								db.ExecuteCommand("DELETE FROM InvoiceSerials WHERE InvoiceNumber = {0} AND PartNumber = {1} AND SerialNumber = {2}", IVH.InvoiceNumber, result.PartNumber, result.SerialNumber);
							}
						}

						// The serial then leaves the on-screen list as well, so the grid and the
						// database agree.
						int ind = bsInvoiceSerials.IndexOf(result);
						bsInvoiceSerials.RemoveAt(ind);
					}

					// Only a saved invoice with an open transaction has stored rows to delete. All
					// of the invoice's InvoiceExtras rows go with the line, not just those for
					// this line.
					if (!IsNewInvoice && !TransClosed)
					{
						db.ExecuteCommand("DELETE FROM InvoiceLine where ILineID = {0}", INVLine.ILineID);
						db.ExecuteCommand("DELETE FROM InvoiceExtras where InvoiceNumber = {0}", IVH.InvoiceNumber);
					}

					// Totals are recalculated after the line leaves the binding list, and a saved
					// invoice is then written back with SaveInvoiceOnly.
					bsInvoiceLine.RemoveCurrent();
					CalcTotals();

					if (!IsNewInvoice)
						SaveInvoiceOnly();
				}
			}
		}

		//Open supervisor form
		private void btnSupervisor_Click(object sender, EventArgs e)
		{
			// When locked, a successful supervisor password copies the limits held in PubClass
			// into the form's cached rights, logs the unlock against the invoice number and
			// relabels the button Lock.
			if (IsLocked == true)
			{
				MelvinixAccount.frmSupervisorPassword f = new MelvinixAccount.frmSupervisorPassword();
				f.ShowDialog(this);

				if (f.DialogResult == DialogResult.OK)
				{
					Loging.Log(DateTime.Now, PubClass.PSuperUserName, AuditTrail.FunctionType.invoicing, AuditTrail.ActionType.SupervisorClicked,
						string.Empty, AuditTrail.ObjectType.InvoiceOpened, txtInvoiceNumber.Text.Trim(), string.Empty, string.Empty, "Invoice");

					iInvoiceMax = PubClass.InvoiceMax;
					iInvoiceAmend = PubClass.InvoiceAmend;
					iInvoiceDiscount = PubClass.InvoiceDiscount;
					iInvoicePriceOverride = PubClass.InvoicePriceOverride;
					btnSupervisor.Text = "Lock";
					IsLocked = false;
					UserRights();
					ISL.btnItemSearch.Enabled = true;
				}
			}
			else
			{
				// Locking again reloads the logged-in user's rights into both PubClass and the
				// cached fields. Item search stays enabled only if that user is a supervisor.
				User rights = Users.GetUserRights(PubClass.PUserName);

				PubClass.InvoiceMax = rights.InvoiceMax.Value;
				PubClass.InvoiceAmend = rights.InvoiceAmend;
				PubClass.InvoiceDiscount = rights.InvoiceDiscount;
				PubClass.InvoicePriceOverride = Convert.ToBoolean(rights.InvoicePriceOverride.ToString());

				iInvoiceMax = PubClass.InvoiceMax;
				iInvoiceAmend = PubClass.InvoiceAmend;
				iInvoiceDiscount = PubClass.InvoiceDiscount;
				iInvoicePriceOverride = PubClass.InvoicePriceOverride;
				btnSupervisor.Text = "Supervisor";
				IsLocked = true;
				UserRights();
				ISL.btnItemSearch.Enabled = rights.IsSupervisor;
			}
		}
		private void btnPreview_Click(object sender, EventArgs e)
		{
			// Preview and Print differ only in the third argument: true previews, false prints.
			// ByQty is passed through unchanged.
			CustomerInvoice.PrintInvoice(IVH.InvoiceNumber, IVH.CustomerNumber, true, false, ByQty);
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			CustomerInvoice.PrintInvoice(IVH.InvoiceNumber, IVH.CustomerNumber, false, false, ByQty);
		}

		private void btnMail_Click(object sender, EventArgs e)
		{
			// The wait cursor stays up while the invoice is built and mailed.
			Cursor.Current = Cursors.WaitCursor;
			CustomerInvoice.EMailInvoice(IVH.CustomerNumber, IVH.InvoiceNumber, ByQty);
			Cursor.Current = Cursors.Default;
		}

        private void btnReprintReceipt_Click(object sender, EventArgs e)
        {
            // Without the reprint right nothing is printed. If InternalReprint is off, the last
            // receipt recorded in PubClass is reprinted. Otherwise an Account invoice prints an
            // account receipt, and any other invoice rebuilds its receipt from the stored payment
            // row.
            if (!PubClass.ReprintReceipt)
            {
                XtraMessageBox.Show("You do not have the right to reprint receipts. Ask an administrator to add it to one of your rights groups.", "Access Rights", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            frmPaymentN frm = new frmPaymentN();

            if (!InternalReprint)
            {
                frm.PrintReceipt(PubClass.rInvoiceNumber, PubClass.rTotal, PubClass.rChange, true);
            }
            else
            {
                if (IVH.PaymentType == "Account")
                {
                    frm.PrintAccountReceipt(IVH.InvoiceNumber, 0, 0, true, IVH.CustomerNumber);
                }
                else
                {
                    // Total adds up every tender in the invoice's first Payments row, so 100 cash
                    // plus 50 card gives 150; Change comes from the same row.
                    var r = db.Payments.Where(x => x.InvoiceNumber == IVH.InvoiceNumber).Select(P => new PR()
                    {
                        Total = (double)(P.Cash + P.Cheque + P.CreditCard + P.Voucher + (double?)P.BankTransfer + (double?)P.Loyalty),
                        Change = (double)P.Change,
                        ReceiptNumber = P.Receipt_Number

                    }).FirstOrDefault();

                    frm.PrintReceipt(IVH.InvoiceNumber, r.Total, r.Change, true);
                }
            }
        }

        private void bbtnFirearm_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// This needs the firearm module. The register opens read-only only for a selected
			// serial row whose part's inventory group matches the firearm group, compared
			// case-insensitively. Any other selected row does nothing.
			if (PubClass.FirearmControlM)
			{
				
				if (SelectedRow >= 0)
				{

					var i = ((GridView)gridVSerial).GetRowCellValue(SelectedRow, "PartNumber").ToString();
					var type = InventoryDL.GetInventoryItemGroup(i);
					var group = FirearmsDL.GetFirearmsInventoryGroup();
					if (type.ToUpper() == group.ToUpper())
					{
						var invoicenumber = IVH.InvoiceNumber;
						var ser = ((GridView)gridVSerial).GetRowCellValue(SelectedRow, "SerialNumber").ToString();
						int FARegID = Convert.ToInt32(((GridView)gridVSerial).GetRowCellValue(SelectedRow, "FARegID"));
						MelvinixFAC.frmFirearmRegisterN rd = new MelvinixFAC.frmFirearmRegisterN
						{
							ViewRegisterOnly = true,
							FARegID = FARegID,
							IsFromInvoice = true,
							InvoiceNumber = IVH.InvoiceNumber
						};
						rd.ShowDialog();
						return;
					}
				}
			}
			else
			{
				XtraMessageBox.Show("Firearm Control Module not Licensed. Please contact Melvinix Software Solutions for a license.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnNewTask_Click(object sender, EventArgs e)
		{
			// The invoice's user is added as an extra recipient only when it differs from the
			// logged-in user, compared trimmed and upper-cased, so "clerk1 " and "CLERK1" count as
			// the same user.
			string usr = string.Empty;
			string IVHusr = IVH.User.ToUpper().Trim();
			if (PubClass.PUserName.ToUpper().Trim() != IVHusr)
				usr = IVHusr;

			ITaskForm frmTask = AppNavigation.CreateTask();
			frmTask.iAction = 1;
			frmTask.iTransactionType = "INVOICE";
			frmTask.iTransactionNumber = IVH.InvoiceNumber;
			// The customer reference gets a CUST/ prefix, so customer 1001 becomes CUST/1001.
			frmTask.iCustSupNumber = "CUST/" + IVH.CustomerNumber;
			frmTask.iName = IVH.CustomerName.Trim();
			frmTask.AdditionalRecipient = usr;
			frmTask.IsfromMainTask = false;
			frmTask.StartPosition = FormStartPosition.CenterScreen;
			frmTask.FormBorderStyle = FormBorderStyle.FixedDialog;
			frmTask.BringToFront();
			frmTask.ShowDialog();
		}

		private void btnCancelInvoice_Click(object sender, EventArgs e)
		{
			if (!PubClass.AllowInvoiceCancel)
			{
				XtraMessageBox.Show("You do not have the right to cancel invoices. Ask an administrator to add it to one of your rights groups.", "Access Rights", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Only an open invoice (neither cancelled nor closed) may be cancelled;
			// a closed invoice must be reversed with a credit note.
			string state;
			try
			{
				// The CASE tests cancelled before closed, so a row that is both reads as
				// cancelled. If no row exists the result is null, which is reported as "gone" and
				// skips the reload.
				state = db.ExecuteQuery<string>(
					"SELECT CASE WHEN ISNULL(Cancelled, 0) = 1 THEN 'cancelled' " +
					"WHEN ISNULL(TransactionClosed, 0) = 1 THEN 'closed' ELSE 'open' END " +
					"FROM InvoiceHeader WHERE InvoiceNumber = {0}",
					IVH.InvoiceNumber).FirstOrDefault();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show("The invoice was not cancelled: its state could not be read.\r\n\r\n" + ex.Message,
					"Invoice Cancel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (state != "open")
			{
				XtraMessageBox.Show("Invoice " + IVH.InvoiceNumber.Trim() + " is already " +
						(state ?? "gone") + " (on another till or screen), so it was not cancelled." +
						(state == "closed" ? "\r\n\r\nTo reverse a closed invoice, use a credit note." : ""),
					"Invoice Cancel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				if (state != null)
					ExistingInvoice(IVH.InvoiceNumber);   // refresh the on-screen invoice to match reality
				return;
			}

			if (XtraMessageBox.Show("Do you want to cancel this Invoice?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				// A reason in Notes is required. Without one nothing is cancelled, but rights,
				// grid, status and buttons are still refreshed below.
				if (txtNotes.Text != string.Empty)
				{
					try
					{
						//Firearms
						bsInvoiceLine.EndEdit();
						foreach (InvoiceLine line in bsInvoiceLine.List.OfType<InvoiceLine>().ToList())
						{
							// Serials are returned only for stock items on lines with a positive
							// quantity.
							if (!InventoryDL.GetInventoryNonStock(line.PartNumber))
							{
								string sn = "NONE";
								sn = InvoiceDL.GetInvoiceSerialItemNumber(IVH.InvoiceNumber, line.PartNumber);
								if (line.Quantity > 0) // if you are returning then this is not needed
								{
									if (sn != "NONE" && sn != string.Empty)
									{
										bsInvoiceSerials.EndEdit();
										foreach (InvoiceSerial s in bsInvoiceSerials.List.OfType<InvoiceSerial>().ToList())
										{
											// A firearm serial also has its invoice number cleared
											// in the firearm ledger, the returns and the inventory
											// serial link, with the current time stamped.
											if (!s.FARegID.Equals(null) && s.FARegID != 0)
											{
												FirearmsDL.UpdateInvNoAndDateFALL(string.Empty, DateTime.Now, sn, s.FARegID);
												FirearmsDL.UpdateInvNoAndDateFARetFA(string.Empty, DateTime.Now, s.FARegID);
												InventoryDL.UpdateInvSerialNumObjectTypeFA(string.Empty, InventoryDL.ObjectType.Firearm, s.FARegID);
											}
											// Each serial is booked back into the line's warehouse
											// as an In transaction noted "CANCEL " plus the
											// invoice number, then removed from the invoice.
											InvoiceDL.SerialTransactionInsert(line.Warehouse, sn, InvoiceDL.TransType.In, line.PartNumber, melvinix.PubClass.PUserName, "CANCEL " + IVH.InvoiceNumber);
											InvoiceDL.InvoiceSerialDelete(IVH.InvoiceNumber, line.PartNumber, sn);
										}
									}
								}
							}
						}

						// Pending control edits are pushed into the header object before it is
						// flagged cancelled and submitted.
						Validate();
						bsInvoiceHeader.EndEdit();
						IVH = (InvoiceHeader)bsInvoiceHeader.Current;
						IVH.Cancelled = true;
						IVH.CancelledBy = melvinix.PubClass.PUserName;
						db.SubmitChanges();
						db.GetChangeSet();

						// The audit entry type follows the payment type, so an invoice that is
						// neither Account nor Cash is not logged.
						if (IVH.PaymentType == "Account")
							Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.invoicing, AuditTrail.ActionType.InvoiceCancelledAccount, IVH.InvoiceNumber, AuditTrail.ObjectType.InvoiceAccount, string.Empty, string.Empty, string.Empty, "Invoice");

						if (IVH.PaymentType == "Cash")
							Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.invoicing, AuditTrail.ActionType.InvoiceCancelledCash, IVH.InvoiceNumber, AuditTrail.ObjectType.InvoiceCash, string.Empty, string.Empty, string.Empty, "Invoice");

						// Reloading the invoice puts the cancelled state on screen before the
						// confirmation appears.
						ExistingInvoice(IVH.InvoiceNumber);

						XtraMessageBox.Show("Invoice Cancelled", "Invoice Item", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					catch (Exception ex)
					{
						XtraMessageBox.Show(ex.ToString(), "Invoice Cancel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				else
				{
					XtraMessageBox.Show("Please enter a reason in the Notes area.", "Invoice Cancel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				UserRights();
				SetUpGrid();
				SetStatus();
				ButtonSetup();
			}
		}
	}
}
