/*
 * Turns a completed scan from the ISL scan control into a row on the invoice being edited. The
 * EnabledChanged handler acts only when the scan textbox has been disabled. It copies invoice
 * context into ISL, takes ISL's ISCLine, passes it to AddNewLine, then re-enables the textbox for
 * the next scan. AddNewLine first checks stock and may switch the line's warehouse, and forces
 * cash payment for gift cards. It then either adds one to an existing row or appends a new row to
 * bsInvoiceLine; serial items also get an InvoiceSerial row in bsInvoiceSerials. Rows are always
 * filled through bsInvoiceLine.Current right after AddNew or a Position change, and the shared
 * INVLine field points at whichever row was last touched.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using MiraLin.Properties;
using MiraLin.UserControls;
using MelvinixDataLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MiraLin
{
	public partial class frmInvoiceN : XtraForm
	{
        /// <summary>
        /// Runs on every Enabled change, but only the disabled state triggers adding a line.
        /// </summary>
        private void txtScanLine_EnabledChanged(object sender, EventArgs e)
		{
			if (!ISL.txtScanLine.Enabled)
			{
				// Pushes the header's VAT and wholesale flags and the user's default warehouse
				// into the scan control before its scanned line is read.
				ISL.CustVatable = IVH.NoVat;
				ISL.IsWholesale = IVH.IsWholesale;
				ISL.ThisWarehouse = UserDefaultWH;
				// The instance created here is replaced at once, so AddNewLine receives the very
				// object ISL exposes as ISCLine.
				ISCLine = new InventoryDLLINQ.ItemScannedLine();
				ISCLine = ISL.ISCLine;
				AddNewLine(ISCLine);
				// Re-enabling raises EnabledChanged again, but the guard above skips it because
				// Enabled is now true, so the handler does not recurse.
				ISL.txtScanLine.Enabled = true;
				ISL.txtScanLine.Focus();
			}
		}

		/// <summary>
		/// Sets the scanned line's warehouse and applies the gift-card payment rule. It then adds,
		/// merges or rejects the line depending on its NotTally, alias and serial flags. Any row it
		/// writes ends up as bsInvoiceLine.Current and in INVLine.
		/// </summary>
		private void AddNewLine(InventoryDLLINQ.ItemScannedLine Line)
		{
			bool isSerialItem = Line.IsSerialItem;
			double num;
			// Blocks the sale when consignment plus on-hand stock is zero or less, unless negative
			// stock is allowed or the item is non-stock. For example, OnHand 0 and ConsOH 0 gives
			// a sum of 0, so the message shows and nothing is added. A sum of exactly zero is
			// blocked as well.
			if (Line.ConsOHQty + Line.OnHandQty <= 0.0 && !AllowNegativeStock && !InventoryDL.GetInventoryNonStock(Line.ItemCode, null))
			{
				string oHQty = "You only have ";
				num = Line.ConsOHQty + Line.OnHandQty;
				XtraMessageBox.Show(string.Concat(oHQty, num.ToString(), " On Hand! You are not allowed to sell intems into a negative!"), "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Applies only when the item's warehouse differs from the user's default (trimmed,
			// upper-cased, ordinal) and the item exists in the default warehouse.
			if (string.Compare(UserDefaultWH.Trim().ToUpper(), Line.ItemWarehouse.Trim().ToUpper(), StringComparison.Ordinal) != 0 && InventoryDLLINQ.IsItemInWarehouse(Line.ItemCode, UserDefaultWH.Trim().ToUpper()))
			{
				double inventoryWHOHQty = InventoryDL.GetInventoryWHOHQty(Line.ItemCode, UserDefaultWH.Trim().ToUpper(), null);
				double inventoryWHOHQtyCons = InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, UserDefaultWH.Trim().ToUpper(), null);
				// If the default warehouse has any stock or consignment stock, the line moves
				// there. If it has none, the line moves only when the item's own warehouse is also
				// empty. For example, default 0/0 and item warehouse 5 on hand keeps the item
				// warehouse.
				if (inventoryWHOHQty <= 0.0 && inventoryWHOHQtyCons <= 0.0)
				{
					double num1 = InventoryDL.GetInventoryWHOHQty(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper(), null);
					double inventoryWHOHQtyCons1 = InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper(), null);
					if (num1 <= 0.0 && inventoryWHOHQtyCons1 <= 0.0)
					{
						Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
					}
				}
				else
				{
					Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
				}
			}
			// The comparison is ordinal and so case-sensitive. A gift card sets both the header
			// payment type and the form's PT to cash.
			if (string.Compare("GIFT CARD", InventoryDLLINQ.GetItemCodeType(Line.ItemCode), StringComparison.Ordinal) == 0)
			{
				IVH.PaymentType = "Cash";
				PT = frmInvoiceN.PaymentType.Cash;
			}
			// Lines that are NotTally and not aliases always get a fresh row. They never merge
			// into an existing row with the same part number.
			if (Line.NotTally && !Line.IsAlias)
			{
				if (isSerialItem)
				{
					// Case-insensitive duplicate test on serial numbers: a new row is added only
					// when no existing row carries the same serial. Other rows always have a
					// Serialnumber set here (empty string for non-serial items), so ToUpper has a
					// value to work on.
					if ((
                        from f in bsInvoiceLine.List.OfType<InvoiceLine>()
                        where f.Serialnumber.ToUpper() == Line.Serialnumber.ToUpper()
                        select f).ToList<InvoiceLine>().Find((InvoiceLine f) => f.Serialnumber.ToUpper() == Line.Serialnumber.ToUpper()) == null || bsInvoiceLine.IndexOf((
                        from f in bsInvoiceLine.List.OfType<InvoiceLine>()
                        where f.Serialnumber.ToUpper() == Line.Serialnumber.ToUpper()
                        select f).ToList<InvoiceLine>().Find((InvoiceLine f) => f.Serialnumber.ToUpper() == Line.Serialnumber.ToUpper())) <= -1)
					{
						INVLine = new InvoiceLine();
						// AddNew makes the new row Current, so it must run before the fields are
						// filled through INVLine.
						bsInvoiceLine.AddNew();
						INVLine = (InvoiceLine)bsInvoiceLine.Current;
						INVLine.InvoiceNumber = InvoiceNumber;
						INVLine.PartNumber = Line.ItemCode;
						// Descriptions longer than 49 characters are cut to their first 48. A
						// 60-character description becomes 48 characters; one of exactly 49 is
						// kept whole.
						INVLine.Description = (Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description);
						INVLine.Quantity = new double?((double)1);
						INVLine.TAX = Line.TaxPercentage;
						INVLine.UnitPrice = new double?(Math.Round(Line.UnitPrice, 2));
						INVLine.Total = new double?(Math.Round(Line.UnitPrice, 2));
						INVLine.Discount = new double?(0);
						INVLine.Discounted_Total = new double?(Math.Round(Line.UnitPrice, 2));
						// The cost is SDCost unless it is zero, in which case LRCost is used.
						INVLine.CostPrice = new double?((Line.SDCost == 0 ? Line.LRCost : Line.SDCost));
						INVLine.LastReceivedCost = new double?(Line.LRCost);
						INVLine.Warehouse = Line.ItemWarehouse;
						INVLine.CreditQty = 0;
						INVLine.Serialnumber = (Line.IsSerialItem ? Line.Serialnumber : string.Empty);
						InvoiceLine invoiceLine5 = INVLine;
						double unitPrice8 = Line.UnitPrice;
						// Values in the other currency are the scanned price divided by the header
						// exchange rate, rounded to 2 places. For example, 100 at rate 2 gives
						// 50.00. ExchangeRate must hold a value, or .Value throws.
						invoiceLine5.IntUnitPrice = new double?(Math.Round(unitPrice8 / IVH.ExchangeRate.Value, 2));
						invoiceLine5 = INVLine;
						unitPrice8 = Line.UnitPrice;
						invoiceLine5.IntTotal = new double?(Math.Round(unitPrice8 / IVH.ExchangeRate.Value, 2));
						invoiceLine5 = INVLine;
						unitPrice8 = Line.UnitPrice;
						invoiceLine5.IntDiscountedTotal = new double?(Math.Round(unitPrice8 / IVH.ExchangeRate.Value, 2));
						INVLine.IsConsignment = false;
						INVLine.InvQty = new double?(0);
						INVLine.ConsQty = new double?(0);
						INVLine.Units = Line.Units;
						InvoiceLine priceByUnit3 = INVLine;
						double? value6 = INVLine.UnitPrice;
						// Price per unit is the rounded unit price divided by Units. For example,
						// 12.00 over 6 units gives 2.00.
						priceByUnit3.PriceByUnit = Math.Round(value6.Value / INVLine.Units, 2);
						INVLine.UnitQty = Line.Units;
						INVLine.IsAlias = Line.IsAlias;
						INVLine.Colour = "NA";
						INVLine.Size = "NA";
						INVLine.AliasItemcode = "NA";
						INVLine.IsPromotion = Line.IsPromotion;
						INVLine.PromPerc = Line.PromPerc;
						INVLine.IsLoyaltyDiscount = false;
						INVLine.LoyaltyDiscountAmount = 0;
						INVLine.AccrualPomotionId = "NA";
						// Each serial row gets a matching InvoiceSerial record, created through
						// the same AddNew-then-Current pattern.
						bsInvoiceSerials.AddNew();
						InvoiceSerial invoiceSerial1 = (InvoiceSerial)bsInvoiceSerials.Current;
						// For items in the firearms inventory group, stores the registration id.
						// It then appends the item code, serial and looked-up register number as a
						// new line of the header notes.
						if (string.Compare(FirearmsDL.GetFirearmsInventoryGroup(), InventoryDL.GetInventoryItemGroup(Line.ItemCode), StringComparison.Ordinal) == 0)
						{
							invoiceSerial1.FARegID = Convert.ToInt32(Line.FARegID);
							string str4 = FirearmsDL.GetFARegNum(Line.Serialnumber.Trim(), Convert.ToInt32(invoiceSerial1.FARegID));
							InvoiceHeader invoiceHeader1 = IVH;
							invoiceHeader1.Notes = string.Concat(new string[] { invoiceHeader1.Notes, "\r\nItemcode: ", Line.ItemCode, " Serialnumber: ", Line.Serialnumber.Trim(), " Register number: ", str4 });
						}
                        else
						{
							invoiceSerial1.FARegID = 0;
						}
						invoiceSerial1.InvoiceNumber = InvoiceNumber;
						invoiceSerial1.PartNumber = Line.ItemCode;
						invoiceSerial1.SerialNumber = Line.Serialnumber;
						invoiceSerial1.Warehouse = Line.ItemWarehouse;
					}
					else
					{
						// A duplicate serial adds nothing; the user only sees this message.
						XtraMessageBox.Show("This serial item is already in the invoice line!", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				else
				{
					// A non-serial NotTally line is always a fresh quantity-1 row, even when the
					// same part is already on the invoice.
					INVLine = new InvoiceLine();
					bsInvoiceLine.AddNew();
					INVLine = (InvoiceLine)bsInvoiceLine.Current;
					INVLine.InvoiceNumber = InvoiceNumber;
					INVLine.PartNumber = Line.ItemCode;
					INVLine.Description = (Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description);
					INVLine.Quantity = new double?((double)1);
					INVLine.TAX = Line.TaxPercentage;
					INVLine.UnitPrice = new double?(Math.Round(Line.UnitPrice, 2));
					INVLine.Total = new double?(Math.Round(Line.UnitPrice, 2));
					INVLine.Discount = new double?(0);
					INVLine.Discounted_Total = new double?(Math.Round(Line.UnitPrice, 2));
					INVLine.CostPrice = new double?((Line.SDCost == 0 ? Line.LRCost : Line.SDCost));
					INVLine.LastReceivedCost = new double?(Line.LRCost);
					INVLine.Warehouse = Line.ItemWarehouse;
					INVLine.CreditQty = 0;
					INVLine.Serialnumber = (Line.IsSerialItem ? Line.Serialnumber : string.Empty);
					InvoiceLine unitPrice9 = INVLine;
					double unitPrice10 = Line.UnitPrice;
					unitPrice9.IntUnitPrice = new double?(Math.Round(unitPrice10 / IVH.ExchangeRate.Value, 2));
					unitPrice9 = INVLine;
					unitPrice10 = Line.UnitPrice;
					unitPrice9.IntTotal = new double?(Math.Round(unitPrice10 / IVH.ExchangeRate.Value, 2));
					unitPrice9 = INVLine;
					unitPrice10 = Line.UnitPrice;
					unitPrice9.IntDiscountedTotal = new double?(Math.Round(unitPrice10 / IVH.ExchangeRate.Value, 2));
					INVLine.IsConsignment = false;
					INVLine.InvQty = new double?(0);
					INVLine.ConsQty = new double?(0);
					INVLine.Units = Line.Units;
					InvoiceLine intUnitPrice1 = INVLine;
					double? value7 = INVLine.UnitPrice;
					intUnitPrice1.PriceByUnit = Math.Round(value7.Value / INVLine.Units, 2);
					INVLine.UnitQty = Line.Units;
					INVLine.IsAlias = Line.IsAlias;
					INVLine.Colour = "NA";
					INVLine.Size = "NA";
					INVLine.AliasItemcode = "NA";
					INVLine.IsPromotion = Line.IsPromotion;
					INVLine.PromPerc = Line.PromPerc;
					INVLine.IsLoyaltyDiscount = false;
					INVLine.LoyaltyDiscountAmount = 0;
					INVLine.AccrualPomotionId = "NA";
				}
			}
			else if (!Line.IsAlias || Line.IsAliasOnly)
			{
				// Alias-only scans match an existing row by alias code; everything else matches by
				// part number. Find yields null when nothing matches, and the branches below rely
				// on IndexOf then returning -1.
				object existingLine = new object();
				if (Line.IsAliasOnly)
				{
					existingLine = (
                        from f in bsInvoiceLine.List.OfType<InvoiceLine>()
                        where f.AliasItemcode == Line.AliasItemCode
                        select f).ToList<InvoiceLine>().Find((InvoiceLine f) => f.AliasItemcode == Line.AliasItemCode);
				}
				else
				{
					existingLine = (
                        from f in bsInvoiceLine.List.OfType<InvoiceLine>()
                        where f.PartNumber == Line.ItemCode
                        select f).ToList<InvoiceLine>().Find((InvoiceLine f) => f.PartNumber == Line.ItemCode);
				}
				int num2 = bsInvoiceLine.IndexOf(existingLine);
				// Merging applies only to non-serial items; serial items always need their own
				// row.
				if (num2 > -1 && !isSerialItem)
				{
					double num3 = 0;
					// Moving Position makes the matched row Current, so INVLine refers to the
					// existing row rather than a new one.
					bsInvoiceLine.Position = num2;
					INVLine = new InvoiceLine();
					INVLine = (InvoiceLine)bsInvoiceLine.Current;
					double? quantity1 = INVLine.Quantity;
					num = (double)1;
					// Adds one to the quantity. For example, 2 becomes 3, and with a scanned
					// UnitPrice of 10 the Total below becomes 30.00. The total uses the scanned
					// line's price, not the row's stored UnitPrice.
					INVLine.Quantity = (quantity1.HasValue ? new double?(quantity1.GetValueOrDefault() + num) : new double?());
					double unitPrice = Line.UnitPrice;
					double? value = INVLine.Quantity;
					INVLine.Total = new double?(Math.Round(Convert.ToDouble(value.HasValue ? new double?(unitPrice * value.GetValueOrDefault()) : new double?()), 2));
					INVLine.Units = Line.Units;
					InvoiceLine priceByUnit = INVLine;
					double? value1 = INVLine.UnitPrice;
					priceByUnit.PriceByUnit = Math.Round(value1.Value / INVLine.Units, 2);
					InvoiceLine unitQty = INVLine;
					value1 = INVLine.Quantity;
					// UnitQty is quantity times units per item. For example, 3 × 6 gives 18.
					unitQty.UnitQty = value1.Value * Line.Units;
					// Wholesale invoices, or retail prices that exclude tax, take the row's
					// existing discount percent straight off the total. For example, Total 30 with
					// Discount 10 gives 27.
					if (IVH.IsWholesale || !TaxInclusiveRetail)
					{
						num3 = INVLine.Total.Value;
						value1 = INVLine.Discount;
						INVLine.Discounted_Total = new double?(num3 - num3 * value1.Value / 100);
					}
					else
					{
						// Tax-inclusive retail strips tax first, discounts the net, then adds tax
						// back. For example, Total 115 at TAX 15 gives 100, then 90 after a 10%
						// discount, then 103.5. Discounted_Total is not rounded here.
						num3 = (INVLine.TAX > 0 ? INVLine.Total.Value / (INVLine.TAX / 100 + 1) : INVLine.Total.Value);
						InvoiceLine discountedTotal = INVLine;
						if (INVLine.TAX > 0)
						{
							value1 = INVLine.Discount;
							discountedTotal.Discounted_Total = new double?((num3 - num3 * value1.Value / 100) * (INVLine.TAX / 100 + 1));
						}
						else
						{
							value1 = INVLine.Discount;
							discountedTotal.Discounted_Total = new double?(num3 - num3 * value1.Value / 100);
						}
					}
					// Only the totals are converted again; IntUnitPrice keeps the value set when
					// the row was created.
					INVLine.IntTotal = new double?(Math.Round(INVLine.Total.Value / IVH.ExchangeRate.Value, 2));
					INVLine.IntDiscountedTotal = new double?(Math.Round(INVLine.Discounted_Total.Value / IVH.ExchangeRate.Value, 2));
				}
				else if (num2 == -1 && !isSerialItem)
				{
					// No existing row matched, so a new row starts at quantity 1.
					INVLine = new InvoiceLine();
					bsInvoiceLine.AddNew();
					INVLine = (InvoiceLine)bsInvoiceLine.Current;
					INVLine.Serialnumber = (Line.IsSerialItem ? Line.Serialnumber : string.Empty);
					// With firearm control and the ammunition check both on, ammunition items go
					// through CheckAmmo. If its out flag is false, CancelEdit discards the row
					// just added by AddNew and nothing is added. Otherwise the returned number is
					// stored in the row's Serialnumber field.
					if (melvinix.PubClass.FirearmControlM && MelvinixFAC.Classes.clsFAAmmoMatch.IsAmmoCheckEnabled() && InventoryDL.GetInventoryItemGroup(Line.ItemCode) == "AMMUNITION")
					{
						bool flag = false;
						int num7 = CheckAmmo(Line.ItemCode, Line.Description, out flag);
						if (!flag)
						{
							bsInvoiceLine.CancelEdit();
							return;
						}
						else
						{
							INVLine.Serialnumber = num7.ToString();
						}
					}
					INVLine.InvoiceNumber = InvoiceNumber;
					INVLine.PartNumber = Line.ItemCode;
					INVLine.Description = (Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description);
					INVLine.Quantity = new double?((double)1);
					INVLine.TAX = Line.TaxPercentage;
					INVLine.UnitPrice = new double?(Math.Round(Line.UnitPrice, 2));
					INVLine.Total = new double?(Math.Round(Line.UnitPrice, 2));
					INVLine.Discount = new double?(0);
					INVLine.Discounted_Total = new double?(Math.Round(Line.UnitPrice, 2));
					INVLine.CostPrice = new double?((Line.SDCost == 0 ? Line.LRCost : Line.SDCost));
					INVLine.LastReceivedCost = new double?(Line.LRCost);
					INVLine.Warehouse = Line.ItemWarehouse;
					INVLine.CreditQty = 0;
					InvoiceLine invoiceLine = INVLine;
					double unitPrice1 = Line.UnitPrice;
					invoiceLine.IntUnitPrice = new double?(Math.Round(unitPrice1 / IVH.ExchangeRate.Value, 2));
					invoiceLine = INVLine;
					unitPrice1 = Line.UnitPrice;
					invoiceLine.IntTotal = new double?(Math.Round(unitPrice1 / IVH.ExchangeRate.Value, 2));
					invoiceLine = INVLine;
					unitPrice1 = Line.UnitPrice;
					invoiceLine.IntDiscountedTotal = new double?(Math.Round(unitPrice1 / IVH.ExchangeRate.Value, 2));
					INVLine.IsConsignment = false;
					INVLine.InvQty = new double?(0);
					INVLine.ConsQty = new double?(0);
					INVLine.Units = Line.Units;
					InvoiceLine priceByUnit1 = INVLine;
					double? unitPrice2 = INVLine.UnitPrice;
					priceByUnit1.PriceByUnit = Math.Round(unitPrice2.Value / INVLine.Units, 2);
					INVLine.UnitQty = Line.Units;
					INVLine.IsAlias = Line.IsAlias;
					INVLine.IsPromotion = Line.IsPromotion;
					INVLine.PromPerc = Line.PromPerc;
					INVLine.IsLoyaltyDiscount = false;
					INVLine.LoyaltyDiscountAmount = 0;
					INVLine.AccrualPomotionId = "NA";
					// Alias-only rows take colour and size from the alias record and keep the
					// alias code. A later scan of the same alias then finds this row through the
					// alias lookup above and increments it.
					if (!Line.IsAliasOnly)
					{
						INVLine.Colour = "NA";
						INVLine.Size = "NA";
						INVLine.AliasItemcode = "NA";
					}
                    else
					{
						Inventories.InventoryAliasList
							alias = new Inventories.InventoryAliasList();
						alias = Inventories.GetAlias(Line.AliasItemCode);
						INVLine.Colour = alias.Colour;
						INVLine.Size = alias.Size;
						INVLine.AliasItemcode = Line.AliasItemCode;
					}
				}
				else if (isSerialItem)
				{
					// Serial items never merge. Each serial becomes its own row, and repeats are
					// rejected by the same case-insensitive check as the NotTally branch.
					if ((
                        from f in bsInvoiceLine.List.OfType<InvoiceLine>()
                        where f.Serialnumber.ToUpper() == Line.Serialnumber.ToUpper()
                        select f).ToList<InvoiceLine>().Find((InvoiceLine f) => f.Serialnumber.ToUpper() == Line.Serialnumber.ToUpper()) == null || bsInvoiceLine.IndexOf((
                        from f in bsInvoiceLine.List.OfType<InvoiceLine>()
                        where f.Serialnumber.ToUpper() == Line.Serialnumber.ToUpper()
                        select f).ToList<InvoiceLine>().Find((InvoiceLine f) => f.Serialnumber.ToUpper() == Line.Serialnumber.ToUpper())) <= -1)
					{
						INVLine = new InvoiceLine();
						bsInvoiceLine.AddNew();
						INVLine = (InvoiceLine)bsInvoiceLine.Current;
						INVLine.InvoiceNumber = InvoiceNumber;
						INVLine.PartNumber = Line.ItemCode;
						INVLine.Description = (Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description);
						INVLine.Quantity = new double?((double)1);
						INVLine.TAX = Line.TaxPercentage;
						INVLine.UnitPrice = new double?(Math.Round(Line.UnitPrice, 2));
						INVLine.Total = new double?(Math.Round(Line.UnitPrice, 2));
						INVLine.Discount = new double?(0);
						INVLine.Discounted_Total = new double?(Math.Round(Line.UnitPrice, 2));
						INVLine.CostPrice = new double?((Line.SDCost == 0 ? Line.LRCost : Line.SDCost));
						INVLine.LastReceivedCost = new double?(Line.LRCost);
						INVLine.Warehouse = Line.ItemWarehouse;
						INVLine.CreditQty = 0;
						INVLine.Serialnumber = (Line.IsSerialItem ? Line.Serialnumber : string.Empty);
						InvoiceLine invoiceLine1 = INVLine;
						double unitPrice3 = Line.UnitPrice;
						invoiceLine1.IntUnitPrice = new double?(Math.Round(unitPrice3 / IVH.ExchangeRate.Value, 2));
						invoiceLine1 = INVLine;
						unitPrice3 = Line.UnitPrice;
						invoiceLine1.IntTotal = new double?(Math.Round(unitPrice3 / IVH.ExchangeRate.Value, 2));
						invoiceLine1 = INVLine;
						unitPrice3 = Line.UnitPrice;
						invoiceLine1.IntDiscountedTotal = new double?(Math.Round(unitPrice3 / IVH.ExchangeRate.Value, 2));
						INVLine.IsConsignment = false;
						INVLine.InvQty = new double?(0);
						INVLine.ConsQty = new double?(0);
						INVLine.Units = Line.Units;
						InvoiceLine invoiceLine2 = INVLine;
						double? value4 = INVLine.UnitPrice;
						invoiceLine2.PriceByUnit = Math.Round(value4.Value / INVLine.Units, 2);
						INVLine.UnitQty = Line.Units;
						INVLine.IsAlias = Line.IsAlias;
						INVLine.Colour = "NA";
						INVLine.Size = "NA";
						INVLine.AliasItemcode = "NA";
						INVLine.IsPromotion = Line.IsPromotion;
						INVLine.PromPerc = Line.PromPerc;
						INVLine.IsLoyaltyDiscount = false;
						INVLine.LoyaltyDiscountAmount = 0;
						INVLine.AccrualPomotionId = "NA";
						// Creates the serial record for the row, with the same firearm
						// registration handling as the NotTally serial branch.
						bsInvoiceSerials.AddNew();
						InvoiceSerial current = (InvoiceSerial)bsInvoiceSerials.Current;
						if (string.Compare(FirearmsDL.GetFirearmsInventoryGroup(), InventoryDL.GetInventoryItemGroup(Line.ItemCode), StringComparison.Ordinal) == 0)
						{
							current.FARegID = Convert.ToInt32(Line.FARegID);
							string str1 = FirearmsDL.GetFARegNum(Line.Serialnumber.Trim(), Convert.ToInt32(current.FARegID));
							InvoiceHeader notes = IVH;
							notes.Notes = string.Concat(new string[] { notes.Notes, "\r\nItemcode: ", Line.ItemCode, " Serialnumber: ", Line.Serialnumber.Trim(), " Register number: ", str1 });
						}
						else
						{
							current.FARegID = 0;
						}
						current.InvoiceNumber = InvoiceNumber;
						current.PartNumber = Line.ItemCode;
						current.SerialNumber = Line.Serialnumber;
						current.Warehouse = Line.ItemWarehouse;
					}
					else
					{
						XtraMessageBox.Show("This serial item is already in the invoice line!", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				else
				{
					// Fills a new row like the ammunition branch above, but without the ammunition
					// check. It also adds a serial record when the scanned line reports a serial
					// item.
					INVLine = new InvoiceLine();
					bsInvoiceLine.AddNew();
					INVLine = (InvoiceLine)bsInvoiceLine.Current;
					INVLine.InvoiceNumber = InvoiceNumber;
					INVLine.PartNumber = Line.ItemCode;
					INVLine.Description = (Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description);
					INVLine.Quantity = new double?((double)1);
					INVLine.TAX = Line.TaxPercentage;
					INVLine.UnitPrice = new double?(Math.Round(Line.UnitPrice, 2));
					INVLine.Total = new double?(Math.Round(Line.UnitPrice, 2));
					INVLine.Discount = new double?(0);
					INVLine.Discounted_Total = new double?(Math.Round(Line.UnitPrice, 2));
					INVLine.CostPrice = new double?((Line.SDCost == 0 ? Line.LRCost : Line.SDCost));
					INVLine.LastReceivedCost = new double?(Line.LRCost);
					INVLine.Warehouse = Line.ItemWarehouse;
					INVLine.CreditQty = 0;
					INVLine.Serialnumber = (Line.IsSerialItem ? Line.Serialnumber : string.Empty);
					InvoiceLine invoiceLine3 = INVLine;
					double unitPrice4 = Line.UnitPrice;
					invoiceLine3.IntUnitPrice = new double?(Math.Round(unitPrice4 / IVH.ExchangeRate.Value, 2));
					invoiceLine3 = INVLine;
					unitPrice4 = Line.UnitPrice;
					invoiceLine3.IntTotal = new double?(Math.Round(unitPrice4 / IVH.ExchangeRate.Value, 2));
					invoiceLine3 = INVLine;
					unitPrice4 = Line.UnitPrice;
					invoiceLine3.IntDiscountedTotal = new double?(Math.Round(unitPrice4 / IVH.ExchangeRate.Value, 2));
					INVLine.IsConsignment = false;
					INVLine.InvQty = new double?(0);
					INVLine.ConsQty = new double?(0);
					INVLine.Units = Line.Units;
					InvoiceLine invoiceLine4 = INVLine;
					double? value5 = INVLine.UnitPrice;
					invoiceLine4.PriceByUnit = Math.Round(value5.Value / INVLine.Units, 2);
					INVLine.UnitQty = Line.Units;
					INVLine.IsAlias = Line.IsAlias;
					INVLine.IsPromotion = Line.IsPromotion;
					INVLine.PromPerc = Line.PromPerc;
					INVLine.IsLoyaltyDiscount = false;
					INVLine.LoyaltyDiscountAmount = 0;
					INVLine.AccrualPomotionId = "NA";
					if (!Line.IsAliasOnly)
					{
						INVLine.Colour = "NA";
						INVLine.Size = "NA";
						INVLine.AliasItemcode = "NA";
					}
                    else
					{
						Inventories.InventoryAliasList
						    alias = new Inventories.InventoryAliasList();
						alias = Inventories.GetAlias(Line.AliasItemCode);
						INVLine.Colour = alias.Colour;
						INVLine.Size = alias.Size;
						INVLine.AliasItemcode = Line.AliasItemCode;
					}
					if (Line.IsSerialItem)
					{
						bsInvoiceSerials.AddNew();
						InvoiceSerial str2 = (InvoiceSerial)bsInvoiceSerials.Current;
						if (string.Compare(FirearmsDL.GetFirearmsInventoryGroup(), InventoryDL.GetInventoryItemGroup(Line.ItemCode), StringComparison.Ordinal) == 0)
						{
							str2.FARegID = Convert.ToInt32(Line.FARegID);
							string str3 = FirearmsDL.GetFARegNum(Line.Serialnumber.Trim(), Convert.ToInt32(str2.FARegID));
							InvoiceHeader iVHHHH = IVH;
							iVHHHH.Notes = string.Concat(new string[] { iVHHHH.Notes, "\r\nItemcode: ", Line.ItemCode, " Serialnumber: ", Line.Serialnumber.Trim(), " Register number: ", str3 });
						}
                        else
						{
							str2.FARegID = 0;
						}
						str2.InvoiceNumber = InvoiceNumber;
						str2.PartNumber = Line.ItemCode;
						str2.SerialNumber = Line.Serialnumber;
						str2.Warehouse = Line.ItemWarehouse;
					}
				}
			}
			else
			{
				// Scans that are aliases but not alias-only are handled entirely by AddAliasLines.
				AddAliasLines(Line);
			}
		}
	}
}
