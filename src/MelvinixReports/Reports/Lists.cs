using MelvinixPrinting;

namespace MelvinixReports.Reports
{
    /// <summary>The inventory code lists (groups, types, brands, group-type links) the code maintenance screen previews.</summary>
    public class rptGroupList : ListReport { public rptGroupList() : base("Inventory Groups") { } }

    public class rptTypesList : ListReport { public rptTypesList() : base("Inventory Types") { } }

    public class rptBrandsList : ListReport { public rptBrandsList() : base("Inventory Brands") { } }

    /// <summary>Each group (GroupTypeList) with its types (TypeList) under it.</summary>
    public class rptGroupTypeListNew : ListReport
    {
        public rptGroupTypeListNew() : base("Inventory Groups and Types")
        {
            Columns("Group:Group");
            Nested(this, "Types", null, "TypeList", "Types:Type");
        }
    }

    /// <summary>Sales of a supplier's items in a period, with the filters and working days the screen passes.</summary>
    public class rptSalesbySupplier : DocReport
    {
        public rptSalesbySupplier() : base("Sales by Supplier", "InvType", "InvBrand", "DateFrom", "DateTo", "NoOfWorkingDays")
        {
            Lines("Type: [Parameters.InvType]   Brand: [Parameters.InvBrand]", "From [Parameters.DateFrom] to [Parameters.DateTo]   Working days: [Parameters.NoOfWorkingDays]");
            Columns("ItemCode:Item Code", "Description:Description", "InventoryType:Type", "Brand:Brand", "QtySold:Qty Sold", "SalesTotal:Sales:0.00", "CostTotal:Cost:0.00",
                    "OnHand:On Hand", "AvgDailySales:Avg/Day:0.###");
        }
    }
}
