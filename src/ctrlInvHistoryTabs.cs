/*
 * The item history tabs of ctrlInventoryDetails: each lists one item's rows through its
 * Inventories lookup (purchase orders, GRVs, invoices, CCVs, IBTs, audit trail, adjustments,
 * serial numbers, back orders) in the grid of ctrlInvHistoryBase.
 */

namespace MiraLin
{
    /// <summary>
    /// Tabs without an OpenRow override, such as ctrlInvIBTHistory, ctrlInvAuditTrail and
    /// ctrlInvAdjustmentHistory, keep the empty base version, so double-clicking their rows does
    /// nothing.
    /// </summary>
    public class ctrlInvPOHistory : ctrlInvHistoryBase
    {
        public void LoadHistory(string Partnumber)
        {
            // SetColumns clears the grid's columns and rebuilds them on every load, so calling
            // LoadHistory again for another item gives the same layout. Arguments go as field name
            // then caption, nine pairs here for nine columns, and all of them are shown read-only.
            SetColumns("OrderNumber", "PO No", "OrderDate", "Date", "Supplier", "Supplier", "Qty", "Qty", "Price", "Price",
                "Inclusive", "Inclusive", "GRV", "GRV", "Closed", "Closed", "User", "User");
            // ShowRows records Partnumber in _Partnumber, binds the list to bsHistory and then
            // best-fits the columns to the new rows.
            ShowRows(Partnumber, Inventories.GetItemPOHistory(Partnumber));
        }

        /// <summary>
        /// The base calls this only when the double-clicked grid has a focused row. The cast throws
        /// InvalidCastException if the bound rows are not Inventories.ItemPOHistory.
        /// </summary>
        protected override void OpenRow(object Row)
        {
            clsFormView.ViewPurchaseOrder(((Inventories.ItemPOHistory)Row).OrderNumber, false, false, false, false, false);
        }
    }

    public class ctrlInvGRVHistory : ctrlInvHistoryBase
    {
        public void LoadHistory(string Partnumber)
        {
            SetColumns("GRVNo", "GRV No", "GRVDate", "Date", "OrderNo", "PO No", "Supplier", "Supplier", "Warehouse", "Warehouse",
                "Qty", "Qty", "Price", "Price", "Consignment", "Consignment");
            ShowRows(Partnumber, Inventories.GetItemGRVHistory(Partnumber));
        }

        protected override void OpenRow(object Row)
        {
            // The GRV form opens modeless, so the history tab stays usable while it is open. It is
            // told the GRV already exists, both through IsNewGRV and through GType.
            frmGRVN view = new frmGRVN();
            view.IsNewGRV = false;
            view.GRVNum = ((Inventories.ItemGRVHistory)Row).GRVNo;
            view.GType = MiraLin.Classes.eNums.GRVType.Existing;
            view.Show();
        }
    }

    public class ctrlInvInvoiceHistory : ctrlInvHistoryBase
    {
        public void LoadHistory(string Partnumber)
        {
            SetColumns("InvoiceNo", "Invoice No", "InvoiceDate", "Date", "Customer", "Customer", "Warehouse", "Warehouse",
                "Qty", "Qty", "UnitPrice", "Unit Price", "PayDate", "Paid", "Receipt", "Receipt");
            ShowRows(Partnumber, Inventories.GetItemInvoiceHistory(Partnumber));
        }

        protected override void OpenRow(object Row)
        {
            clsFormView.ViewInvoice(((Inventories.ItemInvoiceHistory)Row).InvoiceNo);
        }
    }

    public class ctrlInvCCVHistory : ctrlInvHistoryBase
    {
        public void LoadHistory(string Partnumber)
        {
            SetColumns("CCVNo", "CCV No", "CCVDate", "Date", "GRVNo", "GRV No", "Supplier", "Supplier", "Warehouse", "Warehouse",
                "Qty", "Qty", "Total", "Total", "Processed", "Processed", "Closed", "Closed", "Cancelled", "Cancelled");
            ShowRows(Partnumber, Inventories.GetItemCCVHistory(Partnumber));
        }

        protected override void OpenRow(object Row)
        {
            // The CCV form is opened modeless, for an existing CCV and not from a supplier, so
            // SupplierNumber is left empty.
            frmCCVN F = new frmCCVN();
            F.CCVNum = ((Inventories.ItemCCVHistory)Row).CCVNo;
            F.IsFromSupplier = false;
            F.IsNewCCV = false;
            F.SupplierNumber = "";
            F.Show();
        }
    }

    public class ctrlInvIBTHistory : ctrlInvHistoryBase
    {
        public void LoadHistory(string Partnumber)
        {
            SetColumns("IBTNo", "IBT No", "IBTDate", "Date", "IBTTo", "To", "AliasItemCode", "Alias", "Warehouse", "Warehouse",
                "OwnQty", "Own Qty", "ConsQty", "Cons Qty", "Total", "Total", "Processed", "Processed", "Cancelled", "Cancelled");
            ShowRows(Partnumber, Inventories.GetItemIBTHistory(Partnumber));
        }
    }

    public class ctrlInvAuditTrail : ctrlInvHistoryBase
    {
        public void LoadHistory(string Partnumber)
        {
            SetColumns("TrailDate", "Date", "Username", "User", "ActionType", "Action", "ObjectType", "Object",
                "OldValue", "Old Value", "NewValue", "New Value", "Reason", "Reason");
            ShowRows(Partnumber, Inventories.GetItemAuditTrail(Partnumber));
        }
    }

    public class ctrlInvAdjustmentHistory : ctrlInvHistoryBase
    {
        public void LoadHistory(string Partnumber)
        {
            SetColumns("AdjustDate", "Date", "User", "User", "Warehouse", "Warehouse", "Reason", "Reason", "Qty", "Qty",
                "CostPrice", "Cost", "SellingPrice", "Selling");
            ShowRows(Partnumber, Inventories.GetItemAdjHistory(Partnumber));
        }
    }

    public class ctrlInvSerialNumbers : ctrlInvHistoryBase
    {
        private bool isFirearm;

        /// <summary>
        /// Set by ctrlInventoryDetails for firearm groups: shows the firearm register id column.
        /// </summary>
        public bool IsFirearm
        {
            get { return isFirearm; }
            // The setter can run before any columns exist. In that case it only stores the flag,
            // and LoadSerialNumber applies the flag after building the columns, so the two calls
            // work in either order.
            set
            {
                isFirearm = value;
                // The lookup by field name returns null until LoadSerialNumber has added the
                // FARegID column, which is why the setter checks before using it.
                if (gvHistory.Columns["FARegID"] != null)
                {
                    gvHistory.Columns["FARegID"].Visible = value;
                }
            }
        }

        public void LoadSerialNumber(string Partnumber)
        {
            SetColumns("SerialNo", "Serial No", "AltSerNo", "Alt Serial No", "Warehouse", "Warehouse", "CostPrice", "Cost",
                "GRVNo", "GRV No", "FARegID", "FA Reg ID");
            // SetColumns makes every column visible, so the stored flag has to be applied again
            // after each rebuild or the register id would show for items that are not firearms.
            gvHistory.Columns["FARegID"].Visible = isFirearm;
            ShowRows(Partnumber, Inventories.GetItemSerialNumbers(Partnumber));
        }
    }

    public class ctrlInventBO : ctrlInvHistoryBase
    {
        public void LoadBackOrders(string Partnumber)
        {
            SetColumns("BOnumber", "BO No", "BODate", "Date", "CustNo", "Customer No", "CustName", "Customer", "Required", "Required",
                "Received", "Received", "PONo", "PO No", "GRVNo", "GRV No", "InvoiceNo", "Invoice No", "RequiredDate", "Required By");
            ShowRows(Partnumber, Inventories.GetItemBOrders(Partnumber));
        }

        protected override void OpenRow(object Row)
        {
            // A back order with a null or empty InvoiceNo opens nothing when double-clicked.
            string InvoiceNo = ((Inventories.ItemBackOrders)Row).InvoiceNo;
            if (!string.IsNullOrEmpty(InvoiceNo))
            {
                clsFormView.ViewInvoice(InvoiceNo);
            }
        }
    }
}
