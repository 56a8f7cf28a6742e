/*
 * Builds a purchase order's line items from scanned stock items and keeps the order header's
 * totals in step with them. AddNewLine picks a warehouse for each scanned item, then either adds
 * to an existing row or creates a new one. Items that need aliases go to AddAliasLines, which asks
 * the user which aliases to order. AddNewLine then offers to add any open back-order quantity for
 * the same supplier. CurrencyManager_ItemChanged recomputes each line total and the header's
 * subtotal, discount, VAT and inclusive amounts, plus foreign-currency figures for international
 * suppliers. The methods share the form's OLine, OH, ThisSupp and binding sources, and the
 * back-order lookup reads ThisSupp, which the supplier button loads.
 */
using global::System;
using global::MelvinixDataLib;
using global::System.Collections.Generic;
using global::System.ComponentModel;
using global::System.Data;
using global::System.Diagnostics;
using global::System.Drawing;
using global::System.Linq;
using global::System.Text;
using global::System.Text.RegularExpressions;
using global::System.Threading.Tasks;
using global::System.Windows.Forms;
using global::System.Xml;
using global::MelvinixAccount;
using global::MiraLin;
using global::DevExpress;
using global::DevExpress.XtraGrid;
using global::DevExpress.Xpo;
using global::DevExpress.XtraEditors.Controls;
using global::DevExpress.Data.Filtering;
using global::DevExpress.XtraGrid.Views;
using global::DevExpress.XtraGrid.Views.Grid;
using global::DevExpress.Data;
using global::DevExpress.XtraEditors;
using global::DevExpress.XtraSplashScreen;
using global::SigPlusNET;
using global::Newtonsoft;
using global::Newtonsoft.Json;
using global::Newtonsoft.Json.Linq;
using global::SendGrid;
using global::System.IO;
using global::Microsoft.VisualBasic;
using global::System.Data.SqlClient;
using global::DevExpress.Utils;
using global::MelvinixPrinting;
using global::eaglegettest2010;
using global::WebAPIClient;
using global::eaglegettest;
using global::MelvinixReports;
using global::AccImportExport;
namespace MiraLin
{
	public partial class frmPurchaseOrders : global::DevExpress.XtraEditors.XtraForm
	{
		#region Methods
		
		/// <summary>
		/// Adds one scanned item to bsOrderLine and leaves OLine pointing at the row it added or
		/// changed, which the back-order step at the end then adds quantity to.
		/// </summary>
		private void AddNewLine(InventoryDLLINQ.ItemScannedLine Line)
		{
			#region Check Warehouse Changes
			Boolean SerialItem = Line.IsSerialItem;
			// The names are compared trimmed and upper-cased, so "main " and "MAIN" count as the
			// same warehouse and nothing is changed.
			if(string.Compare(UserDefaultWH.Trim().ToUpper(),Line.ItemWarehouse.Trim().ToUpper(),StringComparison.Ordinal) !=0)
			{
				Boolean ItemExist = InventoryDLLINQ.IsItemInWarehouse(Line.ItemCode,UserDefaultWH.Trim().ToUpper());
				if(ItemExist)
				{
					double ItemOHQty = InventoryDL.GetInventoryWHOHQty(Line.ItemCode,UserDefaultWH.Trim().ToUpper());
					double ItemOOQty = InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode,UserDefaultWH.Trim().ToUpper());
					// The line moves to the user's default warehouse whenever that warehouse holds
					// any quantity. It also moves when neither warehouse holds any. It keeps its
					// own warehouse only when the default is empty and the original is not.
					if(ItemOHQty <=0 && ItemOOQty <=0)
					{
						double OldItemOHQty = InventoryDL.GetInventoryWHOHQty(Line.ItemCode,Line.ItemWarehouse.Trim().ToUpper());
						double OldItemOOQty = InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode,Line.ItemWarehouse.Trim().ToUpper());
						if(OldItemOHQty <=0 && OldItemOOQty <=0)
						{
							Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
						}
					}
					else
					{
						Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
					}
				}
			}
			#endregion
			double[] Stats = new double[6];
			// The stats array is read by index: 0 STRatio, 1 InvDaysRatio, 2 OverStock, 3 ROL, 4
			// ROQ and 5 OnHandQty.
			Stats = Inventories.ProcessInventoryStats(Line.ItemCode,Line.AliasItemCode,false);
			// Non-alias items flagged NotTally always get a fresh row with quantity 1, even when
			// the same part is already on the order.
			if(Line.NotTally && !Line.IsAlias)
			{
						OLine = new OrderLine();
						bsOrderLine.AddNew();
						OLine = (OrderLine)bsOrderLine.Current;
						OLine.OrderNumber = PONumber;
						OLine.PartNumber = Line.ItemCode;
						OLine.Description = Line.Description;
						OLine.Quantity = 1;
						// The last received cost is used when it is non-zero, otherwise the
						// standard cost. For example, LRCost 0 and SDCost 15.5 give Price 15.5.
						OLine.Price = Line.LRCost == 0 ? Math.Round(Line.SDCost,2) : Math.Round(Line.LRCost,2);
						OLine.Total = Line.LRCost == 0 ? Math.Round(Line.SDCost,2) : Math.Round(Line.LRCost,2);
						// Foreign-currency values divide by the header's exchange rate, so Price
						// 100 at ExchRate 20 gives IntPrice 5.
						OLine.IntPrice = OLine.Price/OH.ExchRate;
						OLine.IntTotal = OLine.Total/OH.ExchRate;
						OLine.MovementQty = 0;
						OLine.Warehouse = Line.ItemWarehouse;
						OLine.GRVComplete = false;
						OLine.GRVQty = 0.00;
						OLine.InventoryType = Line.InventoryType;
						OLine.BOQty = 0;
						OLine.BONumber = "";
						OLine.TAX = (double)Line.TaxPercentage;
						OLine.IsAlias = Line.IsAlias;
						OLine.Colour = "NA";
						OLine.Size = "NA";
						OLine.AliasItemcode = "NA";
						OLine.OnHandQty = (float)Stats[5];
						OLine.STRatio = (float)Stats[0];
						OLine.InvDaysRatio = (float)Stats[1];
						OLine.OverStock = (float)Stats[2];
						OLine.ROL = (float)Stats[3];
						OLine.ROQ =(float)Stats[4];
				
			}
			else
			{
				// Plain items and alias-only items can merge into an existing row. Items that are
				// aliased but not alias-only go to the alias picker instead.
				if(!Line.IsAlias || Line.IsAliasOnly)
				{
					object fi = new object();
					if (Line.IsAliasOnly)
					{
						// Alias-only items match on their alias code, so two aliases of one part
						// stay on separate rows. Other items match on part number.
						fi = bsOrderLine.List.OfType<OrderLine>().ToList().Find(f => f.AliasItemcode == Line.AliasItemCode);
					}
					else
					{
						fi = bsOrderLine.List.OfType<OrderLine>().ToList().Find(f => f.PartNumber == Line.ItemCode);
					}
					int id = bsOrderLine.IndexOf(fi);
					// Serial items always get their own row, so each scan of one adds a new line.
					if (id > -1 && !SerialItem)
					{
						bsOrderLine.Position = id;
						OLine = new OrderLine();
						OLine = (OrderLine)bsOrderLine.Current;
						OLine.Quantity = OLine.Quantity + 1;
						// Only Quantity and Total change on a merged row and Price is left as it
						// was. With SDCost 4.5, LRCost 0 and the quantity now 3, Total becomes
						// 13.5.
						OLine.Total = Line.LRCost == 0 ? Math.Round(Convert.ToDouble(Line.SDCost * OLine.Quantity),2): Math.Round(Convert.ToDouble(Line.LRCost * OLine.Quantity),2);
						OLine.IntTotal = OLine.Total/OH.ExchRate;
					}
					else
					{
						OLine = new OrderLine();
						bsOrderLine.AddNew();
						OLine = (OrderLine)bsOrderLine.Current;
						OLine.OrderNumber = PONumber;
						OLine.PartNumber = Line.ItemCode;
						OLine.Description = Line.Description;
						OLine.Quantity = 1;
						OLine.Price = Line.LRCost == 0 ? Math.Round(Line.SDCost,2) : Math.Round(Line.LRCost,2);
						OLine.Total = Line.LRCost == 0 ? Math.Round(Line.SDCost,2) : Math.Round(Line.LRCost,2);
						OLine.IntPrice = OLine.Price/OH.ExchRate;
						OLine.IntTotal = OLine.Total/OH.ExchRate;
						OLine.MovementQty = 0;
						OLine.Warehouse = Line.ItemWarehouse;
						OLine.GRVComplete = false;
						OLine.GRVQty = 0.00;
						OLine.InventoryType = Line.InventoryType;
						OLine.BOQty = 0;
						OLine.BONumber = "";
						OLine.TAX = (double)Line.TaxPercentage;
						OLine.IsAlias = Line.IsAlias;
						// Colour and size come from the alias record. Non-alias rows get "NA" in
						// all three alias fields.
						if (Line.IsAliasOnly)
						{
							Inventories.InventoryAliasList objCurrAlias = new Inventories.InventoryAliasList();
							objCurrAlias = Inventories.GetAlias(Line.AliasItemCode);
							OLine.Colour = objCurrAlias.Colour;
							OLine.Size = objCurrAlias.Size;
							OLine.AliasItemcode = Line.AliasItemCode;
						}
						else
						{
							OLine.Colour = "NA";
							OLine.Size = "NA";
							OLine.AliasItemcode = "NA";
						}
						OLine.OnHandQty = (float)Stats[5];
						OLine.STRatio = (float)Stats[0];
						OLine.InvDaysRatio = (float)Stats[1];
						OLine.OverStock = (float)Stats[2];
						OLine.ROL = (float)Stats[3];
						OLine.ROQ = (float)Stats[4];
					}
				}
				else if (Line.IsAlias)
				{
					// No row is added here unless the user confirms the alias picker.
					AddAliasLines(Line);
				}
			}
			// Open back orders are found by alias code for aliased items and by part number
			// otherwise. Only lines not yet ordered or placed, for this supplier and on headers
			// that are not cancelled, are counted.
			FDBLookup = new MelvinixDataContext();
			var BONotOrdered = new List<BackOrderItemsNotOrdered>();
			if (Line.IsAlias)
			{
				BONotOrdered = (from BOQ in FDBLookup.InventoryBackOrderLines where BOQ.AliasItemcode == Line.AliasItemCode 
				                && BOQ.Ordered == false && BOQ.OrderPlaced == false && BOQ.SupplierID == ThisSupp.SupplierNumber
				                join BOH in FDBLookup.InventoryBackOrders.Where(x => x.Cancelled == false) on BOQ.BONumber equals BOH.BONumber
				                select new BackOrderItemsNotOrdered
				                {
				                    BONumber = BOH.BONumber,
				                    BOQty = (double)BOQ.RequiredQty,
				                    AliasItemCode = BOQ.AliasItemcode,
				                    IsAlias = BOQ.IsAlias,
				                    PartNumber = BOQ.PartNumber,
				                    CustomerName = BOH.CustomerName,
				                    SupplierID = global::melvinix.PubClass.SUPId.ToString()
				                }).ToList();
			}
			else
			{
				BONotOrdered = (from BOQ in FDBLookup.InventoryBackOrderLines where BOQ.PartNumber == Line.ItemCode 
				                && BOQ.Ordered == false && BOQ.OrderPlaced == false && BOQ.SupplierID == ThisSupp.SupplierNumber
				                join BOH in FDBLookup.InventoryBackOrders.Where(x => x.Cancelled == false) on BOQ.BONumber equals BOH.BONumber
				                select new BackOrderItemsNotOrdered
				                {
				                    BONumber = BOH.BONumber,
				                    BOQty = (double)BOQ.RequiredQty,
				                    AliasItemCode = BOQ.AliasItemcode,
				                    IsAlias = BOQ.IsAlias,
				                    PartNumber = BOQ.PartNumber,
				                    CustomerName = BOH.CustomerName,
				                    SupplierID = global::melvinix.PubClass.SUPId.ToString()
				                }).ToList();
			}
			if (BONotOrdered.Count > 0)
			{
				double TotalBOQty = 0;
				foreach (BackOrderItemsNotOrdered Qty in BONotOrdered)
				{
					TotalBOQty = TotalBOQty + Qty.BOQty;
				}
				// The prompt shows the summed quantity across all matching back orders, for
				// example 2 and 3 shown as 5.
				System.Windows.Forms.DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("Please Note there are " + TotalBOQty.ToString() + " on Backorder for this item. Do you want to add the required qty to this item?", "Save", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
				
				if (result == System.Windows.Forms.DialogResult.Yes)
				{
					// The total is recounted and added to the order line, beside the
					// OrderLineBO rows created below.
					TotalBOQty = 0;
					foreach (BackOrderItemsNotOrdered Qty in BONotOrdered)
					{
						TotalBOQty = TotalBOQty + Qty.BOQty;
						OrderLineBO OBO = new OrderLineBO();
						bsOrderLineBO.AddNew();
						OBO = (OrderLineBO)bsOrderLineBO.Current;
						OBO.BONumber = Qty.BONumber;
						OBO.BOQty = (double) Qty.BOQty;
						OBO.GRVNotified = false;
						OBO.OrderNumber = this.PONumber;
						// The link row records the alias code for aliased back orders and the part
						// number for the rest.
						OBO.PartNumber = Qty.IsAlias ? Qty.AliasItemCode : Qty.PartNumber;
						OBO.PONotified = false;                                       
					}
					// The added quantity goes onto the row held in OLine. In the alias case this
					// is the last alias row the picker added.
					OLine.Quantity = OLine.Quantity + TotalBOQty;
				}
				
			}
		}
		/// <summary>
		/// Shows the alias picker for a scanned item and adds one order row per alias the user
		/// picks, with that alias's own stats and quantity.
		/// </summary>
		private void AddAliasLines(global::MelvinixDataLib.InventoryDLLINQ.ItemScannedLine Line)
		{
			InvAliases = new List<Inventories.InventoryAliasList>();
			
			frmSelectAliases frmSelAlias = new frmSelectAliases();
			frmSelAlias.Description = Line.Description;
			frmSelAlias.ItemCode = Line.ItemCode;
			frmSelAlias.ShowDialog();
			// Nothing is added if the dialog is closed without OK, and InvAliases is then left as
			// the empty list set above.
			if (frmSelAlias.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				InvAliases = frmSelAlias.InvAliases;
				foreach (Inventories.InventoryAliasList Alias in InvAliases)
				{
					double[] StatsA = new double[6];
					StatsA = Inventories.ProcessInventoryStats(Line.ItemCode, Alias.Alias, Line.IsAlias);
					OLine = new OrderLine();
					bsOrderLine.AddNew();
					OLine = (OrderLine)bsOrderLine.Current;
					OLine.OrderNumber = PONumber;
					OLine.PartNumber = Line.ItemCode;
					OLine.Description = Line.Description;
					// The quantity comes from the picker, but Total is set to the unit price here,
					// the same as for a one-unit row.
					OLine.Quantity = Alias.Qty;
					OLine.Price = Line.LRCost == 0 ? Math.Round(Line.SDCost,2) : Math.Round(Line.LRCost,2);
					OLine.Total = Line.LRCost == 0 ? Math.Round(Line.SDCost,2) : Math.Round(Line.LRCost,2);
					OLine.IntPrice = OLine.Price/OH.ExchRate;
					OLine.IntTotal = OLine.Total/OH.ExchRate;
					OLine.MovementQty = 0;
					OLine.Warehouse = Line.ItemWarehouse;
					OLine.GRVComplete = false;
					OLine.GRVQty = 0.00;
					OLine.InventoryType = Line.InventoryType;
					OLine.BOQty = 0;
					OLine.BONumber = "";
					OLine.TAX = (double)Line.TaxPercentage;
					OLine.IsAlias = true;
					OLine.Colour = Alias.Colour;
					OLine.Size = Alias.Size;
					OLine.AliasItemcode = Alias.Alias;
					OLine.OnHandQty = (float)StatsA[5];
					OLine.STRatio = (float)StatsA[0];
					OLine.InvDaysRatio = (float)StatsA[1];
					OLine.OverStock = (float)StatsA[2];
					OLine.ROL = (float)StatsA[3];
					OLine.ROQ = (float)StatsA[4];
				}
				
			}
			// The dialog is disposed only after its alias list has been copied out.
			frmSelAlias.Dispose();
		}
		/// <summary>
		/// Recomputes line totals and the order header's money fields from every row in
		/// bsOrderLine.
		/// </summary>
		void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
		{
			//Sets the calculations when items are added or removed from the gridline
			//Calculates the items on the gridView
			if(e ==null)
			{
			}
			else
			{
				// An index of -1 signals a list reset, such as a deleted row, and totals are
				// recalculated for it as well.
				// Closed orders keep their stored totals. Nothing on OH is recalculated for them.
				if(!Closed)
				{
					// Each row is recalculated from Price and Quantity on every change, so totals
					// stored on the rows are overwritten.
					var orderLines = bsOrderLine.List.OfType<OrderLine>().ToList();
					double totalCost = 0.00;
					double totalTax = 0.00;
					double totalSubtotal = 0.00;
					bool NoVat = OH.NoVat;
					double Discount = OH.DiscountPerc;
					double OrigDisc = 0.00;
					// The rate comes from the text box and defaults to 1 when it is empty. The
					// per-line IntPrice values come from OH.ExchRate.
					double ExchRate = (txtExchRate.Text == "") ? 1:Convert.ToDouble(txtExchRate.Text);
					foreach (var line in orderLines)
					{
						// A quantity below the amount already received is raised to it, so
						// Quantity 2 with GRVQty 5 becomes 5.
						if (line.Quantity < line.GRVQty) {
							if (line.Quantity != null && line.GRVQty != null) {
								line.Quantity = line.GRVQty; 
							}
						}
						double pri = Convert.ToDouble(line.Price);
						double Qty = Convert.ToDouble(line.Quantity);
						double Total = 0.00;
						Total = pri * Qty;
						double TAX = Convert.ToDouble(line.TAX);
						Total = (double)Total;
						line.Total = Total;
						line.IntTotal = Convert.ToDouble(line.IntPrice) * Convert.ToDouble(line.Quantity);
						double TotalVAT = Convert.ToDouble(line.TAX);
						double LineTotal = Convert.ToDouble(line.Total);
						double Tax = 0.00;
						double Subtotal = 0.00;
						// Tax is worked out only when OH.NoVat is true. The supplier button sets
						// OH.NoVat from the supplier's Vatable flag, so true here means the
						// supplier charges VAT.
						if (!NoVat)
						{
							Tax = 0.00;
							Subtotal = LineTotal;
						}
						else
						{
							if (TotalVAT > 0)
							{
								// This works out to LineTotal × rate / 100, so 200 at 15 gives 30.
								Tax = LineTotal * ((TotalVAT / 100) + 1) - (LineTotal);
								Subtotal = LineTotal;

							}
							else
							{
								Tax = 0.00;
								Subtotal = LineTotal;
							}
						}
						
						totalCost += LineTotal;
						totalTax += Tax;
						totalSubtotal += Subtotal;
					}
					if(Discount>0)
					{
						// This simplifies to subtotal × discount / 100, so 1000 at 10 gives 100.
						OrigDisc = totalSubtotal - (totalSubtotal - ((totalSubtotal * Discount)/100));
					}
					// The per-line tax becomes one blended rate and is then applied to the
					// discounted subtotal. For example, 600 at 15% and 400 at 0% give 90/1000,
					// which is 9.00%. With a 10% discount, VAT is 900 × 0.09 = 81, Exclusive is
					// 900 and Inclusive is 981.
					double percVat = totalSubtotal != 0 ? Math.Round((totalTax/totalSubtotal)*100,2) : 0.00;
					totalTax = Math.Round(((totalSubtotal-OrigDisc)*((Convert.ToDouble(percVat)/100))),2);
					totalCost = Math.Round((totalSubtotal - OrigDisc),2);
					double Invtotal = Math.Round(totalCost + totalTax,2);
					OH.SubTotal = Math.Round(totalSubtotal,2);
					OH.Discount = OrigDisc;
					OH.Exclusive = Math.Round(totalCost,2);
					OH.VAT = Math.Round(totalTax,2);
					OH.Inclusive = Math.Round(Invtotal,2);
					// Each foreign-currency amount is the local amount divided by the rate,
					// rounded to 2 places. Amounts that are zero or negative are stored as 0.
					if(IsInternational)
					{
						OH.IntSubTotal = (totalSubtotal > 0) ? Convert.ToDecimal(Math.Round((decimal)totalSubtotal / (decimal)ExchRate,2)) : 0.00M;
						OH.InternationalDiscount = (OrigDisc > 0) ? Math.Round(OrigDisc/ExchRate,2) : 0.00;
						OH.DiscountPerc = Math.Round(Discount,2);
						OH.IntExclusive = (totalCost > 0) ? Convert.ToDecimal(Math.Round((decimal)totalCost/(decimal)ExchRate,2)) : 0.00M;
						OH.IntVAT = (totalTax > 0) ? Convert.ToDecimal(Math.Round((decimal)totalTax/(decimal)ExchRate,2)) : 0.00M;
						OH.IntInclusive = (Invtotal >0) ? Convert.ToDecimal(Math.Round((decimal)Invtotal/(decimal)ExchRate,2)) : 0.00M;
					}
					
					// This refreshes the grid footer so it shows the recomputed row totals.
					gridVLineItems.UpdateTotalSummary();
					
				}
			}
		}
		#endregion
		/// <summary>
		/// Handles closing the form, and releases the reserved number only for a new order that was
		/// never saved.
		/// </summary>
		void btnClose_Click(object sender, EventArgs e)
		{
			if (!IsSaved) {
				#region New Order - Cleanup
				if (IsNewPO) {
					DialogResult res = DevExpress.XtraEditors.XtraMessageBox.Show("New Purchase Order not saved! Do you want to cancel this Purchase Order?","Save",MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
					// Choosing No leaves the form open with the number still reserved.
					if (res == DialogResult.Yes) {
						NumberPool.CancelPoolNumber(PONumber,PoolField,MelvinixDataLib.NumberPool.NumberType.PurchaseOrder);
						Dispose();
						Close();
					}
				}
				#endregion
				#region Existing Order - Close
				else
				{
					// An unsaved existing order closes without a prompt, so any unsaved edits are
					// dropped.
					this.Dispose();
					this.Close();
				}
				#endregion
			} else {
				// A saved order copies its number back into PONumber before the form closes.
				PONumber = OH.OrderNumber;
				this.Dispose();
				this.Close();
			}
		}

		/// <summary>
		/// For a new order, lets the user pick a supplier and then builds the header and grid
		/// around it. For an existing order, it only opens the supplier for viewing.
		/// </summary>
		void btnSupplier_Click(object sender, EventArgs e)
		{
			if (IsNewPO)
			{
				frmMaintain frmMaintain = new frmMaintain();
				frmMaintain.IsSupplier = true;
				frmMaintain.SelectRequired = true;
				frmMaintain.Text = "Maintain Suppliers";
				frmMaintain.ShowDialog();
				frmMaintain.Dispose();
				// The pick is read back from PubClass.SUPId after the dialog closes, and 0 is
				// treated as no supplier chosen.
				int SUPId = global::melvinix.PubClass.SUPId;
				if (SUPId != 0)
				{
					ThisSupp = new SupplierLINQ.SupplierHeaderInfo();
					ThisSupp = SupplierLINQ.GetSupplierHeaderInfoByID(SUPId);
					if (ThisSupp != null)
					{
						OH.SupplierNumber = ThisSupp.SupplierNumber;
						OH.SupplierName = ThisSupp.SupplierName;
						OH.AccountNumber = ThisSupp.DefaultExpenseAccount;
						OH.Address1 = ThisSupp.Address1;
						OH.Address2 = ThisSupp.Address2;
						OH.Address3 = ThisSupp.Address3;
						OH.Address4 = ThisSupp.Address4;
						OH.AddressCode = ThisSupp.AddressCode;
						// Setting NoVat from Vatable is what makes the totals handler charge VAT
						// for this supplier.
						OH.NoVat = ThisSupp.Vatable;
						OH.IsInternational = ThisSupp.IsInternational;
						IsInternational = ThisSupp.IsInternational;
						OH.SCurrency = ThisSupp.Currency;
						btnSave.Enabled = true;
						// The grid is set up for the supplier's currency before scanned lines are
						// loaded and checked against back orders, because both of those steps add
						// rows to it.
						SetupGrid(IsInternational);
						LoadScanLine();
						CheckItemsOnBONotOrdered();
					}
					else
					{
						DevExpress.XtraEditors.XtraMessageBox.Show("Supplier could not be loaded.", "Purchase Order", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}
				}
			}
			else
			{
				clsFormView.ViewSupplier(OH.SupplierNumber);
			}
		}
	}
}
