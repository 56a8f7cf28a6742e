/*
 * Checks a GRV before it is saved and reads per-line item and back order data ahead of the save.
 * IbtScanChecked compares, part by part, what the branch sent on an IBT with what was received and
 * scanned. OverReceiveApproved compares received quantities with what is still outstanding on the
 * purchase order and looks for other GRVs holding the same IBT. ZeroCostApproved finds stock lines
 * priced at 0. Each check returns false to stop the save; on approval it appends a short line to
 * GVH.Notes and returns a longer note with every detail line through Note.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
	public partial class frmGRVN : DevExpress.XtraEditors.XtraForm, IGRVForm
	{
		// Receiving an IBT: compares each part's scanned quantity with what the source branch sent and with the quantity received.
		// Returns false if the user chose not to continue. Otherwise the result is added to GVH.Notes and returned in Note.
		// Short lines, extra lines and quantity typed in without a scan are shown for the user to confirm.
		// Quantity typed in without a scan also needs a supervisor and a reason.

		private bool IbtScanChecked(out string Note)
		{
			// Note stays null on every early or false return; it is set only on the final success
			// path.
			Note = null;
			string Ibt = ReceivingIbt();
			if (Ibt == null)
			{
				return true;
			}

			// Lines are grouped by ScanKey so each group can be matched to its entry in
			// ScannedQty, giving one row per key.
			var All = GRVLines
				.GroupBy(ScanKey)
				.Select(g =>
				{
					// The line that came from the IBT is preferred for the name and alias details;
					// a group of lines added by hand falls back to its first line.
					GRVLine L = g.FirstOrDefault(x => x.IsFromPO) ?? g.First();
					// A key that was never scanned leaves Scanned at 0, so all its received
					// quantity counts as typed in.
					ScannedQty.TryGetValue(g.Key, out double Scanned);
					// For an alias item the colour and size are added to the description.
					string Extra = L.IsAlias ? string.Join(" ", new[] { L.Colour, L.Size }
						.Where(s => !string.IsNullOrWhiteSpace(s) && s.Trim() != "NA").Select(s => s.Trim())) : "";
					// Part holds the forward code even on alias lines, so different sizes of one
					// part share it for the wrong-size match.
					string FwdCode = (L.PartNumber ?? "").Trim();
					return new
					{
						Part = FwdCode,
						Name = ((L.IsAlias ? L.AliasItemcode : L.PartNumber) ?? "").Trim() + " " + (L.Description ?? "").Trim()
							+ (Extra.Length > 0 ? " (" + Extra + ")" : ""),
						Sent = g.Where(x => x.IsFromPO).Sum(x => x.BackOrder ?? 0.0),
						Received = g.Sum(x => x.Qty ?? 0.0),
						Scanned,
						IsAlias = L.IsAlias
					};
				})
				.ToList();

			// The 0.0001 margin absorbs double rounding. Example: sent 10 and received 9 is short;
			// received 12 is over, and if only 10 were scanned it is also unscanned.
			var Short = All.Where(x => x.Received < x.Sent - 0.0001).ToList();
			var Over = All.Where(x => x.Received > x.Sent + 0.0001).ToList();
			var Unscanned = All.Where(x => x.Received > x.Scanned + 0.0001).ToList();

			// A part short on one alias line and over on another was probably sent in the wrong size.
			var WrongSizeParts = new HashSet<string>(Short.Where(s => s.IsAlias).Select(s => s.Part)
				.Intersect(Over.Where(x => x.IsAlias).Select(x => x.Part)), StringComparer.OrdinalIgnoreCase);

			// Only lines from the IBT add to Sent, so a part added by hand has Sent 0 and is
			// listed as not on the IBT.
			double RecTotal = All.Sum(x => x.Received);
			// Each part's scan is capped at its received quantity, so extra scans are not counted.
			// Example: received 5 and scanned 7 adds 5; received 5 and scanned 3 adds 3 and leaves
			// 2 in UnscannedRecQty.
			double ScannedTotal = All.Sum(x => Math.Min(x.Scanned, x.Received));
			double UnscannedRecQty = Unscanned.Sum(x => x.Received - x.Scanned);

			var Issues = new List<string>();
			Issues.AddRange(Short.Select(x => "Short: " + x.Name + ": sent " + x.Sent.ToString("0.##") + ", received " + x.Received.ToString("0.##") + (WrongSizeParts.Contains(x.Part) ? " - wrong size?" : "")));
			// A part with anything sent is called extra; one with nothing sent is called not on
			// the IBT.
			Issues.AddRange(Over.Select(x => (x.Sent > 0 ? "Extra: " : "Not on the IBT: ") + x.Name + ": sent " + x.Sent.ToString("0.##") + ", received " + x.Received.ToString("0.##") + (WrongSizeParts.Contains(x.Part) ? " - wrong size?" : "")));
			Issues.AddRange(Unscanned.Select(x => "Typed in, not scanned: " + x.Name + ": received " + x.Received.ToString("0.##") + ", scanned " + x.Scanned.ToString("0.##")));

			// NotePart is the short summary kept on GVH.Notes; the full issue list goes only to
			// Note.
			string NotePart = Ibt + " received by " + melvinix.PubClass.PUserName + " on " + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + ": " + ScannedTotal.ToString("0.##") + " of " + RecTotal.ToString("0.##") + " scanned";
			if (Issues.Count > 0)
			{
				// The dialog lists at most 25 issues plus a count of the rest, and its advice
				// depends on whether any quantity was typed in without a scan.
				if (XtraMessageBox.Show("Receiving " + Ibt + " does not match what the branch sent, or was not all scanned:\r\n\r\n" + string.Join("\r\n", Issues.Take(25)) + (Issues.Count > 25 ? "\r\n... and " + (Issues.Count - 25) + " more" : "") + "\r\n\r\n" + (UnscannedRecQty > 0 ? "Every item received on an IBT should be scanned. A supervisor must approve " + UnscannedRecQty.ToString("0.##") + " typed in without a scan, and give a reason. " : "Check the items before booking them in. ") + "Continue?", "Receive IBT",
								 MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
				{
					return false;
				}

				// Every item an IBT received should be scanned, so typed quantity that was never scanned needs a supervisor and a reason.
				if (UnscannedRecQty > 0)
				{
					// A null supervisor or reason stops the save before GVH.Notes has been
					// changed.
					string Supervisor = SupervisorPrompt.Ask(this, "Receive IBT", "Receiving without scanning was not approved and the GRV was not saved. Scan the items, or ask a supervisor to approve it.");
					if (Supervisor == null)
					{
						return false;
					}
					string Reason = ReasonPrompt.Ask(this, "Receive IBT", UnscannedReasons, "A reason is needed. The GRV was not saved.");
					if (Reason == null)
					{
						return false;
					}
					NotePart = NotePart + "; " + UnscannedRecQty.ToString("0.##") + " typed in, approved by " + Supervisor + ": " + Reason;
				}
				// Only counts are added here; the short and extra lines themselves go to Note.
				if (Short.Count > 0)
				{
					NotePart = NotePart + "; " + Short.Count + " item(s) short";
				}
				if (Over.Count > 0)
				{
					NotePart = NotePart + "; " + Over.Count + " item(s) extra or not on the IBT";
				}
			}
			else
			{
				// With no issues the user is not asked anything.
				NotePart += ", matches what was sent";
			}

			// GVH.Notes gets the summary on a new line, trimmed so a first note does not start
			// with a line break.
			Note = NotePart + (Issues.Count > 0 ? "\r\n" + string.Join("\r\n", Issues) : "");
			GVH.Notes = ((GVH.Notes ?? string.Empty) + "\r\n" + NotePart).Trim();
			return true;
		}

		// Prepare the GRV lines with a quantity for saving: whether the item is non-stock, firearm control ammo details,
		// and the warehouse or group the item is in.

		private Dictionary<GRVLine, GRVLinePrep> PrepareGRVLines(List<GRVLine> Lines)
		{
			var Result = new Dictionary<GRVLine, GRVLinePrep>();
			// One data context serves the whole loop and is used only for the ammo lookup. Only
			// lines with a positive quantity get an entry, so a lookup for any other line finds
			// nothing.
			using (MelvinixDataContext FCL = new MelvinixDataContext())
			foreach (GRVLine L in Lines.Where(x => (x.Qty ?? 0) > 0))
			{
				string ItemCode = L.PartNumber;
				var P = new GRVLinePrep { IsNonStock = InventoryDLLINQ.IsNonStockInvItem(ItemCode) };
				// Ammo details are read only when firearm control is on and the item is GTB ammo;
				// an item missing from Inventory gets an empty category and group.
				if (melvinix.PubClass.FirearmControlM && InventoryDLLINQ.IsItemInGTBAmmo(ItemCode))
				{
					P.IsGTBAmmo = true;
					Inventory I = FCL.Inventories.Where(x => x.PartNumber == ItemCode).FirstOrDefault();
					P.AmmoCategory = I != null ? I.InventoryCategory : "";
					P.AmmoGroup = I != null ? I.InventoryGroupAlt2 : "";
				}
				// The item's own warehouse is checked first, then any other warehouse holding it.
				// Only when that returns an empty string are the item group and the
				// group-and-warehouse pair looked up.
				P.InWarehouse = InventoryDLLINQ.IsItemInWarehouse(ItemCode, L.Warehouse);
				if (!P.InWarehouse)
				{
					P.OtherWarehouse = InventoryDLLINQ.GetItemWarehouse(ItemCode);
					if (P.OtherWarehouse == "")
					{
						P.ItemGroup = InventoryDLLINQ.GetItemCodeGroup(ItemCode);
						P.GroupInCodes = InventoryDLLINQ.IsGroupAndWarehouseInCodes(P.ItemGroup, L.Warehouse.Trim());
					}
				}
				Result[L] = P;
			}
			return Result;
		}

		// The backorder received and the quantity still to receive for each back order line, read once.
		// Keyed by whether the part was received by its forward code or its alias code, so each reads the matching back order line.

		private Dictionary<string, double[]> PrepareBOLines(List<GRVLine> Lines)
		{
			var Result = new Dictionary<string, double[]>();
			// Outside a back order the dictionary is empty.
			if (!IsBOrder)
			{
				return Result;
			}
			var Orders = bsOrderLineBO.List.OfType<OrderLineBO>().ToList();
			foreach (GRVLine L in Lines)
			{
				// The back order line is matched by the alias code for an alias line and by the
				// part number otherwise.
				string Part = L.IsAlias ? L.AliasItemcode : L.PartNumber;
				foreach (OrderLineBO B in Orders.Where(x => x.PartNumber == Part))
				{
					// Example: an alias line for part ABC on back order 7 gives "A|ABC|7", a
					// forward line gives "P|ABC|7", so both reads stay apart for the same code.
					string Key = (L.IsAlias ? "A|" : "P|") + B.PartNumber + "|" + B.BONumber;
					// A key shared by several GRV lines is read only once; the array holds the
					// received quantity, then the outstanding quantity.
					if (!Result.ContainsKey(Key))
					{
						Result[Key] = L.IsAlias
							? new[] { BOrders.GetBOrderLineRecQtyAlias(B.PartNumber, B.BONumber), BOrders.GetBOrderLineOutstandingQtyAlias(B.PartNumber, B.BONumber) }
							: new[] { BOrders.GetBOrderLineRecQty(B.PartNumber, B.BONumber), BOrders.GetBOrderLineOutstandingQty(B.PartNumber, B.BONumber) };
					}
				}
			}
			return Result;
		}

		// Receiving more than is outstanding on the purchase order, or an IBT already received on another GRV, has to be confirmed.
		// For an IBT a supervisor must also approve it and give a reason.

		private bool OverReceiveApproved(out string Note)
		{
			Note = null;
			// A GRV with no order number, or one made from a transfer request, is not checked.
			if (string.IsNullOrEmpty(PONumber) || IsFromTransferRequest)
			{
				return true;
			}
			// The order is treated as an IBT only when the loaded OH is the same order as
			// PONumber, trimmed and case-insensitive; otherwise it is checked as a plain purchase
			// order.
			string Ibt = (OH != null && string.Equals((OH.OrderNumber ?? "").Trim(), PONumber, StringComparison.OrdinalIgnoreCase)) ? IbtReference(OH.StockList) : null;
			var Exceeded = new List<string>();
			var Already = new List<string>();
			using (MelvinixDataContext FCL = new MelvinixDataContext())
			{
				var POLines = FCL.OrderLines.Where(x => x.OrderNumber == PONumber).ToList();
				var CheckedKeys = new HashSet<string>();
				foreach (GRVLine GLine in GRVLines.Where(x => x.Qty.GetValueOrDefault() > 0 && x.IsFromPO))
				{
				// Every GRV line of the same part is checked together, once.
				if (!CheckedKeys.Add(GLine.IsAlias ? "A|" + GLine.AliasItemcode : "P|" + GLine.PartNumber))
				{
					continue;
				}
				// Outstanding sums quantity less GRV quantity over the order lines of the same
				// kind, alias lines by alias code and forward lines by part number. It can go
				// below 0, so the message shows at least 0.
				double Outstanding = POLines.Where(x => GLine.IsAlias ? x.IsAlias && x.AliasItemcode == GLine.AliasItemcode : !x.IsAlias && x.PartNumber == GLine.PartNumber)
					.Sum(x => (x.Quantity ?? 0) - (x.GRVQty ?? 0));
				var SameLines = GRVLines.Where(x => x.Qty.GetValueOrDefault() > 0 && x.IsFromPO && x.IsAlias == GLine.IsAlias
					&& (GLine.IsAlias ? x.AliasItemcode == GLine.AliasItemcode : x.PartNumber == GLine.PartNumber)).ToList();
				double RecQty = SameLines.Sum(x => x.Qty.GetValueOrDefault());
				if (RecQty > Outstanding + 0.0001)
				{
					// BackOrder is what was outstanding when this GRV was opened. A receipt within
					// it but over the current outstanding means another GRV received since.
					// Example: opened with 10, now 4 outstanding, receiving 6 is reported. On a
					// plain order, receiving beyond BackOrder is not reported here.
					bool WithinBO = RecQty <= SameLines.Sum(x => x.BackOrder.GetValueOrDefault()) + 0.0001;
					if (Ibt != null || WithinBO)
					{
						string MessagePart = ((GLine.IsAlias ? GLine.AliasItemcode : GLine.PartNumber).Trim() + " " + (GLine.Description ?? "").Trim()
							+ ": receiving " + RecQty.ToString("0.##") + ", outstanding " + Math.Max(Outstanding, 0).ToString("0.##")
							+ (WithinBO ? " (received on another GRV since this one was opened)" : ""));
						Exceeded.Add(MessagePart);
					}
				}
				}
				if (Ibt != null)
				{
					string Supplier = (GVH.SupplierNumber ?? "").Trim();
					string ThisGrv = (GVH.GRVNumber ?? "").Trim();
					// Other GRVs with the same IBT as invoice number from the same supplier are
					// found, leaving out this GRV and this order.
					Already = FCL.GRVHeaders.Where(x => x.InvoiceNo == Ibt && x.SupplierNumber == Supplier && x.GRVNumber != ThisGrv && x.OrderNumber != PONumber)
						.Select(x => x.GRVNumber.Trim() + " (order " + x.OrderNumber.Trim() + ")").ToList();
				}
			}
			if (Exceeded.Count == 0 && Already.Count == 0)
			{
				return true;
			}
			string Message = (Already.Count > 0 ? Ibt + " was already received on " + string.Join(", ", Already) + ".\r\n\r\n" : "")
				+ (Exceeded.Count > 0 ? "More is being received than is outstanding on order " + PONumber + ":\r\n" + string.Join("\r\n", Exceeded) + "\r\n\r\n" : "");
			// A plain purchase order only needs a yes; no supervisor is asked and Note stays null.
			if (Ibt == null)
			{
				return XtraMessageBox.Show(Message + "Receiving it again puts the stock on hand twice. Save anyway?", "Already Received",
						 MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
			}
			if (XtraMessageBox.Show(Message + "Receiving an IBT twice or beyond its quantity puts stock on hand that the other branch didn't send, or sent once. A supervisor must approve it and give a reason. Continue?", "IBT Already Received",
					 MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
			{
				return false;
			}
			string Supervisor = SupervisorPrompt.Ask(this, "IBT Already Received", "The GRV was not approved and not saved. Check the IBT, or ask a supervisor to approve it.");
			if (Supervisor == null)
			{
				return false;
			}
			string Reason = ReasonPrompt.Ask(this, "IBT Already Received", OverReceiveReasons, "A reason is needed. The GRV was not saved.");
			if (Reason == null)
			{
				return false;
			}
			// Note carries the other GRVs and each exceeded line; GVH.Notes gets only the approval
			// line.
			Note = Ibt + " received again or beyond its quantity, approved by " + Supervisor + ": " + Reason
				+ "\r\n" + string.Join("\r\n", Already.Select(g => "Also received on " + g).Concat(Exceeded));
			GVH.Notes = ((GVH.Notes ?? string.Empty) + "\r\n" + Ibt + " received again or beyond its quantity, approved by " + Supervisor + ": " + Reason).Trim();
			return true;
		}

		// A stock line received at a cost of 0 gives the item a zero average cost and so a full profit when sold, and leaves the stock value short.
		// The price at 0 is normal for non-stock or labour lines, but a stock item should be received at a cost unless it is free.
		// Items received at a cost of 0 need a supervisor and a reason.

		private bool ZeroCostApproved(out string Note)
		{
			Note = null;
			var Lines = new List<string>();
			// A missing price counts as 0, and a negative price is caught too.
			var ZeroCost = GRVLines.Where(x => x.Qty.GetValueOrDefault() > 0 && x.Price.GetValueOrDefault() <= 0).ToList();
			if (ZeroCost.Count == 0)
			{
				return true;
			}
			// Distinct trimmed codes let one query fetch every item's type.
			var Codes = ZeroCost.Select(x => (x.PartNumber ?? "").Trim()).Distinct().ToList();
			// Only non-stock items and labour are allowed at 0. The rest are stock and a supervisor has to approve it.
			HashSet<string> OtherItems;
			using (MelvinixDataContext FCL = new MelvinixDataContext())
			{
				// The set holds only codes that are non-stock or labour. Any other code, including
				// one not in Inventory, is listed as stock, and the match is case-insensitive.
				OtherItems = new HashSet<string>(FCL.Inventories.Where(x => Codes.Contains(x.PartNumber) && (x.NonStockItem == true || x.LabourItem == true))
					.Select(x => x.PartNumber.Trim()).ToList(), StringComparer.OrdinalIgnoreCase);
			}
			foreach (GRVLine L in ZeroCost)
			{
				string Code = (L.PartNumber ?? "").Trim();
				if (!OtherItems.Contains(Code))
				{
					Lines.Add((L.IsAlias ? L.AliasItemcode : Code).Trim() + " " + (L.Description ?? "").Trim() + ": "
						+ L.Qty.GetValueOrDefault().ToString("0.##") + " at R" + L.Price.GetValueOrDefault().ToString("0.00"));
				}
			}
			// When every zero-cost line is non-stock or labour, the check passes without a prompt.
			if (Lines.Count == 0)
			{
				return true;
			}
			// At most 20 lines are shown, followed by a count of the rest.
			if (XtraMessageBox.Show("These lines are received at a cost of 0:\r\n\r\n" + string.Join("\r\n", Lines.Take(20)) + (Lines.Count > 20 ? "\r\n... and " + (Lines.Count - 20) + " more" : "")
					+ "\r\n\r\nStock without a cost shows full profit when sold and is missing from the stock value. Enter the cost, or, for free stock, a supervisor must approve it and give a reason. Continue at 0?", "Stock at Zero Cost",
					 MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
			{
				return false;
			}
			string Supervisor = SupervisorPrompt.Ask(this, "Stock at Zero Cost", "The GRV was not approved and not saved. Enter the cost, or ask a supervisor to approve it.");
			if (Supervisor == null)
			{
				return false;
			}
			string Reason = ReasonPrompt.Ask(this, "Stock at Zero Cost", ZeroCostReasons, "A reason is needed. The GRV was not saved.");
			if (Reason == null)
			{
				return false;
			}
			// Note lists every zero-cost stock line, while GVH.Notes keeps only the approval and
			// reason.
			Note = "Received at zero cost, approved by " + Supervisor + ": " + Reason + "\r\n" + string.Join("\r\n", Lines);
			GVH.Notes = ((GVH.Notes ?? string.Empty) + "\r\nReceived at zero cost, approved by " + Supervisor + ": " + Reason).Trim();
			return true;
		}
	}
}
