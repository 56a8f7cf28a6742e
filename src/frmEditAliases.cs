/*
 * The colour/size variants (aliases) of one item, opened from ctrlInventoryDetails with the item's
 * code, description, selling price and last received cost. Create makes an alias, with a new
 * barcode, for every colour and size pair of the item that has none yet, costed and priced as the
 * item; the grid edits the aliases' barcodes, cost and selling; Delete removes an alias that
 * holds no stock and was never sold.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
    /// <summary>
    /// A grid dialog over the aliases of ItemCode. The base's bsRows feeds the grid, and every
    /// button works through the one data context db and the loaded AliasList.
    /// </summary>
    public class frmEditAliases : frmGridDialog
    {
        /// <summary>
        /// The caller sets ItemCode, Description, Selling and LRC before the form loads. Load shows
        /// the first two, and Create copies Selling and LRC into each new alias as AltSelling and
        /// AltCost.
        /// </summary>
        public string ItemCode = "";
        public string Description = "";
        public double Selling = 0;
        public double LRC = 0;

        /// <summary>
        /// Replaced on each LoadAliases. The objects in AliasList belong to it, so grid edits to
        /// them are written by its next SubmitChanges, whichever button makes that call.
        /// </summary>
        MelvinixDataContext db;
        List<InventoryAlia> AliasList = new List<InventoryAlia>();

        public SimpleButton btnCreate;
        public SimpleButton btnSave;
        public SimpleButton btnDelete;

        public BindingSource bsAliases { get { return bsRows; } }

        public frmEditAliases()
            : base("lblItem", "Aliases",
                NewColumn("Alias", "Alias", 0, false),
                NewColumn("Colour", "Colour", 1, false),
                NewColumn("Size", "Size", 2, false),
                NewColumn("AliasBarcode", "Barcode", 3, true),
                NewColumn("AltCost", "Cost", 4, true),
                NewColumn("AltSelling", "Selling", 5, true),
                NewColumn("OnHandQty", "On Hand", 6, false),
                NewColumn("ConsOnHandQty", "Cons On Hand", 7, false))
        {
            InitializeComponent();
        }

        private void frmEditAliases_Load(object sender, EventArgs e)
        {
            lblTop.Text = ItemCode + "  " + Description;
            LoadAliases();
        }

        private void LoadAliases()
        {
            db = new MelvinixDataContext();
            // The list, not the query, is bound, so the grid and btnCreate's existing-pair check
            // see the same objects, ordered by colour and then by size.
            AliasList = db.InventoryAlias.Where(x => x.Itemcode == ItemCode).OrderBy(x => x.Colour).ThenBy(x => x.Size).ToList();
            bsRows.DataSource = AliasList;
        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            List<string> Colours = db.InventoryColours.Where(x => x.Itemcode == ItemCode).Select(x => x.ColourCode).ToList();
            List<string> Sizes = db.InventorySizes.Where(x => x.Itemcode == ItemCode).Select(x => x.Size).ToList();
            // An item with neither colours nor sizes gets no aliases. With only one kind, the
            // other becomes the single value NA, so colours RED and BLUE with no sizes give the
            // pairs RED-NA and BLUE-NA.
            if (Colours.Count == 0 && Sizes.Count == 0)
            {
                XtraMessageBox.Show("Add the item's colours or sizes first.", "Aliases", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Colours.Count == 0) Colours.Add("NA");
            if (Sizes.Count == 0) Sizes.Add("NA");

            List<InventoryAlia> Added = new List<InventoryAlia>();
            // Both sides are trimmed, upper-cased and de-duplicated, so " red" and "RED" make one
            // pair. The check below normalises stored aliases the same way, so for item AB1 only
            // AB1-BLUE-NA is added when AB1-RED-NA exists.
            foreach (string Colour in Colours.Select(x => x.Trim().ToUpper()).Distinct())
            {
                foreach (string Size in Sizes.Select(x => x.Trim().ToUpper()).Distinct())
                {
                    if (AliasList.Any(x => (x.Colour ?? "").Trim().ToUpper() == Colour && (x.Size ?? "").Trim().ToUpper() == Size))
                    {
                        continue;
                    }
                    InventoryAlia IA = new InventoryAlia();
                    // The alias name uses the trimmed item code, while Itemcode and PartNumber
                    // keep ItemCode as given.
                    IA.Alias = ItemCode.Trim() + "-" + Colour + "-" + Size;
                    IA.Itemcode = ItemCode;
                    IA.PartNumber = ItemCode;
                    IA.Colour = Colour;
                    IA.Size = Size;
                    IA.AliasBarcode = "";
                    IA.AltCost = LRC;
                    IA.AltSelling = Selling;
                    IA.LastReceivedDate = DateTime.Now;
                    IA.LastSellingDate = DateTime.Now;
                    db.InventoryAlias.InsertOnSubmit(IA);
                    Added.Add(IA);
                }
            }
            if (Added.Count == 0)
            {
                XtraMessageBox.Show("Every colour and size of the item already has an alias.", "Aliases", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Submitted before the barcode and warehouse calls, so those calls find the new
            // aliases stored. Grid edits already pushed into the loaded aliases go out with this
            // same submit.
            db.SubmitChanges();
            foreach (InventoryAlia IA in Added)
            {
                CreateBarcodes.GenerateAliasBarcode(IA.Itemcode, IA.Colour, IA.Size);
            }
            // Each new alias gets its row in every warehouse the item is in, so its quantities can be adjusted.
            foreach (string WH in db.InventoryWarehouses.Where(x => x.PartNumber == ItemCode).Select(x => x.WareHouse).ToList())
                Inventories.AddAliasesToWarehouse(ItemCode, WH);
            // Flags the item as having aliases; btnDelete sets the flag back to 0 when the item's
            // last alias is deleted.
            Inventories.UpdateInventoryIsAlias(ItemCode, 1);
            LoadAliases();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // PostGrid and EndEdit push a cell still being edited into its alias object before the
            // barcodes are read.
            PostGrid();
            bsRows.EndEdit();
            foreach (InventoryAlia IA in AliasList)
            {
                string Barcode = (IA.AliasBarcode ?? "").Trim();
                IA.AliasBarcode = Barcode;
                // Empty barcodes are not looked up. The alias's own ID goes to the lookup, and a
                // non-null answer is the text that completes the warning.
                string InUse = Barcode == "" ? null : InventoryDLLINQ.FindCodeInUse(Barcode, "", IA.ID);
                if (InUse != null)
                {
                    XtraMessageBox.Show("The barcode " + Barcode + " of " + IA.Alias + " is already " + InUse + ".", "Aliases", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The first barcode found in use stops the save and nothing is submitted,
                    // though barcodes already trimmed stay trimmed in the objects.
                    return;
                }
            }
            db.SubmitChanges();
            LoadAliases();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            InventoryAlia IA = bsRows.Current as InventoryAlia;
            if (IA == null)
            {
                return;
            }
            // OnOrderQty is checked as well, although it has no grid column.
            if (IA.OnHandQty != 0 || IA.ConsOnHandQty != 0 || IA.OnOrderQty != 0 || InventoryAliasDL.AliasEverSold(ItemCode, IA.Alias, ""))
            {
                XtraMessageBox.Show("The alias " + IA.Alias + " has stock or sales and cannot be deleted.", "Aliases", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (XtraMessageBox.Show("Delete the alias " + IA.Alias + "?", "Aliases", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // The alias's warehouse rows, matched by alias name, are queued with the alias, so
            // both go out in one SubmitChanges.
            db.InventoryAliasWarehouses.DeleteAllOnSubmit(db.InventoryAliasWarehouses.Where(x => x.Alias == IA.Alias).ToList());
            db.InventoryAlias.DeleteOnSubmit(IA);
            db.SubmitChanges();
            // Checked against the database after the submit, so deleting the last alias clears the
            // flag that btnCreate sets.
            if (!db.InventoryAlias.Any(x => x.Itemcode == ItemCode))
            {
                Inventories.UpdateInventoryIsAlias(ItemCode, 0);
            }
            LoadAliases();
        }

        /// <summary>
        /// The three buttons sit left to right at 6, 142 and 228, and the base's Close is moved to
        /// 314, after them in pnlButtons.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCreate = NewButton("btnCreate", "Create Missing Aliases", 6, 130, this.btnCreate_Click);
            this.btnSave = NewButton("btnSave", "Save", 142, 80, this.btnSave_Click);
            this.btnDelete = NewButton("btnDelete", "Delete", 228, 80, this.btnDelete_Click);
            this.SuspendLayout();
            this.btnClose.Location = new Point(314, 6);
            this.btnClose.Size = new Size(80, 26);
            this.pnlButtons.Controls.AddRange(new Control[] { this.btnCreate, this.btnSave, this.btnDelete, this.btnClose });
            this.ClientSize = new Size(640, 360);
            this.Name = "frmEditAliases";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Item Aliases";
            this.Load += new EventHandler(this.frmEditAliases_Load);
            this.ResumeLayout(false);
        }
    }
}
