/*
 * Decides which warehouse a new item is stocked in and queues that warehouse row on the form's
 * shared db context. Picture handling loads a chosen file into the editor with a scaled thumbnail,
 * then writes both as bitmap bytes to the item's row through a separate context and reloads the
 * detail. CalcGPMU reads the cost and price boxes, takes tax out of a tax-inclusive retail price,
 * and fills the profit, percentage and markup boxes with coloured bands. User rights hide tabs and
 * buttons according to the current user's flags. The history radio group swaps one history control
 * into a panel and loads it for _Partnumber.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using System.Drawing.Drawing2D;

namespace MiraLin
{
    public partial class ctrlInventoryDetails : DevExpress.XtraEditors.XtraUserControl
    {
        // Resolves which warehouse an item being added should live in, and makes
        // sure one actually gets a warehouse row.
        //
        // Order: the warehouse already set on NewWHItem, then the item's own
        // Division, then the shop default.
        //
        // If none of those match a real warehouse it asks, and if the operator
        // cancels it says so rather than quietly saving an item with no row
        // behind it.
        private string NewItemWarehouse() {
            // Names are read through a short-lived context, then trimmed and blank ones dropped in
            // memory after ToList, so the trimming is not sent to SQL and Match always compares
            // against clean names.
            List<string> Warehouses;
            using (MelvinixDataContext db = new MelvinixDataContext()) {
                Warehouses = (from x in db.WareHouses select x.WarehouseShortName)
                                 .ToList()
                                 .Select(x => (x ?? "").Trim())
                                 .Where(x => x.Length > 0)
                                 .ToList();
            }

            // Returns the canonical casing from Warehouses rather than the candidate
            // text, so a Division stored as "wh" still selects a warehouse recorded
            // as "WH".
            Func<string, string> Match = W => Warehouses.FirstOrDefault(
                x => string.Equals(x, (W ?? "").Trim(), StringComparison.OrdinalIgnoreCase));

            // The chain stops at the first candidate that matches a real warehouse. A null
            // NewWHItem yields null through ?. and Match(null) compares an empty string, which
            // never matches because blank names were filtered out.
            string Result = Match(NewWHItem?.WareHouse) ?? Match(Division) ?? Match(melvinix.PubClass.PMyDefaultWH);

            // The operator is asked only when none of the three candidates matched.
            if (Result == null) {
                XtraMessageBox.Show(
                    "Select the warehouse to add " + NewItem.PartNumber + " to. Every item must be in a warehouse.",
                    "Warehouse", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Only a name that is in Warehouses is accepted from the dialog; a cancelled
                // dialog or an unknown name leaves Result null.
                using (frmSelectWareHouse Frm = new frmSelectWareHouse()) {
                    if (Frm.ShowDialog() == DialogResult.OK) {
                        Result = Match(Frm.SelectedWarehouse);
                    }
                }

                if (Result == null) {
                    XtraMessageBox.Show(
                        "No warehouse was selected. The item was not saved.",
                        "Warehouse", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // A null return means no warehouse was found or chosen, and the warning above has
            // already been shown.
            return Result;
        }

        /// <summary>
        /// Queues the warehouse row for the new item on the form's db context. The row is created
        /// with zero quantities and costs on first use and reused on later calls, so the change set
        /// holds at most one pending InventoryWarehouse insert.
        /// </summary>
        private void AddNewItemWarehouseRow(string Warehouse) {
            if (NewWHItem == null) {
                NewWHItem = new MelvinixDataLib.InventoryWarehouse {
                    OnHandQty = 0,
                    OnOrderQty = 0,
                    LastReceivedCost = 0,
                    Location = "None",
                    Active = 1,
                    Deleted = false,
                    DateOHUpdated = DateTime.Now,
                    ConsOHQty = 0
                };
            }
            // The keys are set on every call, so a row built for an earlier part number or
            // warehouse is repointed rather than left stale.
            NewWHItem.PartNumber = NewItem.PartNumber;
            NewWHItem.WareHouse = Warehouse;

            // Drop any other pending warehouse rows so re-picking does not insert
            // duplicates.
            foreach (MelvinixDataLib.InventoryWarehouse pending in db.GetChangeSet().Inserts.OfType<MelvinixDataLib.InventoryWarehouse>()
                                                                                         .Where(x => x != NewWHItem)
                                                                                         .ToList()) {
                // Every other pending InventoryWarehouse insert on db is queued for deletion,
                // leaving NewWHItem as the only candidate.
                db.InventoryWarehouses.DeleteOnSubmit(pending);
            }

            string Code = NewItem.PartNumber;
            bool Exists;
            using (MelvinixDataContext db2 = new MelvinixDataContext()) {
                // The check runs on a separate context, so it sees only committed rows and nothing
                // pending on db. PartNumber and WareHouse are trimmed on the database side, while
                // Code and Warehouse are compared as given.
                Exists = db2.InventoryWarehouses.Any(x => x.PartNumber.Trim() == Code && x.WareHouse.Trim() == Warehouse);
            }

            // If the pair is already committed, inserting it would duplicate it, so any pending
            // insert of NewWHItem is withdrawn. Otherwise the row is queued once, and Contains
            // guards against a second InsertOnSubmit on repeat calls.
            if (Exists) {
                // Already on the database: make sure no pending duplicate is queued.
                if (db.GetChangeSet().Inserts.Contains(NewWHItem)) {
                    db.InventoryWarehouses.DeleteOnSubmit(NewWHItem);
                }
            } else if (!db.GetChangeSet().Inserts.Contains(NewWHItem)) {
                db.InventoryWarehouses.InsertOnSubmit(NewWHItem);
            }
        }

        /// <summary>
        /// Abandons a new item: bound edits are discarded, the last loaded part is reloaded, and
        /// the view buttons, the read-only part number and the costing rights are restored. IsNew
        /// is cleared before SetCostingRights so the cost and price boxes become read-only and
        /// their update buttons show.
        /// </summary>
        public void CancelAddNewInventoryItem() {
            bsDetails.CancelEdit();
            picEdit.Visible = false;
            picView.Visible = true;
            btnSave.Visible = false;
            btnUpdate.Visible = true;
            LoadInvDetail(_Partnumber);
            NewItemSaved = true;
            IsNew = false;
            txtPartnumber.Properties.ReadOnly = true;
            btnSave.Visible = false;
            btnUpdate.Visible = true;
            btnDuplicateAddNew.Visible = true;
            SetCostingRights();
        }

        private void picImage_EditValueChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// A file that fails to open or decode leaves both picture boxes unchanged and only shows
        /// the error.
        /// </summary>
        private void DisplayImage(string imageName) {
            // Image.FromFile keeps the file locked until the Image is disposed.
            // Load it through a stream instead and keep a copy that does not
            // depend on the underlying file staying open.
            Image LoadedImage;
            try {
                using (FileStream stream = new FileStream(imageName, FileMode.Open, FileAccess.Read)) {
                    using (Image FromFile = Image.FromStream(stream)) {
                        LoadedImage = new Bitmap(FromFile);
                    }
                }
            } catch (Exception ex) {
                XtraMessageBox.Show("This file can't be loaded as a picture.\n\n" + ex.Message,
                                    "Image", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            picImage.Image = LoadedImage;
            // The thumbnail is built from the same loaded copy, so picThumbnail always matches the
            // picture just shown.
            picThumbnail.Image = MakeThumbnail(LoadedImage);
        }

        // Thumbnails for the item grids are 132 wide, scaled from the full
        // picture so the aspect ratio is kept.
        private static Image MakeThumbnail(Image image) {
            if (image == null || image.Width <= 0 || image.Height <= 0) {
                return null;
            }

            const int ThumbWidth = 132;
            // Height keeps the aspect ratio and is at least 1 pixel. A 600x400 picture gives 400 /
            // 600 * 132 = 88, and a 1000x5 strip gives 0.66, which rounds to 1.
            int ThumbHeight = Math.Max(1, Convert.ToInt32(Convert.ToDecimal(image.Height) / Convert.ToDecimal(image.Width) * ThumbWidth));

            Bitmap Thumb = new Bitmap(ThumbWidth, ThumbHeight);
            using (Graphics g = Graphics.FromImage(Thumb)) {
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.High;
                // The whole source rectangle is drawn into the target, so the picture is scaled
                // rather than cropped.
                g.DrawImage(image, new Rectangle(0, 0, ThumbWidth, ThumbHeight), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
            }
            return Thumb;
        }

        /// <summary>
        /// Writes the picture and thumbnail bytes to the item row for _Partnumber through its own
        /// context, separate from the bound db. It then reloads the detail so the screen shows what
        /// was stored.
        /// </summary>
        public void UpdateImageData(byte[] image, byte[] Timage) {
            // A new item has no row in the database yet, so there is nothing
            // to write its picture to.
            if (IsNew) {
                XtraMessageBox.Show("Save the new item before adding its picture.",
                                    "Image", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            using (var db2 = new MelvinixDataContext()) {
                var inv = db2.Inventories.Where(T => T.PartNumber == _Partnumber).FirstOrDefault();
                if (inv == null) {
                    XtraMessageBox.Show("Item " + _Partnumber + " was not found, so its picture was not saved.",
                                        "Image", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Timage can be null when no thumbnail could be made, and assigning it clears the
                // stored thumbnail.
                inv.Picture = image;
                inv.Thumbnail = Timage;

                // Only Picture and Thumbnail were changed on the fetched row, so only those
                // columns are updated.
                db2.SubmitChanges();
            }
            LoadInvDetail(_Partnumber);
        }

        /// <summary>
        /// A picked file is only shown here, not saved; btnUpdateImage writes it to the item.
        /// </summary>
        private void btnLoadImage_Click(object sender, EventArgs e) {
            OpenFileDialog ofd = new OpenFileDialog();
            if (ofd.ShowDialog() != DialogResult.Cancel) {
                _currentFile = ofd.FileName;
                DisplayImage(_currentFile);
                txtImagePath.Text = ofd.FileName;
            }
        }

        private void picImage_MouseUp(object sender, MouseEventArgs e) {
            // Hide every item of the built-in picture menu except Zoom.
            DevExpress.XtraEditors.PictureEdit Edit = sender as DevExpress.XtraEditors.PictureEdit;
            // The popup menu sits in a non-public Menu property of PictureEdit, so it is reached
            // through reflection. Items are matched by caption text, so only one captioned exactly
            // Zoom stays visible.
            foreach (DevExpress.Utils.Menu.DXMenuItem Item in ((typeof(DevExpress.XtraEditors.PictureEdit).GetProperty("Menu", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(Edit, null) as DevExpress.Utils.Menu.DXPopupMenu).Items)) {
                if (Item.Caption != "Zoom") {
                    Item.Visible = false;
                }
            }
        }

        private void btnUpdateImage_Click(object sender, EventArgs e) {
            if (picImage.Image != null) {
                try
                {
                    // Both image data objects need propagating
                    Image Source = picImage.Image;
                    // A missing thumbnail is rebuilt from the full picture so that both byte
                    // arrays are saved together.
                    Image Thumb = picThumbnail.Image ?? MakeThumbnail(Source);

                    using (MemoryStream ms = new MemoryStream()) {
                        // Both images are stored as BMP bytes, whatever format the loaded file
                        // had.
                        Source.Save(ms, ImageFormat.Bmp);
                        ImageData = ms.ToArray();
                    }

                    ThumbImageData = null;
                    if (Thumb != null) {
                        using (MemoryStream ms = new MemoryStream()) {
                            Thumb.Save(ms, ImageFormat.Bmp);
                            ThumbImageData = ms.ToArray();
                        }
                    }

                    // ImageData and ThumbImageData are kept on the control as well as passed on.
                    // UpdateImageData refuses a new item, so nothing is written until the item
                    // exists.
                    UpdateImageData(ImageData, ThumbImageData);
                }
                catch (Exception ex) {
                    // The inner exception's message is shown when there is one, otherwise the
                    // exception's own.
                    XtraMessageBox.Show("The picture was not saved.\n\n" + (ex.InnerException ?? ex).Message,
                                        "Image", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Cost, retail price and barcode boxes are editable only while an item is being added. For
        /// an existing item they are read-only and the update buttons are shown instead.
        /// </summary>
        private void SetCostingRights() {
            txtStandardCost.Properties.ReadOnly = !IsNew;
            txtLastReceivedCost.Properties.ReadOnly = !IsNew;
            txtRetailPrice.Properties.ReadOnly = !IsNew;

            btnUpdateAVGCost.Visible = !IsNew;
            btnUpdateLRC.Visible = !IsNew;
            btnUpdateRetailPrice.Visible = !IsNew;

            // Barcodes
            txtBarcode.Properties.ReadOnly = !IsNew;
        }

        /// <summary>
        /// Applies the user's flags in layers. Master users keep everything. Others lose the
        /// maintenance tabs and selectors without InventoryMaintenance. They lose Costing unless
        /// they may both amend cost and change selling price, and lose Warehouse unless they may
        /// both transfer and maintain warehouses. No later check shows again a tab hidden by an
        /// earlier one.
        /// </summary>
        public void SetUserRights() {
            if (melvinix.PubClass.IsMaster) {
                // Don't hide anything
            } else {
                if (!melvinix.PubClass.InventoryMaintenance) {
                    tabPricing.PageVisible = false;
                    tabWarehouse.PageVisible = false;
                    tabFinancials.PageVisible = false;
                    tabAssembly.PageVisible = false;
                    btnDuplicateAddNew.Visible = false;

                    grpOptions.Enabled = false;

                    cmbItemGroup.Enabled = false;
                    cmbItemType.Enabled = false;
                    cmbItemBrand.Enabled = false;
                    cmbItemCalibre.Enabled = false;
                    cmbItemAction.Enabled = false;
                    leSupplierList.Enabled = false;

                    btnUpdateMargin.Enabled = false;
                } else {
                    btnDuplicateAddNew.Visible = true;
                    // Inside this branch InventoryMaintenance is true, so both buttons are always
                    // shown here.
                    btnChangeItemCode.Visible = melvinix.PubClass.InventoryMaintenance;
                    btnUpdateBarcode.Visible = melvinix.PubClass.InventoryMaintenance;
                }
                if (!melvinix.PubClass.InventoryAmendCostPrice || !melvinix.PubClass.InventoryChangeSellingPrice) {
                    tabCosting.PageVisible = false;
                } else {
                    btnUpdateMargin.Enabled = true;
                }
                if (!melvinix.PubClass.WarehouseTransfer || !melvinix.PubClass.MaintainWarehouse) {
                    tabWarehouse.PageVisible = false;
                }
            }

            // Runs last, so it overrides the visibility set above: a view-only screen never shows
            // btnDuplicateAddNew, whatever the rights.
            btnDuplicateAddNew.Visible = !ViewOnly && (melvinix.PubClass.IsMaster || melvinix.PubClass.InventoryMaintenance);
        }

        /// <summary>
        /// Only a change reported at index 0 switches to edit mode and sets ItemChanged.
        /// </summary>
        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e) {
            // Enable Edit - Disable View Controls
            if (e.Index == 0) {
                picEdit.Visible = true;
                picView.Visible = false;
                ItemChanged = true;
            }
        }

        /// <summary>
        /// Charts bought and sold quantities for _Partnumber. Series 0 takes the bought points and
        /// series 1 the sold points, so the chart needs at least two series.
        /// </summary>
        private void SetUpChart() {
            DataPointsBought = new List<Inventories.ChartDataPoint>();
            DataPointsBought = Inventories.CreateItemDataPoints(Inventories.BoughtSold.Bought, _Partnumber);
            chartStats.Series[0].DataSource = DataPointsBought;

            DataPointsSold = new List<Inventories.ChartDataPoint>();
            DataPointsSold = Inventories.CreateItemDataPoints(Inventories.BoughtSold.Sold, _Partnumber);
            chartStats.Series[1].DataSource = DataPointsSold;
        }

        private void CreateChartPoints() {
        }

        // Percentage of `part` relative to `whole`; zero when `whole` is zero.
        private static double Pct(double part, double whole) {
            // The zero guard keeps infinity and NaN out of the boxes: Pct(5, 0) is 0 and Pct(25,
            // 100) is 25.
            return whole == 0 ? 0 : part / whole * 100;
        }

        /// <summary>
        /// Fills gross profit, GP percentage and markup for the retail and wholesale prices, each
        /// against standard cost and against last received cost. GP percentage is profit over price
        /// and markup is profit over cost. For example, standard cost 80 and a net retail price of
        /// 100 give GP 20.00, 20.00 percent (green) and markup 25.00.
        /// </summary>
        private void CalcGPMU() {
            try {
                double StdCost = 0;
                double RebCost = 0;
                double SellPrice = 0;
                double WholeSale = 0;
                // Default percentage, kept when cmbTaxType names no entry in TaxTypeList.
                decimal Percent = 15;

                MelvinixDataLib.Inventory curItem = (MelvinixDataLib.Inventory)bsDetails.Current;

                double dDefaultMUPerc = 0;

                String TaxType = cmbTaxType.Text;
                MelvinixDataLib.TaxType STaxType = TaxTypeList.Where(x => x.TType == TaxType).FirstOrDefault();
                if(STaxType != null)
                    Percent = Convert.ToDecimal(STaxType.Percentage);

                if (txtStandardCost.Text.ToString() != "")
                {
                    // Each box is rounded to 2 decimals before use; an empty box counts as 0.
                    StdCost = Math.Round(Convert.ToDouble(txtStandardCost.Text.ToString()), 2);
                }
                if (txtLastReceivedCost.Text.ToString() != "")
                {
                    RebCost = Math.Round(Convert.ToDouble(txtLastReceivedCost.Text.ToString()), 2);
                }
                if (txtRetailPrice.Text.ToString() != "")
                {
                    SellPrice = Math.Round(Convert.ToDouble(txtRetailPrice.Text.ToString()), 2);

                    if (TaxInclusiveRetail)
                    {
                        // Takes tax out of a tax-inclusive price. At 15 percent, 115.00 / 1.15 =
                        // 100.00, so Tax is 15.00 and SellPrice becomes 100.00.
                        double Tax = SellPrice - (SellPrice / ((Convert.ToDouble(Percent) / 100) + 1));
                        SellPrice = Math.Round((SellPrice - Tax), 2);
                    }
                }
                if (txtWholesalePrice.Text.ToString() != "")
                {
                    WholeSale = Math.Round(Convert.ToDouble(txtWholesalePrice.Text.ToString()), 2);
                }

                double dCalcGP = Math.Round((SellPrice - StdCost), 2);
                double dCalcPerc = Math.Round(Pct(SellPrice - StdCost, SellPrice), 2);

                dDefaultMUPerc = Math.Round(Pct(SellPrice - StdCost, StdCost), 2);

                txtSTGP.Text = Math.Round(dCalcGP, 2).ToString("N2");
                txtSTGPPerc.Text = Math.Round(dCalcPerc, 2).ToString("N2");
                // Retail GP percentage is coral below 10, bisque from 10 to under 20, and green at
                // 20 or more; GPPError records the coral case.
                txtSTGPPerc.Properties.Appearance.BackColor = dCalcPerc < 10 ? System.Drawing.Color.LightCoral : (dCalcPerc >= 10 && dCalcPerc < 20) ? System.Drawing.Color.Bisque : (dCalcPerc >= 20 ? System.Drawing.Color.LightGreen : System.Drawing.Color.LightGreen);
                GPPError = dCalcPerc < 10;

                txtSTMarkup.Text = Math.Round(dDefaultMUPerc, 2).ToString("N2");

                // *************************************
                double dCalcLCGP = Math.Round((SellPrice - RebCost), 2);
                double dCalcLCPerc = Math.Round(Pct(SellPrice - RebCost, SellPrice), 2);

                double dDefaultMUPercLC = Math.Round(Pct(SellPrice - RebCost, RebCost), 2);

                txtRLRCGP.Text = Math.Round(dCalcLCGP, 2).ToString("N2");
                txtRLCGPPerc.Text = Math.Round(dCalcLCPerc, 2).ToString("N2");
                txtRLCGPPerc.Properties.Appearance.BackColor = dCalcLCPerc < 10 ? System.Drawing.Color.LightCoral : (dCalcLCPerc >= 10 && dCalcLCPerc < 20) ? System.Drawing.Color.Bisque : (dCalcLCPerc >= 20 ? System.Drawing.Color.LightGreen : System.Drawing.Color.LightGreen);
                LCGPPError = dCalcLCPerc < 10;

                txtRLCMU.Text = Math.Round(dDefaultMUPercLC, 2).ToString("N2");

                // *************************************
                if (WholeSale > 0)
                {
                    // Wholesale figures are worked out only for a positive wholesale price.
                    // Otherwise all six wholesale boxes show 0.00, and their colours and error
                    // flags keep their last values.
                    double dCalcWSGP = Math.Round((WholeSale - StdCost), 2);
                    double dCalcWSPerc = Math.Round(Pct(WholeSale - StdCost, WholeSale), 2);

                    double dDefaultWSMUPerc = Math.Round(Pct(WholeSale - StdCost, StdCost), 2);

                    txtWSSGP.Text = Math.Round(dCalcWSGP, 2).ToString("N2");
                    txtWSSGPPerc.Text = Math.Round(dCalcWSPerc, 2).ToString("N2");
                    // Wholesale bands are lower than retail ones: coral below 5, bisque from 5 to
                    // under 15, green at 15 or more.
                    txtWSSGPPerc.Properties.Appearance.BackColor = dCalcWSPerc < 5 ? System.Drawing.Color.LightCoral : (dCalcWSPerc >= 5 && dCalcWSPerc < 15) ? System.Drawing.Color.Bisque : (dCalcWSPerc >= 15 ? System.Drawing.Color.LightGreen : System.Drawing.Color.LightGreen);
                    WSGPPError = dCalcWSPerc < 5;

                    txtWSSMU.Text = Math.Round(dDefaultWSMUPerc, 2).ToString("N2");

                    // *
                    double dCalcWSLCGP = Math.Round((WholeSale - RebCost), 2);
                    double dCalcWSLCPerc = Math.Round(Pct(WholeSale - RebCost, WholeSale), 2);

                    double dDefaultWSLCMUPerc = Math.Round(Pct(WholeSale - RebCost, RebCost), 2);

                    txtWSLCGP.Text = Math.Round(dCalcWSLCGP, 2).ToString("N2");
                    txtWSLCGPPerc.Text = Math.Round(dCalcWSLCPerc, 2).ToString("N2");
                    txtWSLCGPPerc.Properties.Appearance.BackColor = dCalcWSLCPerc < 5 ? System.Drawing.Color.LightCoral : (dCalcWSLCPerc >= 5 && dCalcWSLCPerc < 15) ? System.Drawing.Color.Bisque : (dCalcWSLCPerc >= 15 ? System.Drawing.Color.LightGreen : System.Drawing.Color.LightGreen);
                    WSLGPPError = dCalcWSLCPerc < 5;

                    txtWSLCMU.Text = Math.Round(dDefaultWSLCMUPerc, 2).ToString("N2");
                }
                else
                {
                    txtWSSGP.Text = (0).ToString("N2");
                    txtWSSGPPerc.Text = (0).ToString("N2");
                    txtWSSMU.Text = (0).ToString("N2");

                    txtWSLCGP.Text = (0).ToString("N2");
                    txtWSLCGPPerc.Text = (0).ToString("N2");
                    txtWSLCMU.Text = (0).ToString("N2");
                }

                // Average markup for the item's group, type and category, compared below with the
                // standard-cost markup worked out above.
                double dMUAvg = MelvinixDataLib.InventoryDLLINQ.GetGTBAvgMarkup("", curItem.InventoryGroup, curItem.InventoryType, curItem.InventoryCategory, TaxTypeList);

                // When the average is zero or less, the box keeps its previous colour and tooltip.
                if (dMUAvg > 0)
                {
                    // How far the average lies from this item's markup, as a percent of that
                    // markup. An average of 30 against a markup of 25 gives (30 - 25) / 25 * 100 =
                    // 20, over 10, so coral. An average of 20 gives -20, so bisque. A zero markup
                    // gives 0, so green.
                    double dAlertPerc = dDefaultMUPerc != 0 ? ((dMUAvg - dDefaultMUPerc) / Math.Abs(dDefaultMUPerc)) * 100 : 0;

                    txtDefaultMUPerc.ToolTip = "Average markup for this group: " + Math.Round(dMUAvg, 1).ToString("N1") + "%";

                    if (dAlertPerc < (-10))
                    {
                        this.txtDefaultMUPerc.Properties.Appearance.BackColor = System.Drawing.Color.Bisque;
                    }
                    else if (dAlertPerc > 10)
                    {
                        this.txtDefaultMUPerc.Properties.Appearance.BackColor = System.Drawing.Color.LightCoral;
                    }
                    else
                    {
                        this.txtDefaultMUPerc.Properties.Appearance.BackColor = System.Drawing.Color.LightGreen;
                    }
                }
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Clears the binding source, then rebinds it to the warehouse rows for _Partnumber.
        /// </summary>
        private void LoadWarehouses() {
            bsItemInvWarehouse.Clear();
            bsItemInvWarehouse.DataSource = Inventories.GetItemWareHouses(_Partnumber);
        }

        private void LoadAliases() {
            List<MelvinixDataLib.InventoryAlia> AliasList;
            List<MelvinixDataLib.InventoryColour> ColourList;
            List<MelvinixDataLib.InventorySize> SizeList;

            using (MelvinixDataContext db1 = new MelvinixDataContext()) {
                // Tracking must be switched off before any query runs on this context. With it
                // off, deferred loading is off too, which is why each alias's
                // InventoryAliasWarehouses are fetched eagerly through LoadWith.
                db1.ObjectTrackingEnabled = false;

                DataLoadOptions options = new System.Data.Linq.DataLoadOptions();
                options.LoadWith<MelvinixDataLib.InventoryAlia>(x => x.InventoryAliasWarehouses);

                db1.LoadOptions = options;

                AliasList = db1.InventoryAlias.Where(x => x.Itemcode == _Partnumber)
                                              .OrderBy(x => x.Colour).ToList();

                ColourList = db1.InventoryColours.Where(x => x.Itemcode == _Partnumber)
                                                 .OrderBy(x => x.ColourCode).ToList();

                SizeList = db1.InventorySizes.Where(x => x.Itemcode == _Partnumber)
                                             .OrderBy(x => x.Size).ToList();
            }

            // The lists are bound after the context is disposed; they are plain in-memory lists
            // with their alias warehouses already loaded.
            bsInventoryAlias.DataSource = AliasList;
            bsInventoryColours.DataSource = ColourList;
            bsInventorySize.DataSource = SizeList;

            gvAliases.RefreshData();
        }

        /// <summary>
        /// The year 1900 only carries the month. Month must be 1 to 12 or the DateTime constructor
        /// throws. MMM gives the abbreviated name and MMMM the full name in the current culture.
        /// </summary>
        static string GetMonthName(int Month, bool abbrev) {
            DateTime dt = new DateTime(1900, Month, 1);
            if (abbrev)
                return dt.ToString("MMM");
            return dt.ToString("MMMM");
        }

        private void chkAssembly_CheckedChanged(object sender, EventArgs e) {
            tabAssembly.PageVisible = chkAssembly.Checked;
        }

        private void chkLabourItem_CheckedChanged(object sender, EventArgs e) {
            pnlLabourItems.Visible = chkLabourItem.Checked;
        }

        private void chkSerial_CheckedChanged(object sender, EventArgs e) {
            tabSerialNo.PageVisible = chkSerial.Checked;
        }

        private void chkAliases_CheckedChanged(object sender, EventArgs e) {
            tabAliases.PageVisible = chkAliases.Checked;
        }

        private void rGroupHistory_SelectedIndexChanged(object sender, EventArgs e) {
            // The panel is emptied first so only one history control shows at a time, and each
            // case loads its control for _Partnumber before adding it.
            pnlHistory.Controls.Clear();

            if (sender is DevExpress.XtraEditors.RadioGroup histGroup) {
                // LastIndex keeps the selected index; an index outside 0 to 7 leaves the panel
                // empty.
                LastIndex = histGroup.SelectedIndex;
                switch (histGroup.SelectedIndex) {
                    case 0: // PO's
                        POHistCTL.Dock = DockStyle.Fill;
                        POHistCTL.LoadHistory(_Partnumber);
                        pnlHistory.Controls.Add(POHistCTL);
                        break;
                    case 1: // GRV's
                        GRVHistCTL.Dock = DockStyle.Fill;
                        GRVHistCTL.LoadHistory(_Partnumber);
                        pnlHistory.Controls.Add(GRVHistCTL);
                        break;
                    case 2: // Invoices
                        InvHistCTL.Dock = DockStyle.Fill;
                        InvHistCTL.LoadHistory(_Partnumber);
                        pnlHistory.Controls.Add(InvHistCTL);
                        break;
                    case 3: // Credits
                        CredHistCTL.Dock = DockStyle.Fill;
                        CredHistCTL.LoadHistory(_Partnumber);
                        pnlHistory.Controls.Add(CredHistCTL);
                        break;
                    case 4: // Customer Con's
                        CCVHistCTL.Dock = DockStyle.Fill;
                        CCVHistCTL.LoadHistory(_Partnumber);
                        pnlHistory.Controls.Add(CCVHistCTL);
                        break;
                    case 5: // IBT's
                        IBTHistCTL.Dock = DockStyle.Fill;
                        IBTHistCTL.LoadHistory(_Partnumber);
                        pnlHistory.Controls.Add(IBTHistCTL);
                        break;
                    case 6: // Warehouse Adjustments
                        AdjustCTL.Dock = DockStyle.Fill;
                        AdjustCTL.LoadHistory(_Partnumber);
                        pnlHistory.Controls.Add(AdjustCTL);
                        break;
                    case 7: // Audit Trails
                        AuditTRCTL.Dock = DockStyle.Fill;
                        AuditTRCTL.LoadHistory(_Partnumber);
                        pnlHistory.Controls.Add(AuditTRCTL);
                        break;
                }
            }
        }

        /// <summary>
        /// Indexes 0 to 2 set exactly one of IsMetal, IsWood and IsOther; any other index leaves
        /// the flags as they were.
        /// </summary>
        private void rGroupLabourCheck_SelectedIndexChanged(object sender, EventArgs e) {
            if (sender is DevExpress.XtraEditors.RadioGroup labCheck) {
                switch (labCheck.SelectedIndex) {
                    case 0: // Is Metal
                        IsMetal = true;
                        IsWood = false;
                        IsOther = false;
                        break;
                    case 1: // Is Wood
                        IsMetal = false;
                        IsWood = true;
                        IsOther = false;
                        break;
                    case 2: // Is Other
                        IsMetal = false;
                        IsWood = false;
                        IsOther = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Reloads both chart series from the database for the current part.
        /// </summary>
        private void btnRefreshStats_Click(object sender, EventArgs e) {
            SetUpChart();
        }
    }
}
