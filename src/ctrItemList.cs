/*
 * Searchable inventory item drop-down for the filter screens: shows the descriptions of the items
 * that are not deleted and holds the part number as its value (sleItemList.EditValue, "*" for any
 * item until one is picked).
 */
using System.Linq;
using MelvinixDataLib;

namespace MiraLin
{
    public class ctrItemList : ctrSearchList
    {
        public class ItemRow
        {
            public string PartNumber { get; set; }
            public string Description { get; set; }
        }

        public DevExpress.XtraEditors.SearchLookUpEdit sleItemList => sleList;

        public ctrItemList()
            : base("Item:", "Item",
                   db => db.Inventories.Where(x => !x.Deleted).OrderBy(x => x.PartNumber).Select(x => new ItemRow { PartNumber = x.PartNumber.Trim(), Description = x.Description }).ToList(),
                   "PartNumber", "Description", "Description", "Description", "PartNumber", "Item Code")
        {
            Name = "ctrItemList";
        }
    }
}
