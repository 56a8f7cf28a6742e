/*
 * Loads a supplier's consignment stock lines up to a count date on a worker thread and binds them
 * to the grid. Staff type own and consignment counts, and each edit recomputes that row's variance
 * cell. On Adjust, the bound rows are copied into AdjustList. The size check and supervisor
 * approval then run on the UI thread, and a second worker writes the counts back as warehouse
 * on-hand quantities. The dates, the row list and the consignment-record choice are copied into
 * fields before each worker starts, because the workers read only those fields, never the
 * controls.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using MelvinixDataLib;

namespace MiraLin
{
  public partial class frmConsignmentStockAdjustment : DevExpress.XtraEditors.XtraForm
  {

    #region Vars
    /// <summary>
    /// Supplier whose consignment lines are loaded and on whose account consignment invoices and
    /// credits are written; the caller sets it before Get Stock, and it is trimmed only when
    /// printing.
    /// </summary>
    public string SupplierNumber = "";
    /// <summary>
    /// Row handle of the last focused, clicked or right-clicked row; the item button and the
    /// popup-menu handlers read this instead of asking the grid for its focused row.
    /// </summary>
    private int SelectedRow;
    /// <summary>
    /// Filled by the load worker and bound through bsConsignmentStockAdj, so the grid edits these
    /// same objects and Print prints them with the entered counts.
    /// </summary>
    private List<Inventories.ConsignmentStockAdj> ConsStockAdj = new List<Inventories.ConsignmentStockAdj>();
    private Inventories.ConsignmentStockAdj ConsStockAdjItem = new Inventories.ConsignmentStockAdj();
    private MelvinixDataContext DB = new MelvinixDataContext();

    private List<InventoryDLLINQ.DivisionList> lstDivisions = new List<InventoryDLLINQ.DivisionList>();
    /// <summary>
    /// The Adjust click always overwrites this from chkConsignment before the worker starts, so the
    /// initial value never reaches the worker.
    /// </summary>
    private bool CreateConsignmentRecords = true; // Start with True as most cases user will want this

    /// <summary>
    /// Upper bound of the load; combined from the CDate and CTime editors on the UI thread so the
    /// worker never touches the editors.
    /// </summary>
    private DateTime CountDate;
    private DateTime TransDate;
    private int RowCount;
    /// <summary>
    /// True from the Adjust confirmation until the adjust worker completes; while set, grid edits
    /// no longer recompute variance cells.
    /// </summary>
    private bool IsAdjusting = false;

    /// <summary>
    /// Rows as they stood when Adjust was confirmed; both the size check and the adjust worker read
    /// this list, not the grid.
    /// </summary>
    private List<Inventories.ConsignmentStockAdj> AdjustList = new List<Inventories.ConsignmentStockAdj>();

    // Item+warehouse pairs whose own computed quantity differs from its sizes
    private readonly HashSet<string> SizeMismatch = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Name returned by the supervisor prompt, or null when no approval was needed or none was
    /// given; SizeNote appends it to adjustment descriptions.
    /// </summary>
    private string SizeSupervisor;
    #endregion

    public frmConsignmentStockAdjustment()
    {
      InitializeComponent();
    }

    private void frmConsignmentStockAdjustment_Load(object sender, EventArgs e)
    {
      // Get the warehouse list
      lstDivisions = InventoryDLLINQ.GetDivisionList();
      bsWarehouseList.DataSource = lstDivisions;

      // Set the date and time values
      CDate.EditValue = DateTime.Now;
      CTime.EditValue = DateTime.Now;

    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      //close this menu
      this.Dispose();
      this.Close();
    }

    private void btnGetStock_Click(object sender, EventArgs e)
    {
      // Takes the year, month and day from CDate and the hour, minute and second from CTime,
      // dropping any time part of CDate.
      CountDate = new DateTime(CDate.DateTime.Year, CDate.DateTime.Month, CDate.DateTime.Day, CTime.Time.Hour, CTime.Time.Minute, CTime.Time.Second);
      TransDate = FromDate.DateTime;

      // A click while a load is running is ignored rather than queued.
      if (!bgwLists.IsBusy)
      {
        pgpProcessSalesByStoc.Description = "Processing Stock...";
        pgpProcessSalesByStoc.Visible = true;
        bgwLists.RunWorkerAsync();
      }
    }

    private void bbtnPartNumber_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      //Display the Inventory Form
      clsFormView.ViewInventory(gvStockAdjust.GetRowCellValue(SelectedRow, "ItemCode").ToString().Trim());

    }

    private void gvStockAdjust_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
      SelectedRow = e.FocusedRowHandle;
    }

    private void gvStockAdjust_RowCellClick(object sender, RowCellClickEventArgs e)
    {
      SelectedRow = e.RowHandle;
    }

    private void gvStockAdjust_RowClick(object sender, RowClickEventArgs e)
    {
      SelectedRow = e.RowHandle;
    }

    private void gvStockAdjust_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
      if (!IsAdjusting)
      {
        int CRow = e.RowHandle;
        double OnHand;
        double Count;
        // Handles 10 and 11 are the OwnCountQty and ConsCountQty columns, by their position in the
        // view's column list; edits to any other column change nothing here.
        switch (e.Column.ColumnHandle)
        {
          case 12:
            OnHand = Convert.ToDouble(gvStockAdjust.GetRowCellValue(CRow, "OwnOHQty"));
            Count = Convert.ToDouble(gvStockAdjust.GetRowCellValue(CRow, "OwnCountQty"));
            // Variance is count minus on-hand, e.g. on-hand 12 and count 9 give -3, which the
            // FormatOwnVar rule shows in red.
            gvStockAdjust.SetRowCellValue(CRow, "OwnVarQty", Count - OnHand);
            break;
          case 13:
            OnHand = Convert.ToDouble(gvStockAdjust.GetRowCellValue(CRow, "ConsOHQty"));
            Count = Convert.ToDouble(gvStockAdjust.GetRowCellValue(CRow, "ConsCountQty"));
            gvStockAdjust.SetRowCellValue(CRow, "ConsVarQty", Count - OnHand);
            break;
        }
      }
    }

    private void leWarehouses_Closed(object sender, ClosedEventArgs e)
    {
      // Check selected warehouse is valid
      var itemcode = gvStockAdjust.GetRowCellValue(SelectedRow, "ItemCode");
      var wh = gvStockAdjust.GetRowCellValue(SelectedRow, "Warehouse");
      var newwh = ((LookUpEdit) sender).EditValue.ToString();

      // The chosen warehouse is kept only if the item already exists there.
      var itemInInv = MelvinixDataLib.InventoryDL.IsItemInInvWH(itemcode.ToString(), newwh);

      if (!itemInInv)
      {
        DevExpress.XtraEditors.XtraMessageBox.Show("This item is not in the selected warehouse. Please select another warehouse.",
          "Warehouse", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        ((LookUpEdit) sender).EditValue = wh.ToString();
      }


    }

    #region Background Worker for Lists
    private void bgwLists_DoWork(object sender, DoWorkEventArgs e)
    {
      BackgroundWorker worker = sender as BackgroundWorker;
      e.Result = ProcessList(worker, e);
    }

    private long ProcessList(BackgroundWorker worker, DoWorkEventArgs e)
    {
      long CreditAmt = 0;

      if (worker.CancellationPending)
      {
        e.Cancel = true;
      }
      else
      {
        try
        {
          ConsStockAdj = new List<Inventories.ConsignmentStockAdj>();
          // Runs on the worker thread; the result is kept in the field and bound in
          // RunWorkerCompleted on the UI thread.
          ConsStockAdj = Inventories.GetSupplierConsAdj(SupplierNumber, TransDate, CountDate);

        }
        catch (Exception ex)
        {
          throw;
        }
      }
      return CreditAmt;
    }

    private void bgwLists_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      if (e.Error != null)
      {
        pgpProcessSalesByStoc.Visible = false;
        XtraMessageBox.Show("The stock list could not be loaded: " + e.Error.Message, "Get Stock",
          MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // Adjust and Print appear only once a list has been loaded.
      btnAdjustSelectedStock.Visible = true;
      btnPrint.Visible = true;
      pgpProcessSalesByStoc.Visible = false;

      bsConsignmentStockAdj.DataSource = ConsStockAdj;

    }
    #endregion

    #region Adjust Stock
    private void btnAdjustSelectedStock_Click(object sender, EventArgs e)
    {
      // The running adjustment still reads the list, sizes and supervisor name.
      if (bgwAdjust.IsBusy) return;

      //Check access rights
      if (melvinix.PubClass.ConsignmentStockAdjust == false)
      {
        XtraMessageBox.Show("You do not have the right to adjust consignment stock. Ask an administrator to add it to one of your rights groups.", "Access Rights",
          MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;

      }
      if (XtraMessageBox.Show("Continue to Adjust Stock on Hand Quantities?", "Adjust", MessageBoxButtons.YesNo,
           MessageBoxIcon.Question) == DialogResult.Yes)
      {
        // Set before the approval step, so it is cleared again on every early return.
        IsAdjusting = true;

        // Create Consignment recordes on adjustment --> force user to verify if this is really what happened. Adjusting Cons without the adjusting sales and transactions may cause problems on the system and also the point of the consignment system was to eliminate cons adjustments completely
        CreateConsignmentRecords = chkConsignment.Checked;

        RowCount = bsConsignmentStockAdj.Count;

        AdjustList = new List<Inventories.ConsignmentStockAdj>();
        // Copies the bound objects, which hold the counts and variances typed into the grid.
        AdjustList = bsConsignmentStockAdj.List.OfType<Inventories.ConsignmentStockAdj>().ToList();

        // A refusal at either prompt ends the click with nothing written.
        if (!SizeAdjustApproved())
        {
          IsAdjusting = false;
          return;
        }

        if (!bgwAdjust.IsBusy)
        {
          pgpProcessSalesByStoc.Description = "Adjusting Stock...";
          pgpProcessSalesByStoc.Visible = true;
          bgwAdjust.RunWorkerAsync();
        }
      }
    }

    private string SizeNote(string itemcode, string warehouse)
    {
      // Keys are "item|warehouse", matched without regard to case, so "ab1|main" and "AB1|MAIN"
      // are the same pair.
      return SizeMismatch.Contains(itemcode + "|" + warehouse)
        ? " (sizes differ, approved by " + SizeSupervisor + ")"
        : "";
    }

    // An adjustment the user wants on an item that is kept by size is exactly what should be approved by someone else: the list is shown and a supervisor can give it.
    private bool SizeAdjustApproved()
    {
      // Cleared on every run so that names and pairs from a refused earlier run are not carried
      // into this one.
      SizeMismatch.Clear();
      SizeSupervisor = null;

      var bad = new List<string>();
      foreach (var line in AdjustList)
      {
        // Lines with no variance on either side are not checked and are never adjusted.
        if (Convert.ToDouble(line.OwnVarQty) == 0 && Convert.ToDouble(line.ConsVarQty) == 0) continue;

        var itemcode = line.ItemCode;
        var warehouse = line.Warehouse;

        // The quantity passed for a side is the count plus its After value, e.g. count 9 and
        // AfterOwn 2 give 11; a side with no variance passes null.
        var ownSize = Convert.ToDouble(line.OwnVarQty) == 0 ? (double?) null : Convert.ToDouble(line.OwnCountQty) + line.AfterOwn;
        var consSize = Convert.ToDouble(line.ConsVarQty) == 0 ? (double?) null : Convert.ToDouble(line.ConsCountQty) + line.AfterCons;

        // A null message means the line still agrees with its sizes; any text is both the mismatch
        // and the line shown to the user.
        var msg = InventoryAliasDL.ItemAdjustVsSizes(itemcode, warehouse, ownSize, consSize);
        if (msg == null) continue;

        SizeMismatch.Add(line.ItemCode + "|" + line.Warehouse);
        bad.Add(msg);
      }

      if (bad.Count == 0) return true;

      // At most 20 messages are shown, e.g. 25 mismatches show 20 lines followed by "... and 5
      // more".
      var shown = "These items are kept by size, and after this adjustment the item would no longer match its sizes:\r\n\r\n"
                  + string.Join("\r\n", bad.Take(20))
                  + (bad.Count > 20 ? "\r\n... and " + (bad.Count - 20) + " more" : "")
                  + "\r\n\r\nAdjust the sizes instead (Inventory, Aliases tab, Adjust Aliase Qty): the item follows its sizes. A supervisor must approve this adjustment. Continue?";

      if (XtraMessageBox.Show(shown, "Items Kept by Size", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
      {
        return false;
      }

      // Null means no supervisor approved, and nothing has been changed.
      SizeSupervisor = SupervisorPrompt.Ask(this, "Items Kept by Size", "The adjustment was not approved and nothing was changed.");
      if (SizeSupervisor == null) return false;

      // Writes one audit entry naming the supervisor and holding up to 30 of the messages joined
      // by "; ".
      new AuditTrail().Log(DateTime.Now, melvinix.PubClass.PUserName, AuditTrail.FunctionType.StockPage, AuditTrail.ActionType.ChangeAdjust,
        "", AuditTrail.ObjectType.Inventory, "Sizes differ", "", SizeSupervisor,
        "Consignment stock adjustment approved against sizes by " + SizeSupervisor + ": " + string.Join("; ", bad.Take(30)));

      return true;
    }

    private void SetRowNewValues(Inventories.ConsignmentStockAdj STA, string Itemcode, int CurRow)
    {
      // Each SetRowCellValue raises CellValueChanged; while IsAdjusting is false, the two count
      // writes would recompute the variances from the cells already written.
      gvStockAdjust.SetRowCellValue(CurRow, "ConsGRVQty", STA.ConsGRVQty);
      gvStockAdjust.SetRowCellValue(CurRow, "ConsInvQty", STA.ConsInvQty);
      gvStockAdjust.SetRowCellValue(CurRow, "ConsCreditQty", STA.ConsCreditQty);
      gvStockAdjust.SetRowCellValue(CurRow, "InvoiceQty", STA.InvoiceQty);
      gvStockAdjust.SetRowCellValue(CurRow, "OwnQty", STA.OwnQty);
      gvStockAdjust.SetRowCellValue(CurRow, "ConsQty", STA.ConsQty);
      gvStockAdjust.SetRowCellValue(CurRow, "OwnOHQty", STA.OwnOHQty);
      gvStockAdjust.SetRowCellValue(CurRow, "ConsOHQty", STA.ConsOHQty);
      gvStockAdjust.SetRowCellValue(CurRow, "OwnCountQty", STA.OwnCountQty);
      gvStockAdjust.SetRowCellValue(CurRow, "ConsCountQty", STA.ConsCountQty);
      gvStockAdjust.SetRowCellValue(CurRow, "OwnVarQty", STA.OwnVarQty);
      gvStockAdjust.SetRowCellValue(CurRow, "ConsVarQty", STA.ConsVarQty);
      gvStockAdjust.SetRowCellValue(CurRow, "AfterOwn", STA.AfterOwn);
      gvStockAdjust.SetRowCellValue(CurRow, "AfterCons", STA.AfterCons);
      gvStockAdjust.SetRowCellValue(CurRow, "Warehouse", STA.Warehouse);
    }

    #region Background Worker for Adjust
    private void bgwAdjust_DoWork(object sender, DoWorkEventArgs e)
    {
      BackgroundWorker worker = sender as BackgroundWorker;

      e.Result = Adjust(worker, e);
    }

    private long Adjust(BackgroundWorker worker, DoWorkEventArgs e)
    {
      long CreditAmt = 0;
      if (worker.CancellationPending)
      {
        e.Cancel = true;
      }
      else
      {
        try
        {

          var i = 0;
          // Each side is written only when its variance is non-zero, so one line can correct own
          // stock, consignment stock, both or neither.
          foreach (var STA in AdjustList)
          {
            string itemcode = STA.ItemCode;

            if (Convert.ToDouble(STA.OwnVarQty) != 0)
            {
              string wh = STA.Warehouse;
              double non = Convert.ToDouble(STA.OwnCountQty);
              double var = Convert.ToDouble(STA.OwnVarQty);
              double after = STA.AfterOwn;

              // Read before the update so the adjustment record holds both the old and the new
              // on-hand quantity.
              var oldownoh = InventoryDL.GetInventoryWHOHQty(itemcode, wh);  // Get warehouse qty oh
              // Set warehouse oh qty to new count
              InventoryDL.UpdateInventoryWarehouseQtyOHNewQty(itemcode, non + after, wh);
              // Update the main inventory table with the OH qty from the warehouse adjusted
              InventoryDL.UpdateInventoryQtyFromWarehouse(itemcode, "Consignment Stock Adj");

              // The description gets SizeNote's text only for pairs the supervisor approved.
              InventoryDL.InsertStockAdjustment(wh, itemcode, oldownoh, Convert.ToDouble(non + after),
                "STOCK ADJUSTMENT", "NA", "Adjustment" + SizeNote(itemcode, wh), 0, null);
            }

            if (Convert.ToDouble(STA.ConsVarQty) != 0)
            {
              string wh = STA.Warehouse;
              double non = Convert.ToDouble(STA.ConsCountQty);
              // The sign of the variance decides whether a supplier credit or a supplier invoice
              // is recorded.
              string operand = Convert.ToDouble(STA.ConsVarQty) < 0 ? "-" : "+";
              double after = STA.AfterCons;

              var oldconsoh = InventoryDL.GetInventoryWHOHQtyCons(itemcode, wh);
              // Set warehouse oh qty to new count
              InventoryDL.UpdateInventoryWarehouseQtyOHNewQtyCons(itemcode, non + after, wh);
              // Update the main inventory table with the OH qty from the warehouse adjusted
              InventoryDL.UpdateInventoryQtyFromWarehouseCons(itemcode, "Consignment Stock Adjust");

              InventoryDL.InsertStockAdjustment(wh, itemcode, oldconsoh, Convert.ToDouble(non + after),
                "STOCK ADJUSTMENT", "NA", "Cons Adjustment" + SizeNote(itemcode, wh), 0, null);

              // Generate all the Consignment Trasactions - for this adjustment specifically as no other documenetation will point to this
              if (CreateConsignmentRecords)
              {
                // These prices are read only when consignment records are wanted.
                double SPrice = InventoryDLLINQ.GetLastSellingInvLine(itemcode); // Get last selling prices
                double CPrice = InventoryDLLINQ.GetLastReceivedCostInventory(itemcode); // Need to get cost price

                switch (operand)
                {
                  case "+":
                    // A surplus is recorded as a negative credit at cost, e.g. variance 4,
                    // AfterCons 1 and cost 10 give quantity -5 and amount -50.
                    non = STA.ConsVarQty;
                    Consignment.InsertConsignments("Cons Cred Adjustment", Consignment.DocType.SupplierCredit, itemcode,
                      (non + after) * -1, CPrice, (non + after) * CPrice * -1, "NONE", SupplierNumber, wh,
                      (non + after) * CPrice * -1, "", false, "NA", "NA", "NA");
                    break;
                  case "-":
                    // A shortage is recorded as an invoice at the last selling price with cost
                    // alongside, e.g. variance -3, AfterCons 0, price 20 and cost 12 give quantity
                    // 3, amount 60 and cost 36.
                    non = STA.ConsVarQty * -1;
                    Consignment.InsertConsignments("Cons Inv Adjustment", Consignment.DocType.SupplierInvoice,
                      itemcode, non + after, SPrice, SPrice * (non + after), "NONE", SupplierNumber, wh,
                      CPrice * (non + after), "", false, "NA", "NA", "NA");
                    break;
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          throw;
        }
      }
      return CreditAmt;
    }

    private void bgwAdjust_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Re-enables variance recalculation once the worker has finished.
      IsAdjusting = false;
      if (e.Error != null)
      {
        XtraMessageBox.Show("The adjustment stopped before all lines were written: " + e.Error.Message, "Adjust",
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      // Hidden so the same loaded list cannot be adjusted twice; Get Stock shows it again.
      btnAdjustSelectedStock.Visible = false;
      pgpProcessSalesByStoc.Visible = false;
    }
    #endregion
    #endregion

    #region Consignment Stock View
    private void bbtnGRVs_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // The three menu handlers differ only in the document type passed to frmConsignmentList.
      string itemcode = gvStockAdjust.GetRowCellValue(SelectedRow, "ItemCode").ToString();

      frmConsignmentList frmCL = new frmConsignmentList
      {
        PartNumber = itemcode,
        SupplierNumber = SupplierNumber,
        DT = Consignment.DocType.GRV,
        TransactionStartDate = FromDate.DateTime
      };
      frmCL.ShowDialog();
    }

    private void bbtnInvoices_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      string itemcode = gvStockAdjust.GetRowCellValue(SelectedRow, "ItemCode").ToString();

      frmConsignmentList frmCL = new frmConsignmentList
      {
        PartNumber = itemcode,
        SupplierNumber = SupplierNumber,
        DT = Consignment.DocType.SupplierInvoice,
        TransactionStartDate = FromDate.DateTime
      };
      frmCL.ShowDialog();
    }

    private void bbtnCredits_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      string itemcode = gvStockAdjust.GetRowCellValue(SelectedRow, "ItemCode").ToString();

      frmConsignmentList frmCL = new frmConsignmentList
      {
        PartNumber = itemcode,
        SupplierNumber = SupplierNumber,
        DT = Consignment.DocType.SupplierCredit,
        TransactionStartDate = FromDate.DateTime
      };
      frmCL.ShowDialog();
    }

    private void gvStockAdjust_MouseUp(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        GridHitInfo info = gvStockAdjust.CalcHitInfo(e.Location);
        // Only a right-click on a data cell opens the menu; SelectedRow is set first so the menu
        // handlers act on that row.
        if (info.HitTest == GridHitTest.RowCell)
        {
          // Show custom context menu
          // Store user's selection in a data member to use on menu item processing
          SelectedRow = info.RowHandle;

          pmCons.ShowPopup(Control.MousePosition);
        }
      }

    }
    #endregion

    private void btnPrint_Click(object sender, EventArgs e)
    {
      // Prints the loaded list, whose objects carry the counts entered in the grid.
      MelvinixPrinting.Classes.ConsignmentUsageReport.PrintConsStockAdjustment(ConsStockAdj, SupplierNumber.Trim(), true);
    }
  }
}
