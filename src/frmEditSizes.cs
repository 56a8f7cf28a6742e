/*
 * The sizes of one item (ItemCode, Description), opened from ctrlInventoryDetails: add a size
 * picked from the size list or typed (a new size also goes into the size list), or remove
 * a size that none of the item's aliases uses. The form and its work are in frmEditItemCodes.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
    public class frmEditSizes : frmEditItemCodes
    {
        public ComboBoxEdit cmbSize { get { return cmbCode; } }
        public TextEdit txtSizeDesc { get { return txtCodeDesc; } }

        public frmEditSizes()
            : base("Size", "Sizes", "Description")
        {
        }

        protected override IEnumerable<string> ListCodes(MelvinixDataContext db) => db.InvSizes.Select(x => x.Size);
        protected override bool InList(MelvinixDataContext db, string Size) => db.InvSizes.Any(x => x.Size.ToUpper() == Size);
        protected override void InsertInList(string Size, string Desc) => Inventories.InsertSize(Size, Desc);
        protected override List<string> ItemCodes(MelvinixDataContext db) => db.InventorySizes.Where(x => x.Itemcode == ItemCode).Select(x => x.Size).OrderBy(x => x).ToList();
        protected override bool ItemHas(MelvinixDataContext db, string Size) => db.InventorySizes.Any(x => x.Itemcode == ItemCode && x.Size.ToUpper() == Size);
        protected override bool AliasUses(MelvinixDataContext db, string Size) => db.InventoryAlias.Any(x => x.Itemcode == ItemCode && x.Size == Size);

        protected override void AddToItem(MelvinixDataContext db, string Size)
        {
            InventorySize IS = new InventorySize();
            IS.Itemcode = ItemCode;
            IS.Size = Size;
            IS.SizeDesc = (txtSizeDesc.Text ?? "").Trim() == "" ? Size : txtSizeDesc.Text.Trim();
            db.InventorySizes.InsertOnSubmit(IS);
        }

        protected override void RemoveFromItem(MelvinixDataContext db, string Size)
        {
            db.InventorySizes.DeleteAllOnSubmit(db.InventorySizes.Where(x => x.Itemcode == ItemCode && x.Size == Size).ToList());
        }
    }
}
