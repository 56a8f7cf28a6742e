using DevExpress.XtraReports.UI;
using MelvinixPrinting;
using System.Windows.Forms;

namespace MiraLin.Reports
{
    /// <summary>GRV list by supplier: the GRVs, their lines by type (DetailReportTypes) and each type's items (DetailReportItems).</summary>
    public class rptGRVList : DocReport
    {
        public DetailReportBand DetailReportTypes;
        public DetailReportBand DetailReportItems;

        public rptGRVList() : base("GRV List", "DateFrom", "DateTo", "ReportType")
        {
            Lines("[Parameters.ReportType]", "From [Parameters.DateFrom] to [Parameters.DateTo]");
            Columns("GRVDate:Date", "GRVNumber:GRV", "OrderNumber:Order", "SupplierNumber:Supplier", "SupplierName:Name", "ByUser:User", "Exclusive:Exclusive:0.00",
                    "Inclusive:Inclusive:0.00", "TotalSalesPerc:Sales %:0.##");
            DetailReportTypes = Nested(this, "By type", null, "FilterItems");
            DetailReportItems = Nested(DetailReportTypes, "Items", null, "ItemsDetail");
        }
    }

    /// <summary>GRV summary: one line a GRV in the order the screen sorted them.</summary>
    public class rptGRVListRaw : DocReport
    {
        public rptGRVListRaw() : base("GRV Summary", "DateFrom", "DateTo", "ReportType")
        {
            Lines("[Parameters.ReportType]", "From [Parameters.DateFrom] to [Parameters.DateTo]");
            Columns("GRVDate:Date", "GRVNumber:GRV", "OrderNumber:Order", "SupplierName:Supplier", "ByUser:User", "Exclusive:Exclusive:0.00", "Inclusive:Inclusive:0.00");
        }
    }

    /// <summary>GRV items with what became of them: sold, transferred, returned, and what is left.</summary>
    public class rptGRVListExport : DocReport
    {
        public rptGRVListExport() : this("GRV List Export") { }

        protected rptGRVListExport(string title) : base(title, "DateFrom", "DateTo")
        {
            Lines("From [Parameters.DateFrom] to [Parameters.DateTo]");
            Columns("GRVDate:Date", "GRVNumber:GRV", "ItemCode:Item Code", "InventoryType:Type", "GRVQty:GRV Qty", "GRVTotal:GRV Total:0.00", "SalesQty:Sold", "SalesTotal:Sales:0.00",
                    "IBTQty:IBT", "CCVQty:CCV", "OnHandQty:On Hand", "SalesPerc:Sales %:0.##");
        }
    }

    public class rptGRVListExportReturn : rptGRVListExport
    {
        public rptGRVListExportReturn() : base("GRV List Export Returns") { }
    }

    /// <summary>Purchase orders of a period.</summary>
    public class rptPOList : DocReport
    {
        public rptPOList() : base("Purchase Order List", "DateFrom", "DateTo")
        {
            Lines("From [Parameters.DateFrom] to [Parameters.DateTo]");
            Columns("OrderNumber:Order", "OrderDate:Date", "SupplierNumber:Supplier", "SupplierName:Name", "EDDate:Expected", "Exclusive:Exclusive:0.00", "Inclusive:Inclusive:0.00",
                    "User:User", "GRV:GRV", "Completed:Completed", "Cancelled:Cancelled");
        }
    }

    /// <summary>Stock quantity analysis of the integrity screen (its list in bsData).</summary>
    public class rptInvIntegrityAnalized : ListReport
    {
        public rptInvIntegrityAnalized() : base("Inventory Quantity Analysis", "CompanyTradingName")
        {
            Lines("[Parameters.CompanyTradingName]");
        }
    }

    /// <summary>The refund slip (till printer) from the refund's details.</summary>
    public class rptRefundSmall : DocReport
    {
        public rptRefundSmall() : this("Refund") { }

        protected rptRefundSmall(string title) : base(title, "Company")
        {
            Lines("[Parameters.Company]");
        }
    }

    /// <summary>The refund slip of a bank-transfer refund.</summary>
    public class rptRefundSmallBT : rptRefundSmall
    {
        public rptRefundSmallBT() : base("Refund by Bank Transfer")
        {
            Note("Refund to be paid into the customer's bank account.", "Customer signature: ____________________");
        }
    }

    /// <summary>The cash-up: the summary, by drawer (user) or by payment, and by warehouse.</summary>
    public class rptValreRio : DocReport
    {
        public BindingSource bsValrerioSummary = new BindingSource();
        public BindingSource bsValreRioUserInfo = new BindingSource();
        public BindingSource bsValreRioWarehouseInfo = new BindingSource();
        public BindingSource bsPayment = new BindingSource();
        public DetailReportBand ReportByDrawer;
        public DetailReportBand ReportByPMT;

        public rptValreRio() : base("Cash Up", "Company", "DateFrom", "DateTo")
        {
            DataSource = bsValrerioSummary;
            Lines("[Parameters.Company]", "From [Parameters.DateFrom] to [Parameters.DateTo]");
            ReportByDrawer = Section("By drawer", bsValreRioUserInfo);
            ReportByPMT = Section("By payment", bsPayment);
            Section("By warehouse", bsValreRioWarehouseInfo);
        }
    }

    /// <summary>An item's movements since a date, with its on-hand quantities (parameters 0-6, set by position).</summary>
    public class rptStockItemAnalysis : ListReport
    {
        public rptStockItemAnalysis() : base("Stock Item Analysis", "ItemCode", "Description", "OnHand", "ConsOnHand", "OnHandUnits", "ConsOnHandUnits", "Units")
        {
            Lines("[Parameters.ItemCode] [Parameters.Description]", "On hand: [Parameters.OnHand]   Consignment: [Parameters.ConsOnHand]   Units: [Parameters.Units]",
                  "On hand in units: [Parameters.OnHandUnits]   Consignment in units: [Parameters.ConsOnHandUnits]");
        }
    }

    /// <summary>Stock moved from the listed items to another item (parameter 0: that item).</summary>
    public class rptStockTransfer : ListReport
    {
        public rptStockTransfer() : base("Stock Transfer", "Item")
        {
            Lines("To: [Parameters.Item]");
        }
    }
}
