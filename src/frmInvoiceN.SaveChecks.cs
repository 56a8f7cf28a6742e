/*
 * Runs the save-time checks on a sales invoice's lines and writes their audit entries. Negative
 * lines and lowered prices each go through a Yes/No message, a supervisor prompt where one is
 * needed, and a reason prompt. The approved line text is kept in form fields so an unchanged
 * invoice is not asked again, and a note is added to IVH.Notes. Lines under cost or under the
 * stock selling price are found by working prices out excluding VAT, then warned about or logged.
 * The log methods read the fields the approval methods set, so approval must run first for
 * anything to be logged.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Data;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using MelvinixDataLib;
using MelvinixPrinting;


namespace MiraLin
{
	public partial class frmInvoiceN : XtraForm, IInvoiceForm
	{
		/// <summary>
		/// Returns true when there are no negative lines or the same lines were already approved.
		/// Returns false if the user declines at any prompt, and the stored approval is left as it
		/// was.
		/// </summary>
		private bool NegativeLinesApproved()
		{
			List<InvoiceLine> negativeLines = NegativeLines();
			if (negativeLines.Count == 0)
			{
				return true;
			}
			// The joined text is the approval key: if any negative line's text changes, it no
			// longer matches the stored text and the supervisor is asked again.
			string negativeLineText = string.Join("\r\n", negativeLines.Select(NegativeLineText));
			if (NegativeApprovedLines == negativeLineText)
			{
				return true;
			}
			List<KeyValuePair<InvoiceLine, string>> sizes = SizeReturnLines();
			// Size lines only add an extra block to the message; when there are none the block is
			// left out.
			string sizeNote = ((sizes.Count == 0) ? "" : ("Sizes taken back:\r\n" + string.Join("\r\n", sizes.Select(x => x.Value)) + "\r\nA size taken back here does not come from the customer's invoice; Credit Exchange does.\r\n\r\n"));
			if (XtraMessageBox.Show("This invoice takes goods or money back:\r\n\r\n" + negativeLineText + "\r\n\r\n" + sizeNote + "Returns normally go on a credit note or a credit exchange. To save it as it is, a supervisor must approve it and give a reason. Continue?", "Negative Lines", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
			{
				return false;
			}
			string supervisor = AskSupervisor("Negative Lines", "The negative lines were not approved. Correct the invoice, or ask a supervisor to approve it.");
			if (supervisor == null)
			{
				return false;
			}
			string reason = AskReason("Negative Lines", NegativeReasons, "A reason is needed to save negative lines. The invoice was not saved.");
			if (reason == null)
			{
				return false;
			}
			// The approval is stored only after both supervisor and reason are given, so a
			// cancelled prompt never counts as approval.
			NegativeApprovedLines = negativeLineText;
			NegativeSupervisor = (supervisor ?? string.Empty).Trim();
			NegativeReason = reason;
			// Each fresh approval appends a note, so approving again after edits adds another
			// note.
			IVH.Notes = (IVH.Notes ?? string.Empty) + "\r\nNegative lines approved by " + NegativeSupervisor + ": " + reason;
			return true;
		}

		/// <summary>
		/// Callers treat a null result as a refusal and stop the save.
		/// </summary>
		private string AskSupervisor(string Caption, string NotApproved)
		{
			return SupervisorPrompt.Ask(this, Caption, NotApproved);
		}

		private string AskReason(string Caption, string[] Reasons, string NoReason)
		{
			return ReasonPrompt.Ask(this, Caption, Reasons, NoReason);
		}

		/// <summary>
		/// A line counts as lowered when its price, rounded to two places, is under its rounded
		/// entry in PriceBeforeOverride. Lines with no entry are skipped. Example: before 10.004
		/// and now 10.00 both round to 10.00, so the line is not lowered.
		/// </summary>
		private List<Tuple<InvoiceLine, double>> LoweredPriceLines()
		{
			List<Tuple<InvoiceLine, double>> lowered = new List<Tuple<InvoiceLine, double>>();
			foreach (InvoiceLine ILine in bsInvoiceLine.List.OfType<InvoiceLine>())
			{
				if (PriceBeforeOverride.TryGetValue(ILine, out var before) && Math.Round(ILine.UnitPrice ?? 0.0, 2) < Math.Round(before, 2))
				{
					lowered.Add(Tuple.Create(ILine, before));
				}
			}
			return lowered;
		}

		/// <summary>
		/// Example: before 100 and now 85 gives 15. A before price that is not above zero gives 0,
		/// so there is no division by zero.
		/// </summary>
		private static double LoweredPercent(InvoiceLine ILine, double Before)
		{
			if (!(Before > 0.0))
			{
				return 0.0;
			}
			return ((Before - (ILine.UnitPrice ?? 0.0)) / Before) * 100.0;
		}

		private static string LoweredLineText(InvoiceLine ILine, double Before)
		{
			return ((ILine.PartNumber ?? "").Trim()) + " " + ((ILine.Description ?? "").Trim()) + ": " + Before.ToString("N2") + " to " + (ILine.UnitPrice ?? 0.0).ToString("N2") + " (" + LoweredPercent(ILine, Before).ToString("N1") + "% lower)";
		}

		/// <summary>
		/// Every lowered price needs a reason. A supervisor is asked only when some line is cut by
		/// more than OverrideSupervisorPercent.
		/// </summary>
		private bool PriceOverridesApproved()
		{
			List<Tuple<InvoiceLine, double>> lowered = LoweredPriceLines();
			if (lowered.Count == 0)
			{
				return true;
			}
			string linesText = string.Join("\r\n", lowered.Select((Tuple<InvoiceLine, double> l) => LoweredLineText(l.Item1, l.Item2)));
			if (OverrideApprovedLines == linesText)
			{
				return true;
			}
			// The test is strictly greater, so a cut exactly at the limit needs only a reason.
			bool supervisorLevel = lowered.Any((Tuple<InvoiceLine, double> l) => LoweredPercent(l.Item1, l.Item2) > OverrideSupervisorPercent);
			if (XtraMessageBox.Show("These prices were lowered:\r\n\r\n" + linesText + "\r\n\r\n" + (supervisorLevel ? ("A price is more than " + OverrideSupervisorPercent.ToString("0") + "% lower, so a supervisor must approve it and give a reason.") : "Give a reason for the lower price.") + " Continue?", "Price Override", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
			{
				return false;
			}
			// Stays empty when no supervisor is needed, and the note and the audit log read an
			// empty value as no supervisor.
			string supervisor = string.Empty;
			if (supervisorLevel)
			{
				supervisor = AskSupervisor("Price Override", "The lower prices were not approved. Change the prices back, or ask a supervisor to approve them.");
				if (supervisor == null)
				{
					return false;
				}
			}
			string reason = AskReason("Price Override", OverrideReasons, "A reason is needed for a lower price. The invoice was not saved.");
			if (reason == null)
			{
				return false;
			}
			OverrideApprovedLines = linesText;
			OverrideSupervisor = supervisor;
			OverrideReason = reason;
			IVH.Notes = (IVH.Notes ?? string.Empty) + "\r\nPrices lowered (" + reason + ")" + ((supervisor.Length > 0) ? (", approved by " + supervisor) : "");
			return true;
		}

		/// <summary>
		/// Writes one entry per lowered line, worked out again now, with the before and after
		/// prices. Does nothing unless an override was approved.
		/// </summary>
		private void LogPriceOverrides()
		{
			if (OverrideApprovedLines == null)
			{
				return;
			}
			string invoiceNo = ((Control)txtInvoiceNumber).Text.Trim();
			foreach (Tuple<InvoiceLine, double> lowered in LoweredPriceLines())
			{
				InvoiceLine ILine = lowered.Item1;
				// Alias lines are logged under their alias code unless it is blank or "NA";
				// otherwise the part number is used.
				string stockId = ((ILine.IsAlias && !string.IsNullOrWhiteSpace(ILine.AliasItemcode) && ILine.AliasItemcode != "NA") ? ILine.AliasItemcode : ILine.PartNumber);
				Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Sales, AuditTrail.ActionType.PriceOverrideApproved, stockId, AuditTrail.ObjectType.InvoiceLine, invoiceNo, lowered.Item2.ToString("N2"), (ILine.UnitPrice ?? 0.0).ToString("N2"), "Invoice: " + ((ILine.Description ?? "").Trim()) + ", " + LoweredPercent(ILine, lowered.Item2).ToString("N1") + "% lower. Reason: " + OverrideReason + ((OverrideSupervisor.Length > 0) ? (". Approved by " + OverrideSupervisor) : ""));
			}
		}

		/// <summary>
		/// Writes one entry for the whole invoice, with the supervisor as the object id, the sum of
		/// quantity times price as the value, and each line's text in the note. Example: qty -2 at
		/// 50 gives -100.00.
		/// </summary>
		private void LogNegativeApproval()
		{
			List<InvoiceLine> lines = NegativeLines();
			if (lines.Count != 0 && NegativeApprovedLines != null)
			{
				double total = lines.Sum((InvoiceLine l) => (l.Quantity ?? 0.0) * (l.UnitPrice ?? 0.0));
				Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Sales, AuditTrail.ActionType.NegativeLineApproved, NegativeSupervisor, AuditTrail.ObjectType.Invoice, ((Control)txtInvoiceNumber).Text.Trim(), string.Empty, total.ToString("N2"), "Approved by " + NegativeSupervisor + ": " + NegativeReason + "\r\n" + string.Join("\r\n", lines.Select(NegativeLineText)) + string.Concat(SizeReturnLines().Select(x => "\r\n" + x.Value)));
			}
		}

		/// <summary>
		/// Returns true at the first line that InventoryDLLINQ.IsItemInGTBAmmo flags. An invoice
		/// with no lines gives false.
		/// </summary>
		private bool IsAmmoGTB()
		{
			bool State = false;
			foreach (InvoiceLine ilRow in bsInvoiceLine.List.OfType<InvoiceLine>().ToList())
			{
				if (InventoryDLLINQ.IsItemInGTBAmmo(ilRow.PartNumber))
				{
					return State = true;
				}
			}
			return State;
		}

		/// <summary>
		/// True when any line's item group equals the firearms group, using an ordinal,
		/// case-sensitive comparison.
		/// </summary>
		private bool IsFirearmSale()
		{
			bool State = false;
			foreach (InvoiceLine ilRow in bsInvoiceLine.List.OfType<InvoiceLine>().ToList())
			{
				if (string.Compare(FirearmsDL.GetFirearmsInventoryGroup(), InventoryDL.GetInventoryItemGroup(ilRow.PartNumber), StringComparison.Ordinal) == 0)
				{
					return State = true;
				}
			}
			return State;
		}

		/// <summary>
		/// Stops at the first line below the selling price and stores the result in
		/// SellingPriceChanged as a side effect.
		/// </summary>
		private bool HasSellingPriceChanged()
		{
			return SellingPriceChanged = LinesBelowSellingPrice(true).Count > 0;
		}

		/// <summary>
		/// False when there is no header. Otherwise prices are taken to exclude VAT unless the
		/// invoice is no-VAT and not wholesale.
		/// </summary>
		private bool LinePricesExcludeVat => IVH != null && (!IVH.NoVat || IVH.IsWholesale);

		/// <summary>
		/// Alias lines use element 1 of the alias cost-and-selling pair. When line prices exclude
		/// VAT, the item's tax is taken out. Example: 115 at 15% gives 100.00.
		/// </summary>
		private double SellingPriceForLine(InvoiceLine ILine)
		{
			double sp = (ILine.IsAlias ? InventoryDLLINQ.GetAliasCostAndSelling(ILine.AliasItemcode)[1] : InventoryDLLINQ.GetSellingPriceInventory(ILine.PartNumber));
			if (LinePricesExcludeVat)
			{
				double taxPerc = InventoryDLLINQ.GetItemTAXPercentage(ILine.PartNumber, TaxTypeList);
				if (taxPerc > 0.0)
				{
					sp /= taxPerc / 100.0 + 1.0;
				}
			}
			return Math.Round(sp, 2);
		}

		/// <summary>
		/// Compares each line's price, rounded to two places, with the already rounded selling
		/// price. With firstOnly set, it returns after the first hit.
		/// </summary>
		private List<Tuple<InvoiceLine, double>> LinesBelowSellingPrice(bool firstOnly)
		{
			List<Tuple<InvoiceLine, double>> res = new List<Tuple<InvoiceLine, double>>();
			foreach (InvoiceLine ilRow in bsInvoiceLine.List.OfType<InvoiceLine>())
			{
				double sp = SellingPriceForLine(ilRow);
				if (Math.Round(ilRow.UnitPrice ?? 0.0, 2) < sp)
				{
					res.Add(Tuple.Create(ilRow, sp));
					if (firstOnly)
					{
						break;
					}
				}
			}
			return res;
		}

		/// <summary>
		/// Tax is taken out only for retail, no-VAT invoices with tax-inclusive prices; otherwise
		/// the unit price is used as it is. The discount percentage is then applied. Example: 115
		/// at 15% tax with 10% off gives 100, then 90.
		/// </summary>
		private double LineNetExclPerUnit(double UnitPrice, double DiscountPerc, double TaxPerc)
		{
			double excl = ((!IsWholesale && (IVH == null || (!IVH.IsWholesale && IVH.NoVat)) && TaxInclusiveRetail && TaxPerc > 0.0) ? (UnitPrice / (TaxPerc / 100.0 + 1.0)) : UnitPrice);
			return excl - excl * DiscountPerc / 100.0;
		}

		/// <summary>
		/// Both outputs are always filled, even when the result is false. The result is false for
		/// part number UFA001 in any letter case, for quantities of zero or less, and for lines
		/// with no cost. The comparison uses values rounded to two places.
		/// </summary>
		private bool IsBelowCost(InvoiceLine ILine, out double NetExcl, out double Cost)
		{
			NetExcl = LineNetExclPerUnit(ILine.UnitPrice ?? 0.0, ILine.Discount ?? 0.0, ILine.TAX);
			Cost = ILine.CostPrice ?? 0.0;
			if (string.Equals((ILine.PartNumber ?? "").Trim(), "UFA001", StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}
			return (ILine.Quantity ?? 0.0) > 0.0 && Cost > 0.0 && Math.Round(NetExcl, 2) < Math.Round(Cost, 2);
		}

		/// <summary>
		/// Called only after IsBelowCost returned true, so Cost is positive and the percentage
		/// never divides by zero. Example: cost 80 and net 72 gives 10.0%.
		/// </summary>
		private static string BelowCostText(InvoiceLine ILine, double NetExcl, double Cost)
		{
			return ((ILine.PartNumber ?? "").Trim()) + " " + ((ILine.Description ?? "").Trim()) + "\r\n   Cost " + Cost.ToString("N2") + ", selling " + NetExcl.ToString("N2") + " excl VAT after discount (" + ((Cost - NetExcl) / Cost * 100.0).ToString("N1") + "% below cost)";
		}

		/// <summary>
		/// Shows one message for all below-cost lines and skips null entries. It only warns and
		/// never stops the sale.
		/// </summary>
		private void WarnIfBelowCost(IEnumerable<InvoiceLine> Lines)
		{
			List<string> below = new List<string>();
			foreach (InvoiceLine ilRow in Lines)
			{
				if (ilRow != null && IsBelowCost(ilRow, out var netExcl, out var cost))
				{
					below.Add(BelowCostText(ilRow, netExcl, cost));
				}
			}
			if (below.Count != 0)
			{
				XtraMessageBox.Show(((below.Count == 1) ? "This line sells below cost:" : "These lines sell below cost:") + "\r\n\r\n" + string.Join("\r\n\r\n", below) + "\r\n\r\nYou can carry on with the sale. It will be noted in the audit trail when the invoice is closed.", "Below Cost", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Logs every below-cost line, with the cost as the old value and the net price excluding
		/// VAT as the new value.
		/// </summary>
		private void LogBelowCostLines()
		{
			string invoiceNo = ((Control)txtInvoiceNumber).Text.Trim();
			foreach (InvoiceLine ILine in bsInvoiceLine.List.OfType<InvoiceLine>())
			{
				if (IsBelowCost(ILine, out var netExcl, out var cost))
				{
					string stockId = ((ILine.IsAlias && !string.IsNullOrWhiteSpace(ILine.AliasItemcode) && ILine.AliasItemcode != "NA") ? ILine.AliasItemcode : ILine.PartNumber);
					string note = "Invoice: " + ((ILine.Description ?? "").Trim()) + ", qty " + (ILine.Quantity ?? 0.0).ToString("0.##") + ", excl VAT after discount, " + ((cost - netExcl) / cost * 100.0).ToString("N1") + "% below cost";
					Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Sales, AuditTrail.ActionType.SoldBelowCost, stockId, AuditTrail.ObjectType.InvoiceLine, invoiceNo, cost.ToString("N2"), netExcl.ToString("N2"), note);
				}
			}
		}

		/// <summary>
		/// Logs every line under its selling price, not just the first one.
		/// </summary>
		private void LogSellingPriceChanges()
		{
			string invoiceNo = ((Control)txtInvoiceNumber).Text.Trim();
			foreach (Tuple<InvoiceLine, double> changed in LinesBelowSellingPrice(false))
			{
				InvoiceLine ILine = changed.Item1;
				double sellingPrice = changed.Item2;
				double enteredPrice = ILine.UnitPrice ?? 0.0;
				// The alias code is used unless it is blank or "NA".
				string stockId = ((ILine.IsAlias && !string.IsNullOrWhiteSpace(ILine.AliasItemcode) && ILine.AliasItemcode != "NA") ? ILine.AliasItemcode : ILine.PartNumber);
				string note = "Invoice: " + ((ILine.Description ?? "").Trim()) + ", qty " + (ILine.Quantity ?? 0.0).ToString("0.##") + (LinePricesExcludeVat ? ", prices excl VAT" : "");
				// The percentage is added only when there is a positive selling price to divide
				// by.
				if (sellingPrice > 0.0)
				{
					note = note + ", " + ((sellingPrice - enteredPrice) / sellingPrice * 100.0).ToString("N1") + "% below the selling price";
				}
				Loging.Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.Sales, AuditTrail.ActionType.SoldBelowSellingPrice, stockId, AuditTrail.ObjectType.InvoiceLine, invoiceNo, sellingPrice.ToString("N2"), enteredPrice.ToString("N2"), note);
			}
		}
	}
}
