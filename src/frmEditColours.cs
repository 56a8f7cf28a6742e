/*
 * The colours of one item (ItemCode, Description), opened from ctrlInventoryDetails: add a colour
 * picked from the colour list or typed (a new colour also goes into the colour list), or remove
 * a colour that none of the item's aliases uses. The form and its work are in frmEditItemCodes.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
    public class frmEditColours : frmEditItemCodes
    {
        public ComboBoxEdit cmbColour { get { return cmbCode; } }
        public TextEdit txtColourDesc { get { return txtCodeDesc; } }

        public frmEditColours()
            : base("Colour", "Colours", "Description (new colour)")
        {
        }

        protected override IEnumerable<string> ListCodes(MelvinixDataContext db) => db.InvColours.Select(x => x.Colour);
        protected override bool InList(MelvinixDataContext db, string Colour) => db.InvColours.Any(x => x.Colour.ToUpper() == Colour);
        protected override void InsertInList(string Colour, string Desc) => Inventories.InsertColour(Colour, Desc);
        protected override List<string> ItemCodes(MelvinixDataContext db) => db.InventoryColours.Where(x => x.Itemcode == ItemCode).Select(x => x.ColourCode).OrderBy(x => x).ToList();
        protected override bool ItemHas(MelvinixDataContext db, string Colour) => db.InventoryColours.Any(x => x.Itemcode == ItemCode && x.ColourCode.ToUpper() == Colour);
        protected override bool AliasUses(MelvinixDataContext db, string Colour) => db.InventoryAlias.Any(x => x.Itemcode == ItemCode && x.Colour == Colour);

        protected override void AddToItem(MelvinixDataContext db, string Colour)
        {
            InventoryColour IC = new InventoryColour();
            IC.Itemcode = ItemCode;
            IC.ColourCode = Colour;
            db.InventoryColours.InsertOnSubmit(IC);
        }

        protected override void RemoveFromItem(MelvinixDataContext db, string Colour)
        {
            db.InventoryColours.DeleteAllOnSubmit(db.InventoryColours.Where(x => x.Itemcode == ItemCode && x.ColourCode == Colour).ToList());
        }
    }
}
