/*
 * The item scan line as a hosting document sees it (ctrlItemScanLine implements it explicitly):
 * the pricing switches, the scan box and the line built from the last scan.
 */
namespace MiraLin
{
    public interface IItemScanLine
    {
        bool AllowSerialItemSelect { get; set; }
        bool CustVatable { get; set; }
        bool IsWholesale { get; set; }
        MelvinixDataLib.InventoryDLLINQ.ItemScannedLine ISCLine { get; set; }
        DevExpress.XtraEditors.TextEdit txtScanLine { get; set; }
    }
}
