/*
 * Brings the lines of an inter-branch transfer (IBT) onto a purchase order: the user types the IBT
 * number, the form loads the IBT's lines and matches each one to a local item, by item code first
 * and then by barcode (alias lines by alias code, then alias barcode). OK hands back the IBT number
 * and the matched lines (IBTToPOLines) at the IBT's unit cost, for the user's default warehouse.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin.SupplierDocuments
{
    /// <summary>
    /// LoadIBT runs from the Load button or from Enter in the number box. It clears earlier lines,
    /// calls LoadIBTLines with the user's default warehouse and binds the result to the grid.
    /// LoadIBTLines uses one data context and, for each IBT line in ID order, builds an IBTToPO and
    /// searches local stock for it. Import is enabled only after a load returns at least one line.
    /// Clicking it drops unmatched lines after a confirmation and closes with OK, after which the
    /// caller reads IBTNumber and IBTToPOLines.
    /// </summary>
    public class frmImportIBT : XtraForm
    {
        /// <summary>The IBT that was loaded.</summary>
        public string IBTNumber { get; set; } = "";
        /// <summary>The IBT's lines, each matched to a local item.</summary>
        public List<Inventories.IBTToPO> IBTToPOLines { get; set; } = new List<Inventories.IBTToPO>();

        internal readonly TextEdit txtIBTNumber = new TextEdit();
        internal readonly Button btnLoad = new Button();
        internal readonly Label lblInfo = new Label();
        internal readonly DataGridView gridLines = new DataGridView();
        internal readonly Button btnImport = new Button();
        internal readonly Button btnCancel = new Button();

        public frmImportIBT()
        {
            Text = "Import IBT";
            ClientSize = new Size(760, 420);
            StartPosition = FormStartPosition.CenterParent;

            Label lbl = new Label { Text = "IBT Number" };
            lbl.SetBounds(12, 15, 80, 20);
            txtIBTNumber.Name = "txtIBTNumber";
            txtIBTNumber.SetBounds(96, 12, 160, 22);
            txtIBTNumber.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) LoadIBT(); };
            btnLoad.Text = "Load";
            btnLoad.SetBounds(264, 10, 75, 26);
            btnLoad.Click += (s, e) => LoadIBT();
            lblInfo.SetBounds(350, 15, 398, 20);

            ListDialogParts.ListGrid(gridLines, "gridLines", 12, 44, 736, 326);
            gridLines.ReadOnly = true;
            gridLines.AllowUserToAddRows = false;
            // Columns are added by hand with AutoGenerateColumns off, so only the listed IBTToPO
            // properties appear, each bound through DataPropertyName.
            gridLines.AutoGenerateColumns = false;
            AddColumn("SuppItemCode", "IBT Item", 100);
            AddColumn("LocalItemCode", "Local Item", 100);
            AddColumn("Description", "Description", 220);
            AddColumn("AliasItemcode", "Alias", 90);
            AddColumn("Qty", "Qty", 60);
            AddColumn("Cost", "Cost", 70);
            gridLines.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "ItemFound", HeaderText = "Found", Width = 50 });

            ListDialogParts.CornerButton(this, btnImport, "Import", 586, 380, 80, btnImport_Click);
            // Import starts disabled and LoadIBT turns it off again before each attempt, so it is
            // on only after the latest load returned at least one line.
            btnImport.Enabled = false;
            ListDialogParts.CornerButton(this, btnCancel, "Cancel", 668, 380, 80, null);

            Controls.AddRange(new Control[] { lbl, txtIBTNumber, btnLoad, lblInfo, gridLines, btnImport, btnCancel });
        }

        private void AddColumn(string property, string header, int width)
        {
            gridLines.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, Width = width });
        }

        private void LoadIBT()
        {
            string number = (txtIBTNumber.Text ?? "").Trim();
            // Lines are cleared first, so a blank number, a thrown error or a missing IBT leaves
            // the property empty instead of holding the previous IBT's lines.
            IBTToPOLines = new List<Inventories.IBTToPO>();
            btnImport.Enabled = false;
            if (number.Length == 0)
            {
                XtraMessageBox.Show("Enter the IBT number.", "Import IBT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // An empty default warehouse makes each line keep the warehouse recorded on the
                // IBT.
                IBTToPOLines = LoadIBTLines(number, Users.GetUserDefaultWarehouse(melvinix.PubClass.PUserName));
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, "Import IBT", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Null means no such IBT or a cancelled one. An IBT with no lines returns an empty
            // list instead, which is bound and leaves Import disabled.
            if (IBTToPOLines == null)
            {
                IBTToPOLines = new List<Inventories.IBTToPO>();
                lblInfo.Text = "";
                gridLines.DataSource = null;
                XtraMessageBox.Show("IBT " + number + " was not found, or it was cancelled.", "Import IBT", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            IBTNumber = number;
            gridLines.DataSource = IBTToPOLines;
            // For example, 5 lines with 2 unmatched read "5 line(s), 2 not found here"; with none
            // unmatched, only the count shows.
            int notFound = IBTToPOLines.Count(x => !x.ItemFound);
            lblInfo.Text = IBTToPOLines.Count + " line(s)" + (notFound > 0 ? ", " + notFound + " not found here" : "");
            btnImport.Enabled = IBTToPOLines.Count > 0;
        }

        /// <summary>
        /// The lines of the IBT matched to local items, or null when there is no such IBT (or it
        /// was cancelled). Lines are put in warehouse; when it is empty they keep the IBT's.
        /// </summary>
        public static List<Inventories.IBTToPO> LoadIBTLines(string ibtNumber, string warehouse)
        {
            // One data context serves the header, the lines and every item lookup, and is disposed
            // when the method returns.
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                TransfersIBTHeader head = db.TransfersIBTHeaders.FirstOrDefault(x => x.IBTNumber == ibtNumber);
                if (head == null || head.TransactionCancelled)
                {
                    return null;
                }
                List<Inventories.IBTToPO> lines = new List<Inventories.IBTToPO>();
                // Reading in ID order makes the returned list follow the IBT's line order.
                foreach (TransfersIBTLine l in db.TransfersIBTLines.Where(x => x.IBTNumber == ibtNumber).OrderBy(x => x.ID).ToList())
                {
                    // Qty adds the on-hand and consignment transfer quantities, counting each null
                    // as 0, so 4 and null give 4. Cost and AliasCost both start at the IBT's unit
                    // cost.
                    Inventories.IBTToPO line = new Inventories.IBTToPO
                    {
                        SuppItemCode = (l.PartNumber ?? "").Trim(),
                        Description = l.Description,
                        Qty = (l.OHTransQty ?? 0) + (l.ConsTransQty ?? 0),
                        Cost = l.UnitCost,
                        AliasCost = l.UnitCost,
                        TAX = l.TAX,
                        Warehouse = string.IsNullOrEmpty(warehouse) ? (l.Warehouse ?? "").Trim() : warehouse,
                        IsAlias = l.IsAlias,
                        Colour = l.Colour,
                        Size = l.Size
                    };

                    // ItemMatched records only a direct part-number match, while ItemFound below
                    // also counts an item reached through the alias or the barcode.
                    Inventory item = db.Inventories.FirstOrDefault(x => x.PartNumber == line.SuppItemCode);
                    line.ItemMatched = item != null;
                    // For an alias line, a local alias supplies the alias code and barcode and
                    // overrides colour and size. When the part number found nothing, the alias
                    // also gives the item through its own part number. An unknown alias keeps the
                    // IBT's code with AliasItemLocal false.
                    if (l.IsAlias)
                    {
                        string alias = (l.AliasItemcode ?? "").Trim();
                        InventoryAlia a = db.InventoryAlias.FirstOrDefault(x => x.Alias == alias);
                        line.AliasItemLocal = a != null;
                        if (a != null)
                        {
                            line.AliasItemcode = a.Alias.Trim();
                            line.AliasBarcode = a.AliasBarcode;
                            line.Colour = a.Colour;
                            line.Size = a.Size;
                            line.LocalIsAlias = true;
                            if (item == null)
                            {
                                item = db.Inventories.FirstOrDefault(x => x.PartNumber == a.PartNumber);
                            }
                        }
                        else
                        {
                            line.AliasItemcode = alias;
                        }
                    }
                    if (item == null)
                    {
                        // The sending branch may know the item by another code: try its barcode.
                        string barcode = db.Inventories.Where(x => x.PartNumber == line.SuppItemCode).Select(x => x.Barcode).FirstOrDefault();
                        line.SuppBarcode = barcode;
                        if (!string.IsNullOrEmpty(barcode))
                        {
                            item = db.Inventories.FirstOrDefault(x => x.Barcode == barcode);
                        }
                    }
                    // A found item fills the local code, barcode, group, type and serial flag. The
                    // IBT's description is kept unless it is empty, and a null Serialised counts
                    // as not serialised.
                    if (item != null)
                    {
                        line.ItemFound = true;
                        line.LocalItemCode = item.PartNumber.Trim();
                        line.LocalBarcode = item.Barcode;
                        line.SuppBarcode = line.SuppBarcode ?? item.Barcode;
                        line.Description = string.IsNullOrEmpty(line.Description) ? item.Description : line.Description;
                        line.InvGroup = item.InventoryGroup;
                        line.InvType = item.InventoryType;
                        line.IsSerialItem = item.Serialised == true;
                    }
                    else
                    {
                        // An unmatched line shows its IBT code in the Local Item column and stays
                        // unfound, so Import leaves it out.
                        line.LocalItemCode = line.SuppItemCode;
                    }
                    lines.Add(line);
                }
                return lines;
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // A line is left out when no local item was found, or when it is an alias line whose
            // alias is unknown here even though its item was found.
            List<Inventories.IBTToPO> notFound = IBTToPOLines.Where(x => !x.ItemFound || (x.IsAlias && !x.AliasItemLocal)).ToList();
            if (notFound.Count > 0)
            {
                // Answering No keeps the form open with every loaded line still in place.
                if (XtraMessageBox.Show(notFound.Count + " line(s) of IBT " + IBTNumber + " match no item here and are left out:\r\n" + string.Join("\r\n", notFound.Select(x => x.SuppItemCode + " " + x.Description))
                    + "\r\n\r\nImport the other lines?", "Import IBT", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                {
                    return;
                }
                IBTToPOLines = IBTToPOLines.Except(notFound).ToList();
            }
            // If every line was left out and the user still answers Yes, the form closes with OK
            // and an empty list.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
