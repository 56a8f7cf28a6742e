/*
 * Builds and post-processes invoice lines on the form's shared state: the header IVH, the
 * bsInvoiceLine binding source and fields such as LoyaltyCardNumber, Comm, Units and Rands. A
 * recurring invoice is copied into the open header, and its lines, together with any LALineList
 * entries, are added through bsInvoiceLine. After the sale, ProcessLoyalty inspects those bound
 * lines and routes them to mega-bonus, ordinary-bonus or loyalty-discount accruals, or to a single
 * invoice accrual, sending SMS notices from balance differences. GetListGiftCardsInvoiceLine
 * builds gift-card entries from a line list, and Signature stores a captured signature on the
 * saved header.
 */
using DevExpress.XtraEditors;
using MelvinixGC;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Drawing;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using EASendMail;
using MelvinixDataLib;
using MelvinixFAC;
using MelvinixMyBonus;
using MelvinixSMS.Classes;
using CustClass = MelvinixDataLib.Customers;

namespace MiraLin
{
	public partial class frmInvoiceN : XtraForm, IInvoiceForm
	{
		#region Recurring Transactions
		/// <summary>
		/// Loads the recurring invoice transactions.
		/// </summary>
		/// <param name="RecurringInvoiceNumber">The recurring invoice number.</param>
		private void LoadRecurringInvoiceTransactions(string RecurringInvoiceNumber)
		{
			//Load the invoice transactions
			FDB = new MelvinixDataContext();
			RecurringIVH = new InvoiceHeader();
			RecurringINVLines = new List<InvoiceLine>();

			// Only a header matching both the number and the form's current sCustomerNumber is
			// accepted; amounts, address and tax flags are copied from it, while payment,
			// commission, print and posting state start fresh for the new invoice.
			RecurringIVH = FDB.InvoiceHeaders
				.Where(x => x.InvoiceNumber == RecurringInvoiceNumber
					&& x.CustomerNumber == sCustomerNumber).FirstOrDefault();

			if (RecurringIVH == null)
			{
				return;
			}

			IVH.CustomerNumber = RecurringIVH.CustomerNumber;
			IVH.CustomerName = RecurringIVH.CustomerName;
			IVH.AccountNumber = RecurringIVH.AccountNumber;
			IVH.Address1 = RecurringIVH.Address1;
			IVH.Address2 = RecurringIVH.Address2;
			IVH.Address3 = RecurringIVH.Address3;
			IVH.Address4 = RecurringIVH.Address4;
			IVH.AddressCode = RecurringIVH.AddressCode;
			IVH.SubTotal = RecurringIVH.SubTotal;
			IVH.Discount = RecurringIVH.Discount;
			IVH.Exclusive = RecurringIVH.Exclusive;
			IVH.VAT = RecurringIVH.VAT;
			IVH.Inclusive = RecurringIVH.Inclusive;
			IVH.Notes = string.Empty;
			IVH.TransactionClosed = false;
			IVH.Warehouse = UserDefaultWH;
			IVH.Salesman = melvinix.PubClass.PUserName;
			IVH.NoVat = RecurringIVH.NoVat;
			IVH.Printed = false;
			IVH.Reference = "NA";
			IVH.DeliveryDate = DateTime.Now;
			IVH.ReferenceDate = string.Empty;
			IVH.DNPrinted = false;
			IVH.UsrLck = string.Empty;
			IVH.IsWholesale = RecurringIVH.IsWholesale;
			IVH.ClosedDate = DateTime.Now;
			IVH.VATNumber = RecurringIVH.VATNumber;
			IVH.Posted = false;
			// Batched is the inverse of TaxInclusiveRetail, so tax-inclusive retail setups create
			// unbatched invoices.
			IVH.Batched = !TaxInclusiveRetail;
			IVH.Paid = false;
			IVH.Cancelled = false;
			IVH.CancelledBy = string.Empty;
			IVH.CommPaid = false;
			IVH.CommPaidFull = false;
			IVH.CommAmount1 = 0;
			IVH.CommAmount2 = 0;
			IVH.CommAmount3 = 0;
			IVH.CommAmount4 = 0;
			IVH.CommAmount5 = 0;
			IVH.CommPayable = 0;
			IVH.Comm1Date = DateTime.Now;
			IVH.Comm2Date = DateTime.Now;
			IVH.Comm3Date = DateTime.Now;
			IVH.Comm4Date = DateTime.Now;
			IVH.Comm5Date = DateTime.Now;
			IVH.CommCredits = 0;
			IVH.CustPaidInFull = 0;
			IVH.AmountPaid = 0;
			IVH.Balance = 0;
			IVH.IsInternational = RecurringIVH.IsInternational;
			// The copy is always in rand at an exchange rate of 1, whatever currency the recurring
			// invoice used.
			IVH.Currency = "R";
			IVH.ExchangeRate = 1;
			IVH.IntSubTotal = RecurringIVH.IntSubTotal;
			IVH.IntDiscount = RecurringIVH.IntDiscount;
			IVH.IntExclusive = RecurringIVH.IntExclusive;
			IVH.IntVAT = RecurringIVH.IntVAT;
			IVH.IntInclusive = RecurringIVH.IntInclusive;
			IVH.UseAddr2 = RecurringIVH.UseAddr2;
			IVH.DiscountPerc = RecurringIVH.DiscountPerc;
			IVH.Rounding = RecurringIVH.Rounding;
			IVH.DepositPaid = false;
			IVH.Deposit = 0;

			// Lines are selected by invoice number only, so every line stored under that number is
			// copied.
			RecurringINVLines = FDB.InvoiceLines.Where(x =>
															x.InvoiceNumber == RecurringInvoiceNumber).ToList();

			foreach (var i in RecurringINVLines)
			{

				INVLine = new InvoiceLine();
				// AddNew appends a fresh row to the binding source, and Current returns that row;
				// the object created on the line above is discarded, and all the assignments below
				// write into the bound grid row.
				bsInvoiceLine.AddNew();
				INVLine = (InvoiceLine)bsInvoiceLine.Current;

				// Lines take the new header's number, not the recurring one.
				INVLine.InvoiceNumber = IVH.InvoiceNumber;
				INVLine.PartNumber = i.PartNumber;
				INVLine.Description = i.Description;
				INVLine.Quantity = i.Quantity;
				// Prices are rounded to two places, e.g. 12.3456 becomes 12.35; cost, warehouse
				// and tax rate are looked up from current inventory rather than copied.
				INVLine.UnitPrice = Math.Round((double)i.UnitPrice, 2);
				INVLine.Total = Math.Round((double)i.Total, 2);
				INVLine.Discount = i.Discount;
				INVLine.Discounted_Total = Math.Round((double)i.Discounted_Total, 2);
				INVLine.CostPrice = InventoryDL.GetInventoryStandardCost(i.PartNumber);
				INVLine.LastReceivedCost = i.LastReceivedCost;
				INVLine.Warehouse = InventoryDLLINQ.GetItemWarehouse(i.PartNumber);
				INVLine.CreditQty = 0;
				INVLine.Serialnumber = string.Empty;
				INVLine.IntUnitPrice = 0;
				INVLine.IntTotal = 0;
				INVLine.IntDiscountedTotal = 0;

				bool consF = false;
				double tonHand = InventoryDL.GetInventoryWHOHQty(i.PartNumber, INVLine.Warehouse);
				double consHand = InventoryDL.GetInventoryWHOHQtyCons(i.PartNumber, INVLine.Warehouse);

				// A line is flagged as consignment only when the warehouse has no own stock but
				// does hold consignment stock, e.g. own 0 and consignment 3 gives true, while own
				// 2 and consignment 3 gives false.
				if (tonHand <= 0 && consHand > 0)
				{
					consF = true;
				}

				INVLine.IsConsignment = consF;
				INVLine.InvQty = 1;
				INVLine.ConsQty = 0;

				INVLine.TAX = (double)InventoryDLLINQ.GetItemTAXPercentage(i.PartNumber, TaxTypeList);
				INVLine.PriceByUnit = Math.Round((double)i.UnitPrice, 2);
				INVLine.UnitQty = i.UnitQty;
				INVLine.Units = i.Units;
				INVLine.IsAlias = i.IsAlias;
				INVLine.Colour = i.Colour;
				INVLine.Size = i.Size;
				INVLine.AliasItemcode = i.AliasItemcode;
				INVLine.IsPromotion = false;
				INVLine.PromPerc = 0;
				INVLine.IsLoyaltyDiscount = false;
				INVLine.LoyaltyDiscountAmount = 0;
				INVLine.AccrualPomotionId = "NA";

				// Serial-tracked items get a space-padded REQUIRED marker in place of an empty
				// serial number.
				if (InventoryDLLINQ.IsSerialInvItem(i.PartNumber))
				{
					INVLine.Serialnumber = ("REQUIRED" + "                                          ");
				}
			}


		}
		#endregion

		#region Legally Armed

		/// <summary>
		/// Turns each LALineList entry into a bound invoice line under the fixed item code "LEGALLY
		/// ARMED", priced at the entry's Total rounded to two places, e.g. 349.999 becomes 350.00,
		/// with no discount and an invoice quantity of 0.
		/// </summary>
		private void LoadLATransactions()
		{
			//Load the invoice transactions
			foreach (LegallyArmedLine i in LALineList)
			{

				INVLine = new InvoiceLine();
				bsInvoiceLine.AddNew();
				INVLine = (InvoiceLine)bsInvoiceLine.Current;

				INVLine.InvoiceNumber = IVH.InvoiceNumber;
				INVLine.PartNumber = "LEGALLY ARMED";
				// The description joins the entry's description and firearm type with " - ".
				INVLine.Description = i.Description + " - " + i.FAType;
				INVLine.Quantity = 1;
				INVLine.TAX = (double)InventoryDLLINQ.GetItemTAXPercentage("LEGALLY ARMED", TaxTypeList);
				INVLine.UnitPrice = (Math.Round((Double)i.Total, 2));
				INVLine.Total = Math.Round((Double)i.Total, 2);
				INVLine.Discount = 0;
				INVLine.Discounted_Total = (Math.Round((Double)i.Total, 2));
				INVLine.CostPrice = InventoryDL.GetInventoryStandardCost("LEGALLY ARMED");
				INVLine.LastReceivedCost = InventoryDL.GetInventoryStandardCost("LEGALLY ARMED");
				INVLine.Warehouse = "LEGALLY ARMED";
				INVLine.CreditQty = 0;
				INVLine.Serialnumber = string.Empty;
				INVLine.IntUnitPrice = 0;
				INVLine.IntTotal = 0;
				INVLine.IntDiscountedTotal = 0;
				INVLine.IsConsignment = false;
				INVLine.InvQty = 0;
				INVLine.ConsQty = 0;
				INVLine.Units = 1;
				// Units is fixed at 1, so PriceByUnit always equals the rounded UnitPrice.
				INVLine.PriceByUnit = Math.Round(((double)INVLine.UnitPrice) / INVLine.Units, 2);
				INVLine.UnitQty = 1;
				INVLine.IsAlias = false;
				INVLine.Colour = "NA";
				INVLine.Size = "NA";
				INVLine.AliasItemcode = "NA";
				INVLine.IsPromotion = false;
				INVLine.PromPerc = 0;
				INVLine.IsLoyaltyDiscount = false;
				INVLine.LoyaltyDiscountAmount = 0;
				INVLine.AccrualPomotionId = "NA";
			}
		}
		#endregion

		private void ProcessGcsold(string InvoiceNumber)
		{
		}

		/// <summary>
		/// Returns one entry per line whose item code type equals "GIFT CARD" exactly (ordinal,
		/// case-sensitive); each entry carries the line's discounted total as its selling value and
		/// the same customer name, cell number and e-mail. If any lookup throws, the error is shown
		/// and the entries gathered up to that point are returned.
		/// </summary>
		public static List<MelvinixGC.GC.GCLists> GetListGiftCardsInvoiceLine(string invoiceNumber, string custName, string custCell, string email, List<InvoiceLine> ILines)
		{
			List<MelvinixGC.GC.GCLists> glist = new List<MelvinixGC.GC.GCLists>();
			try
			{
				List<InvoiceLine> IIlist = ILines;

				foreach (var item in IIlist)
				{
					if (string.Compare("GIFT CARD", InventoryDLLINQ.GetItemCodeType(item.PartNumber), StringComparison.Ordinal) == 0)
					{
						var G = new MelvinixGC.GC.GCLists()
						{
							PartNumber = item.PartNumber,
							Selling = (double)item.Discounted_Total,
							CustContact = custCell,
							CustName = custName,
							CustMail = email
						};
						glist.Add(G);
					}
				}
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show(ex.Message, "Gift Cards", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return glist;
		}

		#region Loyalty Transactions

		/// <summary>
		/// Processes the loyalty.
		/// </summary>
		private void ProcessLoyalty()
		{
			// Only cash and account sales are handled; any other payment type awards nothing.
			if (IVH.PaymentType == "Cash")
			{
				double[] SMSBalanceBefore = new double[2];
				double[] SMSBalanceAfter = new double[2];

				// Points are awarded only when the MyBonus module is on and the sale has neither a
				// discount nor a changed selling price.
				if (melvinix.PubClass.MyBonusM && !IsDiscounted && !HasSellingPriceChanged())
				{
					// Three ways to find the card: the card used to pay, the card on file when
					// automation is enabled, or a card scanned after asking the cashier.
					if (PaymentLoyaltyPayment)
					{
						LoyaltyCardNumber = MelvinixDataLib.General.CleanNumber(LoyaltyCardNumber);

						// When mega-bonus lines exist, mega points and ordinary bonus points are
						// both loaded; when loyalty-discount lines exist, ordinary bonus and
						// loyalty-discount accruals are loaded and the method returns; the
						// whole-invoice accrual runs only when neither kind is present.
						if (ISAnyMegBonus() || IsAnyLoyaltyDiscount())
						{
							if (ISAnyMegBonus())
							{
								ProcessMegaBonus(LoyaltyCardNumber);
								LoadBonusNOTMega(LoyaltyCardNumber);

							}

							if (IsAnyLoyaltyDiscount())
							{
								if (!ISAnyMegBonus())
									LoadBonusNOTMega(LoyaltyCardNumber);
								LoadLoyaltyDiscount(LoyaltyCardNumber);
								return;
							}
						}
						else
						{
							SMSBalanceBefore = clsLoadTransaction.GetSMSBalances(LoyaltyCardNumber);

							// The accrual call returns a string array whose first element is "OK"
							// on success; only then are balances re-read and the SMS sent.
							if (clsLoadTransaction.CreateAccrualTransactionFromInvoiceAfterRedemption(InvoiceNumber, IVH.CustomerNumber, LoyaltyCardNumber, MembershipNumber, Convert.ToDouble(RedemptionAmount), Comm)[0] == "OK")
							{
								XtraMessageBox.Show("Loyalty Points Loaded", "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

								SMSBalanceAfter = clsLoadTransaction.GetSMSBalances(LoyaltyCardNumber);

								// Units is the rise in the first balance, and Rands is the second
								// balance after loading, e.g. 120 before and 150 after gives 30
								// units.
								Units = SMSBalanceAfter[0] - SMSBalanceBefore[0];
								Rands = SMSBalanceAfter[1];

								if (clsLoadTransaction.AllowLoyaltySMS())
								{
									// The SMS template receives the customer's title, first name
									// and surname joined by spaces, the units gained, and the rand
									// balance to two decimals.
									clsAuthenticate.QuickSend(string.Format(SMSText, ThisCust.Title + " " + ThisCust.CustomertFirstName + " " + ThisCust.CustomerName, Units.ToString(), Rands.ToString("0.00")),
																General.FormatMobileNumber(ThisCust.TelCellNumber),
																melvinix.PubClass.PUserName);
								}
							}
						}
					}
					else if (clsLoadTransaction.AutomateLoyaltyPoints() && (Customers.CustomerHasLoyaltyCard(IVH.CustomerNumber)))
					{
						LoyaltyCardNumber = Customers.GetLoyaltyCardNumber(IVH.CustomerNumber);
						LoyaltyCardNumber = MelvinixDataLib.General.CleanNumber(LoyaltyCardNumber);

						if (ISAnyMegBonus() || IsAnyLoyaltyDiscount())
						{
							if (ISAnyMegBonus())
							{
								ProcessMegaBonus(LoyaltyCardNumber);
								LoadBonusNOTMega(LoyaltyCardNumber);
							}
							if (IsAnyLoyaltyDiscount())
							{
								if (!ISAnyMegBonus())
									LoadBonusNOTMega(LoyaltyCardNumber);
								LoadLoyaltyDiscount(LoyaltyCardNumber);
								return;
							}
						}
						else
						{
							// "Wildman" maps to the Wildlife community and "MyBonus" to MyBonus;
							// any other value leaves Comm at whatever it already holds.
							string community = Customers.GetLoyaltyCommunity(IVH.CustomerNumber);
							switch (community)
							{
								case "Wildman":
									Comm = clsLoadTransaction.Community.Wildlife;
									break;

								case "MyBonus":
									Comm = clsLoadTransaction.Community.MyBonus;
									break;
							}
							
							SMSBalanceBefore = clsLoadTransaction.GetSMSBalances(LoyaltyCardNumber);
							if (clsLoadTransaction.CreateAccrualTransactionFromInvoice(InvoiceNumber, IVH.CustomerNumber, LoyaltyCardNumber, "", Comm)[0] == "OK")
							{

								SMSBalanceAfter = clsLoadTransaction.GetSMSBalances(LoyaltyCardNumber);

								Units = SMSBalanceAfter[0] - SMSBalanceBefore[0];
								Rands = SMSBalanceAfter[1];

								if (clsLoadTransaction.AllowLoyaltySMS())
								{
									clsAuthenticate.QuickSend(string.Format(SMSText, ThisCust.Title + " " + ThisCust.CustomertFirstName + " " + ThisCust.CustomerName, Units.ToString(), Rands.ToString("0.00")),
																General.FormatMobileNumber(ThisCust.TelCellNumber),
																melvinix.PubClass.PUserName);
								}
							}
						}
					}
					else
					{
						if (XtraMessageBox.Show("Does Client have a Loyalty Card??", "MyBonus", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
						{
							using (frmScanLoyaltyCard LFrm = new frmScanLoyaltyCard())
							if (LFrm.ShowDialog() == DialogResult.OK)
							{
								Comm = LFrm.Comm;
								LoyaltyCardNumber = LFrm.LBarcode;
								LoyaltyCardNumber = MelvinixDataLib.General.CleanNumber(LoyaltyCardNumber);


								// This branch returns after mega-bonus processing, so the
								// loyalty-discount step below runs only when no mega-bonus line
								// exists.
								if (ISAnyMegBonus())
								{

									ProcessMegaBonus(LoyaltyCardNumber);
									LoadBonusNOTMega(LoyaltyCardNumber);
									return;
								}

								if (IsAnyLoyaltyDiscount())
								{
									LoadBonusNOTMega(LoyaltyCardNumber);
									LoadLoyaltyDiscount(LoyaltyCardNumber);
									return;
								}

								SMSBalanceBefore = clsLoadTransaction.GetSMSBalances(LoyaltyCardNumber);

								// Here the accrual is created with an empty membership number and
								// the community chosen on the scan form.
								if (clsLoadTransaction.CreateAccrualTransactionFromInvoice(InvoiceNumber, IVH.CustomerNumber, LoyaltyCardNumber, "", Comm)[0] == "OK")
								{
									SMSBalanceAfter = clsLoadTransaction.GetSMSBalances(LoyaltyCardNumber);

									XtraMessageBox.Show("Loyalty Points Loaded", "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

									Units = SMSBalanceAfter[0] - SMSBalanceBefore[0];
									Rands = SMSBalanceAfter[1];

									if (clsLoadTransaction.AllowLoyaltySMS())
									{
										clsAuthenticate.QuickSend(string.Format(SMSText, ThisCust.Title + " " + ThisCust.CustomertFirstName + " " + ThisCust.CustomerName, Units.ToString(), Rands.ToString("0.00")),
																	General.FormatMobileNumber(ThisCust.TelCellNumber),
																	melvinix.PubClass.PUserName);
									}
								}
							}
						}
					}
				}
			}

			else if ((IVH.PaymentType == "Account" && melvinix.PubClass.MyBonusM && !IsDiscounted && !HasSellingPriceChanged() && clsLoadTransaction.AutomateLoyaltyPoints() && (Customers.CustomerHasLoyaltyCard(IVH.CustomerNumber))))
			{
				//Only for mega bonus to effect balances
				LoyaltyCardNumber = MelvinixDataLib.General.CleanNumber(Customers.GetLoyaltyCardNumber(IVH.CustomerNumber));

				if (ISAnyMegBonus())
				{
					ProcessMegaBonus(LoyaltyCardNumber);
				}

				if (IsAnyLoyaltyDiscount())
				{
					LoadLoyaltyDiscount(LoyaltyCardNumber);
				}
			}
		}


		/// <summary>
		/// Ises the any meg bonus.
		/// </summary>
		/// <returns>Is there loyalty items</returns>
		private bool ISAnyMegBonus()
		{
			var promoItemExistsFlag = false;

			// Only undiscounted lines count; the scan stops at the first line that is a promotion
			// item for its part number and alias code.
			foreach (var line in bsInvoiceLine.List.OfType<InvoiceLine>()
				.ToList().Where(x => x.Discount == 0))
			{
				if (clsPromotions.CheckItemIsPromotion(line.PartNumber, line.AliasItemcode))
				{

					promoItemExistsFlag = true;
					break;
				}
			}
			return promoItemExistsFlag;
		}

		/// <summary>
		/// Ises any loyalty discount.
		/// </summary>
		/// <returns>Is there Loyalty Items</returns>
		private bool IsAnyLoyaltyDiscount()
		{
			var promoItemExistsFlag = false;
			// Any bound line flagged IsLoyaltyDiscount counts, whatever its Discount value.
			if ((bsInvoiceLine.List.OfType<InvoiceLine>()
				.ToList().Any(x => x.IsLoyaltyDiscount)))
			{
				promoItemExistsFlag = true;
			}
			return promoItemExistsFlag;
		}

		#region ProcessLoyaltyCats

		/// <summary>
		/// Processes the meg bonus.
		/// </summary>
		/// <param name="LoyaltyCardNumber">The loyalty card number.</param>
		private void ProcessMegaBonus(string LoyaltyCardNumber)
		{
			// Uses the same filter as ISAnyMegBonus and collects the bound line objects
			// themselves; the new InvoiceLine is immediately replaced by the existing line
			// reference.
			var ILines = new List<InvoiceLine>();
			foreach (var line in bsInvoiceLine.List.OfType<InvoiceLine>()
				.ToList().Where(x => x.Discount == 0))
			{
				if (clsPromotions.CheckItemIsPromotion(line.PartNumber, line.AliasItemcode))
				{
					InvoiceLine i = new InvoiceLine();
					i = line;
					ILines.Add(i);
				}
			}

			if (ILines.Count > 0)
			{
				// Comm is a shared field, and setting it to Wildlife here also leaves it at
				// Wildlife for any later accrual that reads it.
				Comm = clsLoadTransaction.Community.Wildlife;

				// The "9" suffix gives the mega-bonus accrual a reference distinct from the plain
				// invoice number used by LoadBonusNOTMega.
				if (clsLoadTransaction.CreateAccrualTransactionFromInvoicePromo(InvoiceNumber + "9", IVH.CustomerNumber, LoyaltyCardNumber, "", Comm, ILines)[0] == "OK")
				{
					XtraMessageBox.Show("Mega Bonus Points Loaded", "MyBonus", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					double BonusTotal = 0.00;
					foreach (var item in ILines)
					{
						double[] AMOUNTS = new double[2];
						// The second value returned for each promotion item is summed into the SMS
						// bonus figure, e.g. items worth 5.00 and 12.50 report 17.50.
						AMOUNTS = clsPromotions.GetValuesForPromItem(item.PartNumber, (double)item.Discounted_Total, item.AliasItemcode);
						BonusTotal += AMOUNTS[1];
					}

					// This SMS is sent whenever the mega accrual succeeds; it is not gated by
					// AllowLoyaltySMS.
					clsAuthenticate.QuickSend(string.Format(SMSTextMegaBonus, ThisCust.Title + " " + ThisCust.CustomertFirstName + " " + ThisCust.CustomerName, BonusTotal.ToString("0.00")),
												General.FormatMobileNumber(ThisCust.TelCellNumber),
												melvinix.PubClass.PUserName);
				}
			}
		}

		/// <summary>
		/// Loads the bonus not mega.
		/// </summary>
		/// <param name="LoyaltyCardNumber">The loyalty card number.</param>
		private void LoadBonusNOTMega(string LoyaltyCardNumber)
		{
			var ILines = new List<InvoiceLine>();
			// Selects the complement of the mega-bonus set: undiscounted, non-loyalty-discount
			// lines that are not promotion items. These accrue under the plain invoice number, and
			// the result of the call is not checked.
			foreach (var line in bsInvoiceLine.List.OfType<InvoiceLine>()
				.ToList().Where(x => (x.Discount == 0) && (x.IsLoyaltyDiscount == false)))
			{
				if (!clsPromotions.CheckItemIsPromotion(line.PartNumber, line.AliasItemcode))
				{
					InvoiceLine i = new InvoiceLine();
					i = line;
					ILines.Add(i);
				}
			}
			if (ILines.Count > 0)
			{
				Comm = clsLoadTransaction.Community.Wildlife;

				clsLoadTransaction.CreateAccrualTransactionFromInvoicePromo(InvoiceNumber, IVH.CustomerNumber, LoyaltyCardNumber, "", Comm, ILines);
			}
		}

		/// <summary>
		/// Loads the loyalty discount.
		/// </summary>
		/// <param name="LoyaltyCardNumber">The loyalty card number.</param>
		private void LoadLoyaltyDiscount(string LoyaltyCardNumber)
		{

			var ILines = new List<InvoiceLine>();
			// Takes loyalty-discount lines that are not promotion items and accrues them under the
			// invoice number with a "7" suffix; nothing is shown or sent on success.
			foreach (var line in bsInvoiceLine.List.OfType<InvoiceLine>()
				.ToList().Where(x => x.IsLoyaltyDiscount == true))
			{
				if (!clsPromotions.CheckItemIsPromotion(line.PartNumber, line.AliasItemcode))
				{
					InvoiceLine i = new InvoiceLine();
					i = line;
					ILines.Add(i);
				}
			}

			if (ILines.Count > 0)
			{
				Comm = clsLoadTransaction.Community.Wildlife;

				clsLoadTransaction.CreateAccrualTransactionFromInvoiceLoyaltyDiscount(InvoiceNumber + "7", IVH.CustomerNumber, LoyaltyCardNumber, "", Comm, ILines);
			}
		}


		#endregion

		#endregion
		#region Driver Detail

		private void Signature(string InvoiceNumber)
		{
			// Signature capture is skipped for the cash-account customer and runs only when
			// general signing and the signature pad are both enabled.
			if (IVH.CustomerNumber != Customers.GetCashAccountCust())
			{
				if (Parameters.EnableGenSign())
				{
					if (melvinix.PubClass.SignaturePadEnabled)
					{
						Image signatureImg;
						byte[] image;
						var frmSiggen = new MiraLin.GeneralUI.frmSignatureCapture();

						frmSiggen.ShowDialog();
						// A cancelled dialog stores nothing; on OK, the captured image is encoded
						// as JPEG bytes and written to the header.
						if (frmSiggen.DialogResult == DialogResult.OK)
						{
							signatureImg = frmSiggen.Signature;
							using (var stream = new System.IO.MemoryStream())
							{
								signatureImg.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
								image = stream.ToArray();
							}
							UpdateImageData(image, InvoiceNumber);
						}
						frmSiggen.Dispose();
					}

				}
			}
		}

		/// <summary>
		/// Opens its own data context, loads the header by invoice number, sets its Signature bytes
		/// and submits, so the invoice must already be saved before this is called.
		/// </summary>
		public void UpdateImageData(byte[] image, string InvoiceNumber)
		{


			InvoiceHeader _InvoiceHeader = null;

			using (var db = new MelvinixDataContext())
			{
				_InvoiceHeader = db.InvoiceHeaders.Where(x => x.InvoiceNumber == InvoiceNumber).FirstOrDefault();
				_InvoiceHeader.Signature = image;
				db.SubmitChanges();
			}
		}



		#endregion

	}
}
