/*
 * Drives the picture, rights, costing-margin, history and save/update parts of the inventory
 * detail control. A chosen image file is shown in picImage along with a 132-pixel-wide thumbnail.
 * On request both are turned into BMP bytes and written to the matching Inventory row, then
 * LoadInvDetail reloads the item. CalcGPMU turns the cost and price editors into gross-profit,
 * percentage and markup fields, colour-coded against fixed thresholds. Save inserts a new item and
 * its warehouse row through the shared db context, while Update submits edits to the current item.
 * Both then reload the item, so the bindings show what was stored.
 */
using System;
using System.Data;
using System.Reflection;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using System.IO;
using MelvinixDataLib;
using MelvinixMyBonus;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using AccImportExport;
using System.Data.Linq.SqlClient;
using System.Data.Linq;
using MelvinixReports;
using DevExpress.XtraCharts;
using melvinix;
using MiraLin;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraPdfViewer;
using MelvinixAccount;
using MelvinixAccount.Classes.TaxTypes;

namespace MiraLin
{
    public partial class ctrlInventoryDetails : DevExpress.XtraEditors.XtraUserControl
    {
        
        /// <summary>
        /// Shows the image file in picImage and builds a scaled copy for picThumbnail. Each old
        /// image is disposed only after its replacement is assigned, so a box never holds a
        /// disposed image. GDI+ throws OutOfMemoryException when a file is not a readable image
        /// format, which is why that exception means an invalid image here.
        /// </summary>
        private void DisplayImage(string imageName)
        {
            Image img;
            try
            {
                img = Image.FromFile(imageName);
            }
            catch (OutOfMemoryException)
            {
                XtraMessageBox.Show("The selected file is not a valid image.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (img != null)
            {
                Image oldImage = picImage.Image;
                picImage.Image = img;
                if (oldImage != null) oldImage.Dispose();
                // The thumbnail is drawn from a second copy loaded from the same file, and that
                // copy is disposed at the end of the method.
                var image = Image.FromFile(imageName);

                // The thumbnail width is fixed and the height keeps the original aspect ratio. For
                // an 800x600 image the divider is 0.75, so the thumbnail is 132x99.
                int thumbWidth = 132;
                int originalWidth = image.Width;
                int originalHeight = image.Height;
                decimal divider = Convert.ToDecimal(originalHeight) / Convert.ToDecimal(originalWidth);
                int thumbHeight = Convert.ToInt32(divider * thumbWidth);

                Bitmap bmpThumbnail = new Bitmap(thumbWidth, thumbHeight);
                Graphics grpthumb = Graphics.FromImage(bmpThumbnail);
                grpthumb.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                grpthumb.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                grpthumb.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                Rectangle destination = new Rectangle(0, 0, thumbWidth, thumbHeight);
                // Draws the whole source rectangle into the smaller destination, so the image is
                // scaled rather than cropped.
                grpthumb.DrawImage(image, destination, 0, 0, originalWidth, originalHeight, GraphicsUnit.Pixel);
                grpthumb.Dispose();
                Image oldThumb = picThumbnail.Image;
                picThumbnail.Image = bmpThumbnail;
                if (oldThumb != null) oldThumb.Dispose();
                image.Dispose();
            }
        }

        /// <summary>
        /// Writes the full image bytes and thumbnail bytes to the Inventory row whose PartNumber
        /// equals _Partnumber. A short-lived data context is used for this, not the control's
        /// shared db. LoadInvDetail is called afterwards, so the control shows the stored values.
        /// </summary>
        public void UpdateImageData(byte[] image, byte[] Timage)
        {
            Inventory g = new Inventory();
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // The bound current item is given _Partnumber before the lookup, so the bound
                // record and the queried row refer to the same item code.
                Inventory inv = (Inventory)bsDetails.Current;
                inv.PartNumber = _Partnumber;
                g = db.Inventories.Where(T => T.PartNumber == _Partnumber).FirstOrDefault<Inventory>();
                g.Picture = image;
                g.Thumbnail = Timage;
                db.SubmitChanges();
            }
            LoadInvDetail(_Partnumber);
        }

        /// <summary>
        /// If the user does not cancel, remembers the chosen path in _currentFile, previews it, and
        /// shows the path in txtImagePath. Nothing is saved until the update button is pressed.
        /// </summary>
        private void btnLoadImage_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            DialogResult result = openFileDialog.ShowDialog();
            if (result != DialogResult.Cancel)
            {
                _currentFile = openFileDialog.FileName;
                DisplayImage(_currentFile);
                txtImagePath.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// On mouse up, reads the PictureEdit's non-public Menu property by reflection and hides
        /// every context-menu item whose caption is not "Zoom". This leaves only zooming available
        /// from the picture's menu.
        /// </summary>
        private void picImage_MouseUp(object sender, MouseEventArgs e)
        {
            PictureEdit picture = sender as PictureEdit;
            DevExpress.Utils.Menu.DXPopupMenu popupMenu1 = new DevExpress.Utils.Menu.DXPopupMenu();
            PropertyInfo propertyMenu = typeof(PictureEdit).GetProperty("Menu", BindingFlags.Instance | BindingFlags.NonPublic);
            popupMenu1 = propertyMenu.GetValue(picture, null) as DevExpress.Utils.Menu.DXPopupMenu;
            foreach (DevExpress.Utils.Menu.DXMenuItem item in ((DevExpress.Utils.Menu.DXSubMenuItem)popupMenu1).Items)
            {
                if (item.Caption != "Zoom")
                {
                    item.Visible = false;
                }
            }
        }

        /// <summary>
        /// Only acts when a picture is showing. The image and thumbnail currently on screen are
        /// encoded as BMP into separate byte arrays, stored in ImageData and ThumbImageData, then
        /// passed to UpdateImageData.
        /// </summary>
        private void btnUpdateImage_Click(object sender, EventArgs e)
        {
            if (picImage.Image != null)
            {
                Image image = picImage.Image;
                Image thumb = picThumbnail.Image;
                using (MemoryStream ms = new MemoryStream())
                {
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                    ImageData = ms.ToArray();
                }
                using (MemoryStream ms = new MemoryStream())
                {
                    thumb.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                    ThumbImageData = ms.ToArray();
                }
                UpdateImageData(ImageData, ThumbImageData);
            }
        }

        /// <summary>
        /// For a new item, the cost, retail price and barcode editors stay editable and the
        /// separate update buttons are hidden. For an existing item, the editors are read-only and
        /// changes go through those update buttons.
        /// </summary>
        private void SetCostingRights()
        {
            txtStandardCost.Properties.ReadOnly = IsNew ? false : true;
            txtLastReceivedCost.Properties.ReadOnly = IsNew ? false : true;
            txtRetailPrice.Properties.ReadOnly = IsNew ? false : true;
            btnUpdateAVGCost.Visible = IsNew ? false : true;
            btnUpdateLRC.Visible = IsNew ? false : true;
            btnUpdateRetailPrice.Visible = IsNew ? false : true;
            txtBarcode.Properties.ReadOnly = IsNew ? false : true;
        }

        /// <summary>
        /// Master users skip every check in the block below. Other users lose pages and controls
        /// for each permission they lack. Several permission pairs hide a tab when either
        /// permission in the pair is missing.
        /// </summary>
        public void SetUserRights()
        {
            if (!melvinix.PubClass.IsMaster)
            {
                if (!melvinix.PubClass.InventoryMaintenance)
                {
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
                }
                else
                {
                    btnDuplicateAddNew.Visible = true;
                    btnChangeItemCode.Visible = melvinix.PubClass.InventoryMaintenance;
                    btnUpdateBarcode.Visible = melvinix.PubClass.InventoryMaintenance;
                }
                if (!melvinix.PubClass.InventoryAmendCostPrice || !melvinix.PubClass.InventoryChangeSellingPrice)
                {
                    tabCosting.PageVisible = false;
                }
                else
                {
                    btnUpdateMargin.Enabled = true;
                }
                if (!melvinix.PubClass.WarehouseTransfer || !melvinix.PubClass.MaintainWarehouse)
                {
                    tabWarehouse.PageVisible = false;
                }
            }
            // Runs for every user and has the final say over btnDuplicateAddNew. It is hidden in
            // view-only mode; otherwise it shows only for a master or a user with inventory
            // maintenance rights.
            btnDuplicateAddNew.Visible = ViewOnly ? false : (melvinix.PubClass.IsMaster || melvinix.PubClass.InventoryMaintenance);
        }

        /// <summary>
        /// A change reported at list index 0 switches the picture area to edit mode and sets
        /// ItemChanged.
        /// </summary>
        private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            if (e.Index == 0)
            {
                picEdit.Visible = true;
                picView.Visible = false;
                ItemChanged = true;
            }
        }

        /// <summary>
        /// Series 0 of chartStats is bound to the bought data points and series 1 to the sold data
        /// points, both for _Partnumber.
        /// </summary>
        private void SetUpChart()
        {
            DataPointsBought = new List<Inventories.ChartDataPoint>();
            DataPointsBought = Inventories.CreateItemDataPoints(Inventories.BoughtSold.Bought, _Partnumber);
            chartStats.Series[0].DataSource = DataPointsBought;

            DataPointsSold = new List<Inventories.ChartDataPoint>();
            DataPointsSold = Inventories.CreateItemDataPoints(Inventories.BoughtSold.Sold, _Partnumber);
            chartStats.Series[1].DataSource = DataPointsSold;
        }

        private void CreateChartPoints()
        {

        }

        /// <summary>
        /// Fills the profit fields from the on-screen cost and price editors. An empty editor
        /// counts as 1.00. Gross profit is price minus cost, GP% is profit over price, and markup
        /// is profit over cost. Any exception, including Single failing when the tax type matches
        /// no entry or several, is swallowed, and the fields keep their earlier values.
        /// </summary>
        private void CalcGPMU()
        {
            try
            {
                double StdCP = 1.00;
                double LstCP = 1.00;
                double RetP = 1.00;
                double WholeP = 1.00;

                decimal GST = 14;
                Inventory inv = (Inventory)bsDetails.Current;
                double DefaultMarkup = 0;

                string TaxType = cmbTaxType.Text;
                // The tax percentage comes from TaxTypeList, using the entry whose TType equals
                // the combo text. It replaces the initial value of 14.
                var TaxRate = (from t in TaxTypeList where t.TType == TaxType select t.Percentage).Single();
                GST = Convert.ToDecimal(TaxRate);

                if (txtStandardCost.Text.ToString() != "")
                {
                    StdCP = Math.Round(Convert.ToDouble(txtStandardCost.Text.ToString()), 2);
                }
                if (txtLastReceivedCost.Text.ToString() != "")
                {
                    LstCP = Math.Round(Convert.ToDouble(txtLastReceivedCost.Text.ToString()), 2);
                }
                if (txtRetailPrice.Text.ToString() != "")
                {
                    RetP = Math.Round(Convert.ToDouble(txtRetailPrice.Text.ToString()), 2);

                    // A tax-inclusive retail price is stripped of tax before margins are worked
                    // out. With 15% tax and a retail price of 115, GSTAmm = 115 - 115/1.15 = 15,
                    // so RetP becomes 100.
                    if (TaxInclusiveRetail)
                    {
                        double GSTAmm = RetP - (RetP / ((Convert.ToDouble(GST) / 100) + 1));
                        RetP = Math.Round(RetP - GSTAmm, 2);
                    }

                }
                if (txtWholesalePrice.Text.ToString() != "")
                {
                    WholeP = Math.Round(Convert.ToDouble(txtWholesalePrice.Text.ToString()), 2);
                }

                // With RetP 100 and standard cost 60, StGP is 40, StGPPerc is 40 and DefaultMarkup
                // is 66.67.
                double StGP = Math.Round(RetP - StdCP, 2);
                double StGPPerc = Math.Round(((RetP - StdCP) / RetP) * 100, 2);
                                
                DefaultMarkup = Math.Round(((RetP - Convert.ToDouble(StdCP)) / Convert.ToDouble(StdCP)) * 100, 2);

                txtSTGP.Text = Math.Round(StGP, 2).ToString("N2");
                txtSTGPPerc.Text = Math.Round(StGPPerc, 2).ToString("N2");
                // Retail GP% below 10 is coral, 10 up to 20 is bisque, and 20 or more is green.
                // GPPError is set when the value is in the coral band.
                txtSTGPPerc.Properties.Appearance.BackColor = (StGPPerc < 10) ? System.Drawing.Color.LightCoral : (StGPPerc >= 10 && StGPPerc < 20) ? System.Drawing.Color.Bisque : (StGPPerc >= 20) ? System.Drawing.Color.LightGreen : System.Drawing.Color.LightGreen;
                GPPError = (StGPPerc < 10) ? true : false;
                txtSTMarkup.Text = Math.Round(DefaultMarkup, 2).ToString("N2");

                // The same calculation against last received cost. RLGPPerc uses the same colour
                // bands, and LCGPPError is set below 10.
                double RlGP = Math.Round(RetP - LstCP, 2);
                double RLGPPerc = Math.Round(((RetP - LstCP) / RetP) * 100, 2);
                double LCMU = Math.Round(((RetP - Convert.ToDouble(LstCP)) / Convert.ToDouble(LstCP)) * 100, 2);

                txtRLRCGP.Text = Math.Round(RlGP, 2).ToString("N2");
                txtRLCGPPerc.Text = Math.Round(RLGPPerc, 2).ToString("N2");
                txtRLCGPPerc.Properties.Appearance.BackColor = (RLGPPerc < 10) ? System.Drawing.Color.LightCoral : (RLGPPerc >= 10 && RLGPPerc < 20) ? System.Drawing.Color.Bisque : (RLGPPerc >= 20) ? System.Drawing.Color.LightGreen : System.Drawing.Color.LightGreen;
                LCGPPError = (RLGPPerc < 10) ? true : false;
                txtRLCMU.Text = Math.Round(LCMU, 2).ToString("N2");
                
                // Wholesale figures are worked out only when the editor text is not "0" and the
                // bound item has a positive wholesale price. In every other case all six wholesale
                // fields show 0.00.
                if (txtWholesalePrice.Text.ToString() != "0" && Convert.ToDouble(inv.WholesalePrice) > 0)
                {
                    double WSGP = Math.Round(WholeP - StdCP, 2);
                    double WSGPPerc = Math.Round(((WholeP - StdCP) / WholeP) * 100, 2);
                    double WSCMU = Math.Round(((WholeP - Convert.ToDouble(StdCP)) / Convert.ToDouble(StdCP)) * 100, 2);

                    txtWSSGP.Text = Math.Round(WSGP, 2).ToString("N2");
                    txtWSSGPPerc.Text = Math.Round(WSGPPerc, 2).ToString("N2");
                    // Wholesale bands are lower than retail: below 5 is coral, 5 up to 15 is
                    // bisque, and 15 or more is green.
                    txtWSSGPPerc.Properties.Appearance.BackColor = (WSGPPerc < 5) ? System.Drawing.Color.LightCoral : (WSGPPerc >= 5 && WSGPPerc < 15) ? System.Drawing.Color.Bisque : (WSGPPerc >= 15) ? System.Drawing.Color.LightGreen : System.Drawing.Color.LightGreen;
                    WSGPPError = (WSGPPerc < 5) ? true : false;
                    txtWSSMU.Text = Math.Round(WSCMU, 2).ToString("N2");

                    double WSLGP = Math.Round(WholeP - LstCP, 2);
                    double WSLGPPerc = Math.Round(((WholeP - LstCP) / WholeP) * 100, 2);
                    double WSLGMU = Math.Round(((WholeP - Convert.ToDouble(LstCP)) / Convert.ToDouble(LstCP)) * 100, 2);

                    txtWSLCGP.Text = Math.Round(WSLGP, 2).ToString("N2");
                    txtWSLCGPPerc.Text = Math.Round(WSLGPPerc, 2).ToString("N2");
                    txtWSLCGPPerc.Properties.Appearance.BackColor = (WSLGPPerc < 5) ? System.Drawing.Color.LightCoral : (WSLGPPerc >= 5 && WSLGPPerc < 15) ? System.Drawing.Color.Bisque : (WSLGPPerc >= 15) ? System.Drawing.Color.LightGreen : System.Drawing.Color.LightGreen;
                    WSLGPPError = (WSLGPPerc < 5) ? true : false;
                    txtWSLCMU.Text = Math.Round(WSLGMU, 2).ToString("N2");
                }
                else
                {
                    txtWSSGP.Text = 0.ToString("N2");
                    txtWSSGPPerc.Text = 0.ToString("N2");
                    txtWSSMU.Text = 0.ToString("N2");

                    txtWSLCGP.Text = 0.ToString("N2");
                    txtWSLCGPPerc.Text = 0.ToString("N2");
                    txtWSLCMU.Text = 0.ToString("N2");
                }
                // A positive markup returned for the item's group, type and category is compared
                // with this item's standard-cost markup. A zero or negative result leaves
                // txtDefaultMUPerc as it was.
                double gtbMarkup = InventoryDLLINQ.GetGTBAvgMarkup("", inv.InventoryGroup, inv.InventoryType, inv.InventoryCategory, TaxTypeList);
                if (gtbMarkup > 0)
                {
                    // varMarkup is the relative gap as a percentage of the item's markup. With
                    // group 55 and item 50 it is 10, which is green. With group 60 it is 20, which
                    // is coral. With group 40 it is -20, which is bisque.
                    double varMarkup = ((gtbMarkup - DefaultMarkup) / Math.Abs(DefaultMarkup)) * 100;
                    txtDefaultMUPerc.EditValue = Math.Round(gtbMarkup, 1);
                    txtDefaultMUPerc.Text = Math.Round(gtbMarkup, 1).ToString("N2");

                    if (varMarkup < -10)
                    {
                        txtDefaultMUPerc.Properties.Appearance.BackColor = System.Drawing.Color.Bisque;
                    }
                    else if (varMarkup > 10)
                    {
                        txtDefaultMUPerc.Properties.Appearance.BackColor = System.Drawing.Color.LightCoral;
                    }
                    else
                    {
                        txtDefaultMUPerc.Properties.Appearance.BackColor = System.Drawing.Color.LightGreen;
                    }
                }

            }
            catch (Exception)
            { 
              
            }
            
        }

        /// <summary>
        /// Rebinds bsItemInvWarehouse to the warehouse rows returned for _Partnumber.
        /// </summary>
        private void LoadWarehouses()
        {
            bsItemInvWarehouse.Clear();
            bsItemInvWarehouse.DataSource = Inventories.GetItemWareHouses(_Partnumber);
        }

        /// <summary>
        /// Reloads three lists for _Partnumber through the shared db context: aliases ordered by
        /// colour, colours ordered by colour code, and sizes ordered by size. Each binding source
        /// is cleared before it gets its new list, and the alias grid is then refreshed.
        /// </summary>
        private void LoadAliases()
        {
            bsInventoryAlias.Clear();
            bsInventoryAlias.DataSource = db.InventoryAlias
                                            .Where(x => (x.Itemcode == _Partnumber))
                                            .OrderBy(x => x.Colour)
                                            .ToList<InventoryAlia>();
            bsInventoryColours.Clear();
            bsInventoryColours.DataSource = db.InventoryColours
                                              .Where(x => (x.Itemcode == _Partnumber))
                                              .OrderBy(x => x.ColourCode)
                                              .ToList<InventoryColour>();

            bsInventorySize.Clear();
            bsInventorySize.DataSource = db.InventorySizes
                                              .Where(x => (x.Itemcode == _Partnumber))
                                              .OrderBy(x => x.Size)
                                              .ToList<InventorySize>();
            gvAliases.RefreshData(); 
        }

        /// <summary>
        /// Only the month part of the date matters; year 1900 is just a valid placeholder. A month
        /// outside 1 to 12 makes the DateTime constructor throw ArgumentOutOfRangeException. "MMM"
        /// gives the short name and "MMMM" the full name, both in the current culture.
        /// </summary>
        private static String GetMonthName(int Month, bool abbrev)
        {
            DateTime dt = new DateTime(1900, Month, 1);
            if (abbrev)
                return dt.ToString("MMM");
            else
                return dt.ToString("MMMM");
        }

        /// <summary>
        /// Each of these check handlers shows a tab page or panel only while its box is ticked.
        /// </summary>
        private void chkAssembly_CheckedChanged(object sender, EventArgs e)
        {
            tabAssembly.PageVisible = chkAssembly.Checked;
        }

        private void chkLabourItem_CheckedChanged(object sender, EventArgs e)
        {
            pnlLabourItems.Visible = chkLabourItem.Checked;
        }

        private void chkSerial_CheckedChanged(object sender, EventArgs e)
        {
            tabSerialNo.PageVisible = chkSerial.Checked;
        }

        private void chkAliases_CheckedChanged(object sender, EventArgs e)
        {
            tabAliases.PageVisible = chkAliases.Checked;
        }

        /// <summary>
        /// Empties pnlHistory, then docks the history control chosen by the radio index into it and
        /// loads that control for _Partnumber. Each index from 0 to 7 maps to one control, and any
        /// other index leaves the panel empty. The index is kept in LastIndex.
        /// </summary>
        private void rGroupHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < pnlHistory.Controls.Count; i++)
            {
                pnlHistory.Controls.RemoveAt(i);
            }
            RadioGroup group = sender as RadioGroup;

            if (group != null)
            {
                LastIndex = group.SelectedIndex;

                switch (group.SelectedIndex)
                {
                    case 0: //P/O
                        POHistCTL.Dock = DockStyle.Fill;
                        POHistCTL.LoadHistory(_Partnumber);
                        this.pnlHistory.Controls.Add(POHistCTL);
                        break;
                    case 1: // Goods In
                        GRVHistCTL.Dock = DockStyle.Fill;
                        GRVHistCTL.LoadHistory(_Partnumber);
                        this.pnlHistory.Controls.Add(GRVHistCTL);
                        break;
                    case 2: //Invoices
                        InvHistCTL.Dock = DockStyle.Fill;
                        InvHistCTL.LoadHistory(_Partnumber);
                        this.pnlHistory.Controls.Add(InvHistCTL);
                        break;
                    case 3: //Credits
                        CredHistCTL.Dock = DockStyle.Fill;
                        CredHistCTL.LoadHistory(_Partnumber);
                        this.pnlHistory.Controls.Add(CredHistCTL);
                        break;
                    case 4:
                        CCVHistCTL.Dock = DockStyle.Fill;
                        CCVHistCTL.LoadHistory(_Partnumber);
                        this.pnlHistory.Controls.Add(CCVHistCTL);
                        break;
                    case 5: // Inter Branch Transfers
                        IBTHistCTL.Dock = DockStyle.Fill;
                        IBTHistCTL.LoadHistory(_Partnumber);
                        this.pnlHistory.Controls.Add(IBTHistCTL);
                        break;
                    case 6:
                        AdjustCTL.Dock = DockStyle.Fill;
                        AdjustCTL.LoadHistory(_Partnumber);
                        this.pnlHistory.Controls.Add(AdjustCTL);
                        break;
                    case 7:
                        AuditTRCTL.Dock = DockStyle.Fill;
                        AuditTRCTL.LoadHistory(_Partnumber);
                        this.pnlHistory.Controls.Add(AuditTRCTL);
                        break;
                }
            }
        }

        /// <summary>
        /// Sets exactly one of IsMetal, IsWood and IsOther to true, matching radio index 0, 1 or 2.
        /// Any other index leaves the flags unchanged.
        /// </summary>
        private void rGroupLabourCheck_SelectedIndexChanged(object sender, EventArgs e)
        {
            RadioGroup group = sender as RadioGroup;

            if (group != null)
            {
                switch (group.SelectedIndex)
                {
                    case 0:
                        IsMetal = true;
                        IsWood = false;
                        IsOther = false;
                        break;
                    case 1:
                        IsMetal = false;
                        IsWood = true;
                        IsOther = false;
                        break;
                    case 2:
                        IsMetal = false;
                        IsWood = false;
                        IsOther = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Recomputes the stored statistics for the item first, so that SetUpChart then rebinds
        /// both series to the updated data.
        /// </summary>
        private void btnRefreshStats_Click(object sender, EventArgs e)
        {
            InventoryDLLINQ.RefreshStats(_Partnumber);
            SetUpChart();
        }

        /// <summary>
        /// Inserts NewItem and NewWHItem as one submit through the shared db context. The insert is
        /// refused with a warning if the part number or barcode already exists. Any failure shows
        /// the inner exception's message when there is one.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (!InventoryDLLINQ.CheckForInventoryDuplicate(NewItem.PartNumber, NewItem.Barcode))
                {
                    // Validate pushes pending editor values into the bindings, and EndEdit commits
                    // them to NewItem before the insert.
                    Validate();
                    bsDetails.EndEdit();
                    db.Inventories.InsertOnSubmit(NewItem);
                    // The warehouse row takes the item's part number so that the two inserted rows
                    // are linked.
                    NewWHItem.PartNumber = NewItem.PartNumber;
                    bsWarehouse.EndEdit();
                    db.InventoryWarehouses.InsertOnSubmit(NewWHItem);
                    db.SubmitChanges();
                    ChangeSet cs = db.GetChangeSet();
                    picEdit.Visible = false;
                    picView.Visible = true;
                    btnSave.Visible = false;
                    Validate();
                    Saved = true;
                    // After a successful save the control switches from add mode to edit mode. The
                    // part number becomes read-only, Update replaces Save, and the item is
                    // reloaded. Rights are applied again at the end because this block sets
                    // btnDuplicateAddNew visible.
                    IsNew = false;
                    txtPartnumber.Properties.ReadOnly = true;
                    btnSave.Visible = false;
                    btnUpdate.Visible = true;
                    btnDuplicateAddNew.Visible = true;
                    btnCancelAdd.Visible = false;
                    btnCreateBarcode.Visible = true;
                    LoadInvDetail(NewItem.PartNumber);
                    ItemChanged = false;
                    SetUserRights();
                }
                else
                {
                    XtraMessageBox.Show("This item is already in the Inventory. Please check the Itemcode and barcode!", "Duplicate Item", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("An error occured - " + (ex.InnerException ?? ex).Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// After confirmation, puts the typed note above the existing notes with a timestamp and
        /// the upper-cased user name, stores the whole text for _Partnumber, and clears the input
        /// box. An empty input box changes nothing.
        /// </summary>
        private void btnAddNote_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult1 = XtraMessageBox.Show("Continue to add this note to Item note?", "Add Note", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult1 == DialogResult.Yes)
            {
                if (meAddNotes.Text != string.Empty)
                {
                    string currentNotes = meNotes.Text;
                    string newNotes = meAddNotes.Text;
                    newNotes = DateTime.Now.ToString() + ": NOTE : Added By " + ThisUser.ToUpper() + " : " + newNotes;
                    newNotes = newNotes + "\r\n" + currentNotes;
                    meNotes.Text = newNotes;
                    Inventories.UpdateInventoryNotes(_Partnumber, newNotes);
                    meAddNotes.Text = "";
                }
            }
        }

        /// <summary>
        /// Sets the unit price from the last received cost and the item's markup, then submits
        /// through db and reloads. With cost 40 and markup 50 the price is 60. For tax-inclusive
        /// retail at 15% it is 69, which RoundSell leaves at 69.
        /// </summary>
        private void btnUpdateMargin_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult1 = XtraMessageBox.Show("Continue to update the Selling Price?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult1 == DialogResult.Yes)
            {
                try
                {
                    bsDetails.EndEdit();
                    Inventory inv = (Inventory)bsDetails.Current;
                    double Markup = Convert.ToDouble(inv.MarkUpPerc);

                    string TaxType = cmbTaxType.Text;
                    var TaxRate = (from t in TaxTypeList where t.TType == TaxType select t.Percentage).Single();
                    double GST = Convert.ToDouble(TaxRate);
                    double NewSP = 0;
                    if (!TaxInclusiveRetail)
                    {
                        NewSP = ((double)inv.LastReceivedCost * ((Markup / 100) + 1));
                    }
                    else
                    {
                        // Only the tax-inclusive price is passed through RoundSell; the exclusive
                        // price is stored unrounded.
                        NewSP = ((double)inv.LastReceivedCost * ((Markup / 100) + 1)) * ((GST / 100) + 1);
                        NewSP = RoundSell(NewSP);
                    }

                    inv.UnitPrice = NewSP;
                    db.SubmitChanges();
                    
                    LoadInvDetail(inv.PartNumber);
                }
                catch (Exception)
                {
                    XtraMessageBox.Show("Unable to update the Selling Price!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// Rounds a selling price to a price point. A price of 10 or less goes to the nearest 0.50,
        /// with remainders from 0.25 upwards rounding up: 7.30 becomes 7.50 and 7.20 becomes 7.00.
        /// A price above 10 goes to the nearest ten minus one: 123.40 becomes 119.
        /// </summary>
        public static double RoundSell(double price)
        {
            decimal TAXAMT = (decimal)price;
            decimal sum = new Decimal(0.5);
            double w = 0;
            if (price <= 10.0)
            {
                w = (double)(TAXAMT - TAXAMT % sum + (TAXAMT % sum < sum / (decimal)2 ? Decimal.Zero : sum));
            }
            else
            {
                // Math.Round here rounds midpoints to even, so 125 becomes 12.5, then 12, then
                // 119, while 135 becomes 13.5, then 14, then 139.
                w = Math.Round(price / 10.0) * 10.0 - 1.00;
            }

            return w;
        }

        /// <summary>
        /// Commits edits to the existing item through the shared db context. Values from the
        /// calibre, action and fixed-asset type editors are copied into CurrentItem by hand, and
        /// LastActionDate is stamped before submitting. The item is then reloaded, and any failure
        /// shows the inner exception's message when there is one.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                Validate();
                CurrentItem.InventoryGroupAlt2 = cmbItemCalibre.Text.Trim();
                CurrentItem.InventoryGroupAlt3 = cmbItemAction.Text.Trim();
                CurrentItem.FAType = leFAType.Text.Trim();
                CurrentItem.LastActionDate = DateTime.Now;
                bsDetails.EndEdit();
                db.SubmitChanges();
                picEdit.Visible = false;
                picView.Visible = true;
                ItemChanged = false;
                LoadInvDetail(_Partnumber);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("An error occured - " + (ex.InnerException ?? ex).Message.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
