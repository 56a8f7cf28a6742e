/*
 * Captures a consignment usage invoice for one customer. A new invoice draws its number from the
 * number pool and fills its header from the customer record; lines are then added by scanning
 * items, by picking aliases or by importing them from a dialog. An existing invoice is reloaded by
 * its number instead. All line changes go through bsInvoiceLineCons, whose ItemChanged event, also
 * called directly after each add, rebuilds line totals and the header's Exclusive, VAT and
 * Inclusive. Saving inserts the header through the form's data context; Save & Close then marks it
 * closed, writes customer and supplier consignment records per line, and posts a journal entry and
 * a payment for the inclusive amount. The caller sets IsNewCons, and ConsInvoiceNumber or
 * sCustomerNumber, before the form loads, and after each save the invoice is reloaded as existing
 * so ButtonSetup can switch which actions are offered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using melvinix;
using MiraLin;
using MiraLin.UserControls;
using MelvinixDataLib;
using MelvinixPrinting;
using MelvinixPrinting.Classes;
using DevExpress.XtraEditors;

namespace MiraLin
{
    public partial class frmCaptureConsUsage : DevExpress.XtraEditors.XtraForm
    {
        #region Declarations

        /// <summary>
        /// Data context used to insert a new header and submit later changes. NewConsInv and
        /// ExcistingConsInv each replace it, so SubmitChanges only sees the header created or
        /// loaded since the last replacement.
        /// </summary>
        MelvinixDataContext FDB = new MelvinixDataContext();

        /// <summary>
        /// Pool slot, parsed from the second comma-separated part of the value returned in
        /// GetInvoiceNumber. btnClose_Click releases it when a new invoice is cancelled, and
        /// btnSave_Click marks it used after a successful submit.
        /// </summary>
        public int PoolField;
        public string UserName = "";
        public int RecPoolField;
        private double VAT = 0;
        private int SelectedRow = 0; 

        private List<TaxType> TaxTypeList = new List<TaxType>();
        /// <summary>
        /// Scan-line control hosted in pnlScanLine. It reports each completed scan by disabling its
        /// text box, which txtScanLine_EnabledChanged picks up.
        /// </summary>
        private ctrlItemScanLine ISL = new ctrlItemScanLine();
        private MelvinixDataLib.InventoryDLLINQ.ItemScannedLine ISCLine = new MelvinixDataLib.InventoryDLLINQ.ItemScannedLine();

        /// <summary>
        /// Set by the caller before the form loads: true starts a new invoice for sCustomerNumber,
        /// false loads the invoice named by ConsInvoiceNumber.
        /// </summary>
        public bool IsNewCons = false;
        /// <summary>
        /// Input when opening an existing invoice, or the number drawn from the pool for a new one;
        /// it is also stamped on each line added in this session.
        /// </summary>
        public string ConsInvoiceNumber = "";
        /// <summary>
        /// True once the header is stored in the database; btnClose_Click and ButtonSetup branch on
        /// it.
        /// </summary>
        public bool Saved = false;
        public bool LoadCust = false;
        private bool Vatable = true;
        /// <summary>
        /// The signed-in user's default warehouse, read on load. AddNewLine moves a scanned line to
        /// it when the item is stocked there.
        /// </summary>
        public string UserDefaultWH = "";
        public bool VATable = false;

        private Customer ThisCust = new Customer();

        private List<InvoiceLineCon> INVLines = new List<InvoiceLineCon>();
        /// <summary>
        /// Working line shared by the add, merge and import paths. Each path points it at the line
        /// binding source's current row before filling it.
        /// </summary>
        private InvoiceLineCon INVLine = new InvoiceLineCon();
        /// <summary>
        /// Header being edited. After AddNew or a load it is always re-read from
        /// bsInvoiceHeaderCon.Current, so changes made through the bound editors and changes made
        /// in code reach the same object.
        /// </summary>
        private InvoiceHeaderCon IVH = new InvoiceHeaderCon();

        private List<Inventories.InventoryAliasList> InvAliases = new List<Inventories.InventoryAliasList>();
        /// <summary>
        /// Set once a line has been added in this session, so that CurrencyManager_ItemChanged
        /// recalculates totals even when it is called with null arguments.
        /// </summary>
        bool LineCreated = false;

        /// <summary>
        /// Customer for a new invoice. It must be set before load, because NewConsInv looks the
        /// customer up with it.
        /// </summary>
        public string sCustomerNumber;
        public bool IsWholesale = false;

        #endregion

        /*=====================================================PROCEDURES======================================================*/

        #region frmLoad

        /// <summary>
        /// frmCaptureConsUsage Constructor
        /// </summary>
        public frmCaptureConsUsage()
        {
            InitializeComponent();
            // Both handlers are attached before Load, so the first scan and the first edit of a
            // bound line already update the invoice.
            ISL.txtScanLine.EnabledChanged += txtScanLine_EnabledChanged;
            bsInvoiceLineCons.CurrencyManager.ItemChanged += new ItemChangedEventHandler(CurrencyManager_ItemChanged);
        }

        private void frmCaptureConsUsage_Load(object sender, EventArgs e)
        {
            // The default warehouse is read before either path runs, because lines scanned later
            // are compared against it.
            UserName = melvinix.PubClass.PUserName;
            UserDefaultWH = Users.GetUserDefaultWarehouse(UserName);

            if (IsNewCons == true)
            {
                IsNewCons = true;
                LoadCust = true;
                Saved = false;
                // Order matters here. The scan line is hosted first, then NewConsInv creates the
                // header through the binding source. Only after that is the line binding source
                // pointed at the new header's line collection.
                LoadScanLine();
                NewConsInv();
                bsInvoiceHeaderCon.ResetBindings(false);
                bsInvoiceLineCons.DataSource = IVH.InvoiceLineCons;
            }
            else
            {
                IsNewCons = false;
                LoadCust = false;
                // No scan line is hosted for an existing invoice, so no new lines can be scanned
                // in.
                ExcistingConsInv(ConsInvoiceNumber);
            }
        }

        /// <summary>
        /// Load Scan Line
        /// </summary>
        private void LoadScanLine()
        {
            pnlScanLine.Visible = true;
            for (int i = 0; i < pnlScanLine.Controls.Count; i++)
                pnlScanLine.Controls.RemoveAt(i);
            // The control fills the panel. Wholesale is reset here and then set from the
            // customer's header in NewConsInv, which runs next.
            ISL.Dock = DockStyle.Fill;
            pnlScanLine.Controls.Add(ISL);
            ISL.IsWholesale = false;
            ISL.AllowSerialItemSelect = true;
            ISL.txtScanLine.Focus();
        }

        private void GetInvoiceNumber()
        {
            // Makes sure the pool for consignment invoice numbers is ready before the next number
            // is drawn from it.
            NumberPool.CheckPool(NumberPool.PrefixField.InvoiceCons, NumberPool.NumberField.InvoiceCons, NumberPool.NumberType.InvoiceCons);
            System.Threading.Thread.Sleep(500);
            ConsInvoiceNumber = NumberPool.GetNextItemNumber(NumberPool.NumberType.InvoiceCons);
            System.Threading.Thread.Sleep(500);
            // The pool returns the number and its pool slot joined by a comma. The first part
            // becomes the invoice number and the second is parsed into PoolField, so a value
            // without a comma, or with a non-numeric second part, throws here.
            string[] C = ConsInvoiceNumber.Split(',');
            ConsInvoiceNumber = C[0].ToString();
            PoolField = Convert.ToInt32(C[1].ToString());
        }

        #endregion

        #region Transactions

        public void NewConsInv()
        {
            bool HeaderLoaded = true;
            try
            {
                // The number is drawn before the header exists so it can be stamped on the header
                // below. A failure anywhere in this block is shown to the user and leaves
                // HeaderLoaded false.
                GetInvoiceNumber();
                FDB = new MelvinixDataContext();
                IVH = new InvoiceHeaderCon();
                // AddNew on a binding source whose data source is the InvoiceHeaderCon type
                // creates a fresh header and makes it current. That object replaces the one
                // created on the line above.
                bsInvoiceHeaderCon.AddNew();
                IVH = (InvoiceHeaderCon)bsInvoiceHeaderCon.Current;
                IVH.ConsInvoiceNumber = ConsInvoiceNumber;
                IVH.Reference = "NA";
                IVH.ReferenceDate = System.DateTime.Now;
                IVH.UserCreate = melvinix.PubClass.PUserName;
                IVH.InvoiceDate = System.DateTime.Now;
                // Customer details are copied into the header, and missing address lines, address
                // code and VAT number become "NA". The Vatable and IsWholesale casts throw if the
                // customer record leaves them unset, which lands in the catch below.
                ThisCust = MelvinixDataLib.Customers.GetCustomer(sCustomerNumber);

                // Title, initial and name are joined with single spaces; a null part contributes
                // nothing, but the spaces around it stay.
                IVH.CustomerName = ThisCust.Title + " " + ThisCust.Initial + " " + ThisCust.CustomerName;
                IVH.CustomerNumber = sCustomerNumber;
                IVH.Address1 = ThisCust.Address1 != null ? ThisCust.Address1 : "NA";
                IVH.Address2 = ThisCust.Address2 != null ? ThisCust.Address2 : "NA"; ;
                IVH.Address3 = ThisCust.Address3 != null ? ThisCust.Address3 : "NA"; ;
                IVH.Address4 = ThisCust.Address4 != null ? ThisCust.Address4 : "NA"; ;
                IVH.AddressCode = ThisCust.AddressCode != null ? ThisCust.AddressCode : "NA";
                IVH.VATNumber = ThisCust.VatNumber != null ? ThisCust.VatNumber : "NA";
                IVH.Vatable = (bool)ThisCust.Vatable;
                IVH.IsWholesale = (bool)ThisCust.IsWholesale;
                IVH.SubTotal = System.Decimal.Zero;
                IVH.Discount = System.Decimal.Zero;
                IVH.Exclusive = System.Decimal.Zero;
                IVH.VAT = System.Decimal.Zero;
                IVH.Inclusive = System.Decimal.Zero;
                IVH.Notes = "NA";
                IVH.TransactionClosed = false;
                IVH.ClosedDate = System.DateTime.Now;
                IVH.Posted = false;
                IVH.Cancelled = false;
                IVH.CancelledBy = "NA";
            }
            catch (Exception ex)
            {
                HeaderLoaded = false;
                XtraMessageBox.Show(ex.Message, "New Consignment Usage Invoice", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // These run even after a failure, so the grid captions and buttons match whatever
            // header exists; Save is then hidden so a partly filled header cannot be inserted.
            SetupGrid();
            ButtonSetup();
            if (HeaderLoaded == false)
                btnSave.Visible = false;
            ISL.CustVatable = IVH.Vatable;
            ISL.IsWholesale = IVH.IsWholesale;
        }

        private void ExcistingConsInv(string ConsInvoiceNumber)
        {
            try
            {
                // A new context is created for each load, so the returned header is tracked by the
                // context that the later SubmitChanges call in btnSaveClose_Click uses.
                FDB = new MelvinixDataContext();
                IVH = new InvoiceHeaderCon();
                IVH = FDB.InvoiceHeaderCons.Where(x => x.ConsInvoiceNumber == ConsInvoiceNumber).FirstOrDefault();
                // The header becomes the data source, and IVH is re-read from Current so code and
                // bound editors share one object; its lines then feed the grid.
                bsInvoiceHeaderCon.DataSource = IVH;
                IVH = (InvoiceHeaderCon)bsInvoiceHeaderCon.Current;
                bsInvoiceLineCons.DataSource = IVH.InvoiceLineCons;
                // A loaded invoice is already stored, so Saved is set before ButtonSetup decides
                // which actions to offer.
                Saved = true;
                ButtonSetup();
            }

            catch (Exception)
            {
            }
        }

        #endregion

        /*=======================================================FUNCTIONS=====================================================*/

        #region Grid Proc.

        private void SetupGrid()
        {
            // Column captions follow how CurrencyManager_ItemChanged treats line totals:
            // non-vatable and wholesale invoices show exclusive prices, and vatable retail
            // invoices show inclusive ones.
            if (IVH.Vatable == false)
            {
                colUnitPrice.Caption = "Excl Unit Price";
                colTotal.Caption = "Excl Total ";
            }
            else
            {
                if (IVH.IsWholesale == true)
                {
                    colUnitPrice.Caption = "Excl Unit Price";
                    colTotal.Caption = "Excl Total ";
                }

                else
                {
                    colUnitPrice.Caption = "Incl Unit Price";
                    colTotal.Caption = "Incl Total ";
                }
            }
        }

        #endregion

        #region Save, Close & Print Proc.

        private void ButtonSetup()
        {
            // A new invoice offers Save and XML import only. Mail, preview and print need an
            // existing, saved and closed invoice, while Save & Close needs an existing, saved
            // invoice that is still open. Notes are editable on a new invoice or on a saved open
            // one and read-only otherwise. Line deletion is locked once the invoice is closed.
            btnSave.Visible = IsNewCons == true ? true : false;
            btnMail.Enabled = IsNewCons == false ? Saved ? Saved == true && IVH.TransactionClosed == true ? true : false : false : false;
            btnPreview.Enabled = IsNewCons == false ? Saved ? Saved == true && IVH.TransactionClosed == true ? true : false : false : false;
            btnPrint.Enabled = IsNewCons == false ? Saved ? Saved == true && IVH.TransactionClosed == true ? true : false : false : false;
            btnSaveClose.Visible = IsNewCons == false ? Saved ? IVH.TransactionClosed == false && Saved == true ? true : false : false : false;
            txtNotes.ReadOnly = IsNewCons == true ? false : IVH.TransactionClosed == true && Saved == true ? true : IVH.TransactionClosed == false && Saved == true ? false : IVH.Cancelled == true ? true : true;
            bbtnDelete.ReadOnly = IVH.TransactionClosed == true ? true : false;
            btnImportFromXML.Visible = IsNewCons == true ? true : false;
        }

        /// <summary>
        /// Add New Scanned Line
        /// </summary>
        private void AddNewLine(MelvinixDataLib.InventoryDLLINQ.ItemScannedLine Line)
        {
            var IsSerialItem = Line.IsSerialItem;
            LineCreated = false;

            #region Switch User Warehouse If required

            // The warehouses are compared ignoring case and surrounding spaces. If they differ and
            // the item is also stocked in the user's default warehouse, the line is moved there;
            // otherwise the scanned warehouse is kept.
            if (string.Compare(UserDefaultWH.Trim().ToUpper(), Line.ItemWarehouse.Trim().ToUpper(), StringComparison.Ordinal) != 0)
            {
                var Exists = MelvinixDataLib.InventoryDLLINQ.IsItemInWarehouse(Line.ItemCode, UserDefaultWH.Trim().ToUpper());
                if (Exists)
                {
                    Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
                }
            }
            #endregion

            // Plain items and alias-only scans become a line directly. An item flagged as an alias
            // but not alias-only opens the alias picker through AddAliasLines instead.
            if (Line.IsAlias == false || Line.IsAliasOnly == true)
            {
                //Check Item in List  
                object existingLine;

                existingLine = bsInvoiceLineCons.List.OfType<InvoiceLineCon>().ToList().Find(f => f.PartNumber == Line.ItemCode);

                // An alias-only scan matches an existing line on its alias code, and any other
                // scan matches on part number. When nothing matches, Find gives null and Index
                // becomes -1.
                if (Line.IsAliasOnly == true)
                    existingLine = bsInvoiceLineCons.List.OfType<InvoiceLineCon>().ToList().Find(f => f.AliasItemcode == Line.AliasItemCode);
                else
                    existingLine = bsInvoiceLineCons.List.OfType<InvoiceLineCon>().ToList().Find(f => f.PartNumber == Line.ItemCode);

                int Index = bsInvoiceLineCons.IndexOf(existingLine);
                double Total = 0;

                // A matching existing line is incremented by one instead of adding a duplicate
                // row. A serial item always gets a new line of its own below.
                if (Index > -1 && IsSerialItem == false) //and not serial item
                {
                    Total = 0;
                    bsInvoiceLineCons.Position = Index;
                    INVLine = new InvoiceLineCon();
                    INVLine = (InvoiceLineCon)bsInvoiceLineCons.Current;
                    INVLine.ConsInvoiceNumber = ConsInvoiceNumber;
                    INVLine.PartNumber = Line.ItemCode;
                    // Descriptions longer than 49 characters are cut to their first 48. A
                    // 50-character description is stored as 48 characters, while a 49-character
                    // one is kept whole.
                    INVLine.Description = Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description;
                    INVLine.Quantity = INVLine.Quantity + 1;
                    // On each merge, tax, price, cost and warehouse are overwritten with the
                    // latest scan's values rather than kept from the first scan.
                    INVLine.TAX = (double)Line.TaxPercentage;
                    INVLine.UnitPrice = Math.Round(Line.UnitPrice, 2);
                    // The unit price is stored rounded, but the total uses the unrounded price.
                    // For example, a third scan at 19.999 stores a unit price of 20.00 and a total
                    // of round(59.997, 2) = 60.00.
                    INVLine.Total = Math.Round(Line.UnitPrice * (double)INVLine.Quantity.Value, 2);
                    INVLine.LastReceivedCost = Line.LRCost;
                    INVLine.Warehouse = Line.ItemWarehouse;
                    INVLine.CreditQty = 0;
                    INVLine.IsAlias = Line.IsAlias;
                    if (Line.IsAliasOnly == true)
                    {
                        // Alias-only lines take colour and size from the alias record; other lines
                        // store "NA" for colour, size and alias code.
                        Inventories.InventoryAliasList invAlias = new Inventories.InventoryAliasList();
                        invAlias = Inventories.GetAlias(Line.AliasItemCode);
                        INVLine.Colour = invAlias.Colour;
                        INVLine.Size = invAlias.Size;
                        INVLine.AliasItemcode = Line.AliasItemCode;
                    }
                    else
                    {
                        INVLine.Colour = "NA";
                        INVLine.Size = "NA";
                        INVLine.AliasItemcode = "NA";
                    }

                    if (IVH.IsWholesale == true || IVH.Vatable == false)
                    {
                        Total = (double)INVLine.Total;
                        INVLine.Total = Total;
                    }
                    else
                    {
                        Total = (double)((INVLine.TAX > 0) ? (((double)INVLine.Total) / ((INVLine.TAX / 100) + 1)) : ((double)INVLine.Total));
                        INVLine.Total = (INVLine.TAX > 0) ? (Total * ((INVLine.TAX / 100) + 1)) : Total;
                    }
                }

                else if (Index == -1 || IsSerialItem == true)
                {
                    Total = 0;
                    INVLine = new InvoiceLineCon();
                    // AddNew appends a row to the bound line list and makes it current, so INVLine
                    // becomes the new row.
                    bsInvoiceLineCons.AddNew();
                    INVLine = (InvoiceLineCon)bsInvoiceLineCons.Current;
                    INVLine.ConsInvoiceNumber = ConsInvoiceNumber;
                    INVLine.PartNumber = Line.ItemCode;
                    INVLine.Description = Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description;
                    // A new line starts at quantity 1, with its total equal to the rounded unit
                    // price.
                    INVLine.Quantity = 1;
                    INVLine.TAX = (double)Line.TaxPercentage;
                    INVLine.UnitPrice = Math.Round(Line.UnitPrice, 2);
                    INVLine.Total = Math.Round(Line.UnitPrice, 2);
                    INVLine.LastReceivedCost = Line.LRCost;
                    INVLine.Warehouse = Line.ItemWarehouse;
                    INVLine.CreditQty = 0;
                    INVLine.IsAlias = Line.IsAlias;
                    if (Line.IsAliasOnly == true)
                    {
                        Inventories.InventoryAliasList invAlias = new Inventories.InventoryAliasList();
                        invAlias = Inventories.GetAlias(Line.AliasItemCode);
                        INVLine.Colour = invAlias.Colour;
                        INVLine.Size = invAlias.Size;
                        INVLine.AliasItemcode = Line.AliasItemCode;
                    }
                    else
                    {
                        INVLine.Colour = "NA";
                        INVLine.Size = "NA";
                        INVLine.AliasItemcode = "NA";
                    }

                    if (IVH.IsWholesale == true || IVH.Vatable == false)
                    {
                        Total = (double)INVLine.Total;
                        INVLine.Total = Total;
                    }
                    else
                    {
                        Total = (double)((INVLine.TAX > 0) ? (((double)INVLine.Total) / ((INVLine.TAX / 100) + 1)) : ((double)INVLine.Total));
                        INVLine.Total = (INVLine.TAX > 0) ? (Total * ((INVLine.TAX / 100) + 1)) : Total;
                    }


                    IVH.InvoiceLineCons.Add(INVLine);
                }
            }
            else if (Line.IsAlias == true)
            {
                //Capture Alias 
                AddAliasLines(Line);
            }
            // Setting LineCreated before the direct call lets the null-argument recalculation pass
            // the guard in CurrencyManager_ItemChanged. This also runs when the alias picker was
            // cancelled.
            LineCreated = true;
            CurrencyManager_ItemChanged(null, null);
        }

        private void AddAliasLines(MelvinixDataLib.InventoryDLLINQ.ItemScannedLine Line)
        {
            // The chosen aliases are cleared before each call, and the picker is modal; only an OK
            // result adds lines, so a cancelled pick adds nothing.
            InvAliases = new List<Inventories.InventoryAliasList>();
            frmSelectAliases frm = new frmSelectAliases();
            frm.Description = Line.Description;
            frm.ItemCode = Line.ItemCode;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                InvAliases = frm.InvAliases;

                foreach (Inventories.InventoryAliasList item in InvAliases)
                {
                    double Total = 0;
                    //Check Item in List  
                    object existingLine;
                    // Aliases are matched on AliasItemcode alone. Picking an alias already on the
                    // invoice adds the picked quantity to that line: 2 on the line plus 3 picked
                    // gives 5, with a total of 5 times ASelling.
                    existingLine = bsInvoiceLineCons.List.OfType<InvoiceLineCon>().ToList().Find(f => f.AliasItemcode == item.Alias);
                    int Index = bsInvoiceLineCons.IndexOf(existingLine);
                    if (Index > -1)
                    {
                        bsInvoiceLineCons.Position = Index;
                        INVLine = new InvoiceLineCon();
                        INVLine = (InvoiceLineCon)bsInvoiceLineCons.Current;
                        INVLine.Quantity = INVLine.Quantity + item.Qty;
                        INVLine.Total = Math.Round(Convert.ToDouble(item.ASelling * INVLine.Quantity), 2); ;

                        if (IVH.IsWholesale == true || IVH.Vatable == false)
                        {
                            Total = (double)INVLine.Total;
                            INVLine.Total = Total;
                        }
                        else
                        {
                            Total = (double)((INVLine.TAX > 0) ? (((double)INVLine.Total) / ((INVLine.TAX / 100) + 1)) : ((double)INVLine.Total));
                            INVLine.Total = (INVLine.TAX > 0) ? (Total * ((INVLine.TAX / 100) + 1)) : Total;
                        }
                    }
                    else
                    {
                        // A new alias line takes part number, description, tax and warehouse from
                        // the scanned item, and price, cost, colour and size from the chosen
                        // alias.
                        INVLine = new InvoiceLineCon();
                        bsInvoiceLineCons.AddNew();
                        INVLine = (InvoiceLineCon)bsInvoiceLineCons.Current;
                        INVLine.ConsInvoiceNumber = ConsInvoiceNumber;
                        INVLine.PartNumber = Line.ItemCode;
                        INVLine.Description = Line.Description.Length > 49 ? Line.Description.Substring(0, 48) : Line.Description;
                        INVLine.Quantity = item.Qty;
                        INVLine.TAX = (double)Line.TaxPercentage;
                        INVLine.UnitPrice = Math.Round(item.ASelling, 2);
                        INVLine.Total = Math.Round(Convert.ToDouble(item.ASelling * INVLine.Quantity), 2);
                        Total = (double)((INVLine.TAX > 0) ? (((double)INVLine.Total) / ((INVLine.TAX / 100) + 1)) : ((double)INVLine.Total));
                        INVLine.Total = (INVLine.TAX > 0) ? (Total * ((INVLine.TAX / 100) + 1)) : Total;
                        INVLine.LastReceivedCost = item.ACost;
                        INVLine.Warehouse = Line.ItemWarehouse;
                        INVLine.CreditQty = 0;
                        INVLine.IsAlias = true;
                        INVLine.Colour = item.Colour;
                        INVLine.Size = item.Size;
                        INVLine.AliasItemcode = item.Alias;
                        IVH.InvoiceLineCons.Add(INVLine);
                    }
                }
            }
        }

        /// <summary>
        /// Called by the line binding source's ItemChanged event, and directly with null arguments
        /// after lines are added or imported. It rebuilds every line total and then the invoice
        /// totals shown on the form and stored on the header.
        /// </summary>
        void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
        {
            // Totals are recalculated only while the invoice is open, and after a line has been
            // added or imported in this session or a bound line has been edited. LineCreated starts false, so opening an existing
            // invoice shows its stored Exclusive, VAT and Inclusive values without rewriting them.
            if (IVH.TransactionClosed == false && (LineCreated == true || (e != null && e.Index > -1)))
            {
                // ToList builds a separate list, so the loop walks a fixed snapshot of the bound
                // lines.
                List<InvoiceLineCon> iVhLCons = bsInvoiceLineCons.List.OfType<InvoiceLineCon>().ToList();
                double Exclusive = 0;
                double VAT = 0;
                double InvoiceTotal = 0;

                foreach (InvoiceLineCon IvHLCons in iVhLCons)
                {
                    InvoiceLineCon L = IvHLCons;
                    // The line total is always rebuilt here as Quantity times UnitPrice. Totals
                    // set while adding, merging or importing a line are overwritten. For wholesale
                    // customers the VAT below is added on top, so the total is treated as exclusive. For example,
                    // quantity 2 at 50.00 with TAX 15 gives a total of 100.00, VAT of 15.00 and
                    // 115.00 inclusive. For vatable retail customers the total is inclusive and the VAT is split out of it.
                    L.Total = IvHLCons.Quantity * IvHLCons.UnitPrice;

                    // Each line's VAT and exclusive amount are derived from its rebuilt total and
                    // its TAX percentage.
                    double ProdVAT = Convert.ToDouble(L.TAX);
                    double ProdTot = Convert.ToDouble(L.Total);
                    double LineVAT = 0;
                    double LineExclusive = 0;

                    if (IVH.Vatable == false)
                    {
                        LineVAT = 0;
                        LineExclusive = ProdTot;
                    }
                    else
                    {
                        if (ProdVAT > 0)
                        {
                            // For wholesale customers ProdTot is taken as exclusive, so the line VAT is ProdTot times
                            // TAX/100. For example, 200.00 at 15 gives 30.00. Lines with zero TAX,
                            // and every line on a non-vatable invoice, add no VAT.
                            if (IVH.IsWholesale == true)
                            {
                                LineVAT = ProdTot * (ProdVAT / 100 + 1) - ProdTot;
                                LineExclusive = ProdTot;
                            }
                            else
                            {
                                // For vatable retail customers the exclusive part is divided out
                                // of the total: 115.00 at TAX 15 gives 115.00 / 1.15 = 100.00
                                // exclusive and 15.00 VAT.
                                LineExclusive = ProdTot / (ProdVAT / 100 + 1);
                                LineVAT = ProdTot - LineExclusive;
                            }
                        }
                        else
                        {
                            LineVAT = 0;
                            LineExclusive = ProdTot;
                        }
                    }

                    Exclusive += ProdTot;
                    VAT += LineVAT;
                    // InvoiceTotal accumulates the exclusive amounts and is what is shown and
                    // stored as Exclusive; the inclusive figure is that sum plus the VAT.
                    InvoiceTotal += LineExclusive;
                }
                // The text boxes are written directly, as well as the bound header fields below.
                // The inclusive amount is rounded from the unrounded sum, not added from the two
                // rounded figures.
                txtExclusive.Text = Math.Round(InvoiceTotal, 2).ToString("N2");
                txtVAT.Text = Math.Round(VAT, 2).ToString("N2");
                double total = InvoiceTotal + VAT;
                txtInclusive.Text = Math.Round(total, 2).ToString("N2");

                // These header fields are what the save writes for the invoice totals, since the
                // bound total boxes are read-only.
                IVH.Exclusive = Math.Round((decimal)InvoiceTotal, 2);
                IVH.VAT = Math.Round((decimal)VAT, 2);
                IVH.Inclusive = Math.Round((decimal)total, 2);
            }
        }
        #endregion

        /*==========================================================EVENTS=====================================================*/

        #region Close & Save Events

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Only an unsaved new invoice asks before closing. Yes releases its pool number and
            // closes the form, and No keeps it open. Saved and existing invoices close straight
            // away.
            if (Saved == false)
            {
                if (IsNewCons == true)
                {
                    DialogResult answer = XtraMessageBox.Show("New Consignment Usage Invoice is not saved! Do you want to cancel this Invoice?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (answer == DialogResult.Yes)
                    {
                        NumberPool.CancelPoolNumber(ConsInvoiceNumber, PoolField, NumberPool.NumberType.InvoiceCons);
                        this.Close();
                    }
                }
                else
                    this.Close();
            }
            else
                this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DialogResult answer = XtraMessageBox.Show("Continue to save this Consignment Invoice?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (answer == DialogResult.Yes)
            {
                try
                {
                    // Validate and the two EndEdit calls push any value still held in an editor or
                    // an open grid row into the bound objects before the insert.
                    this.Validate();

                    bsInvoiceLineCons.EndEdit();
                    bsInvoiceHeaderCon.EndEdit();
                    IVH = (InvoiceHeaderCon)bsInvoiceHeaderCon.Current;
                    // The header is inserted through the context created in NewConsInv, which is
                    // the context that tracked the header since AddNew.
                    FDB.InvoiceHeaderCons.InsertOnSubmit(IVH);
                    FDB.SubmitChanges();
                    // The pool number is marked used only after SubmitChanges succeeds. An
                    // exception skips this step and is shown by the catch below.
                    NumberPool.SetAsUsedPoolNumber(PoolField, NumberPool.NumberType.InvoiceCons);
                    Saved = true;

                    btnSave.Visible = false;
                    btnSaveClose.Visible = true;

                    // Reloading through ExcistingConsInv replaces the context and the header with
                    // the stored copy, so a later Save & Close updates that record instead of
                    // inserting a new one.
                    IsNewCons = false;
                    ExcistingConsInv(IVH.ConsInvoiceNumber);
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        private void btnSaveClose_Click(object sender, EventArgs e)
        {
            DialogResult answer = XtraMessageBox.Show("Continue to save and close this Consignment Invoice?", "Save & Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (answer == DialogResult.Yes)
            {
                this.Validate();
                bsInvoiceLineCons.EndEdit();
                bsInvoiceHeaderCon.EndEdit();
                IVH = (InvoiceHeaderCon)bsInvoiceHeaderCon.Current;
                // The closed state is submitted first; the consignment and financial postings
                // below only run after that call returns.
                IVH.TransactionClosed = true;
                IVH.ClosedDate = System.DateTime.Now;
                FDB.SubmitChanges();

                // Each line writes a customer consignment record whose cost is quantity times last
                // received cost; for example, 3 units at 12.50 give 37.50.
                foreach (InvoiceLineCon ILine in IVH.InvoiceLineCons)
                {
                    //Update Customer Consignments
                    CustConsignments.InsertCustConsignments(IVH.ConsInvoiceNumber, CustConsignments.DocType.Invoice, ILine.PartNumber, (double)ILine.Quantity, (double)ILine.UnitPrice, (double)ILine.Total, "NONE", IVH.CustomerNumber, ILine.Warehouse, (double)ILine.Quantity * (double)ILine.LastReceivedCost, "", ILine.AliasItemcode);
                    //Update Supplier Consignments
                    string sSuppNum = "";
                    // A supplier consignment record is written only when the item has a supplier
                    // and that supplier's consignment quantity covers the line quantity. Otherwise
                    // the line gets the customer record only.
                    sSuppNum = Consignment.GetItemSupplierNumber(ILine.PartNumber.ToUpper().Trim());
                    if (sSuppNum != "")
                    {
                        if (Consignment.GetSupplierItemConsQty(ILine.PartNumber.ToUpper().Trim(), sSuppNum.ToUpper().Trim()) >= (double)ILine.Quantity)
                        {
                            Consignment.InsertConsignments(IVH.ConsInvoiceNumber, Consignment.DocType.SUPP, ILine.PartNumber, (double)ILine.Quantity, (double)ILine.UnitPrice, (double)ILine.Total, "NONE", sSuppNum, ILine.Warehouse, (double)ILine.LastReceivedCost * (double)ILine.Quantity, "", false, "NA", "NA", ILine.AliasItemcode);
                        }
                    }
                }
                //post financial transactions
                FinancialDLLinq.InsertCustJournal(IVH.CustomerNumber, System.DateTime.Now, "Invoice Cons Usage", IVH.ConsInvoiceNumber, Convert.ToDouble(IVH.Inclusive), IVH.ConsInvoiceNumber, "", 0, melvinix.PubClass.PUserName);

                // The same inclusive amount is also recorded as an account payment against the
                // invoice, using the current till and cash drawer.
                FinancialDLLinq.InsertCustPayment(IVH.ConsInvoiceNumber, System.DateTime.Now, IVH.CustomerNumber, txtCustName.Text, "", "", melvinix.PubClass.PUserName, Convert.ToDouble(IVH.Inclusive), 0, 0, 0, 0, 0, 0, "Acc Cons Usage", 0, "Account", Convert.ToDouble(IVH.Inclusive), melvinix.PubClass.TillName, melvinix.PubClass.CashDrawer, "", 0, "", "NA");

                Saved = true;

                // After reloading, ButtonSetup sees a closed invoice, so it enables mail, preview
                // and print and hides Save & Close.
                ExcistingConsInv(IVH.ConsInvoiceNumber);
            }

        }

        #endregion

        #region Print & Preview Proc.

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Print and preview call the same report routine; only the last argument differs,
            // false here and true for preview.
            ConsignmentUsageReport.PrintInvoiceCons(IVH.ConsInvoiceNumber, IVH.CustomerNumber, false);
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            ConsignmentUsageReport.PrintInvoiceCons(IVH.ConsInvoiceNumber, IVH.CustomerNumber, true);
        }

        #endregion

        #region scanline events

        void txtScanLine_EnabledChanged(object sender, EventArgs e)
        {
            // Re-enabling the box below raises this event again, but Enabled is then true, so the
            // scanned line is not added a second time.
            if (ISL.txtScanLine.Enabled == false)
            {
                //Get Line
                ISL.ThisWarehouse = UserDefaultWH;
                ISCLine = new MelvinixDataLib.InventoryDLLINQ.ItemScannedLine();
                ISCLine = ISL.ISCLine;
                AddNewLine(ISCLine);
                ISL.txtScanLine.Enabled = true;
                ISL.txtScanLine.Focus();
            }
        }

        #endregion

        /*==========================================================Functions======================================================*/

        private void btnMail_Click(object sender, EventArgs e)
        {
            ConsignmentUsageReport.EMailInvoice(IVH.CustomerNumber, IVH.ConsInvoiceNumber, true);
        }

        private void btnImportFromXML_Click(object sender, EventArgs e)
        {
            // The import dialog is given the current invoice number, and only an OK result adds
            // its lines.
            MiraLin.CustomerForms.frmImportUsageReport frm = new CustomerForms.frmImportUsageReport();
            frm.ConsInvoiceNumber = IVH.ConsInvoiceNumber;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                List<InvoiceLineCon> InvLines = new List<InvoiceLineCon>();
                InvLines = frm.InvConsLines;

                foreach (InvoiceLineCon InvLine in InvLines)
                {
                    double Total = 0;
                    // Each imported line is appended as a new row and is never merged with an
                    // existing line for the same part. Its description is truncated as in
                    // AddNewLine and its unit price is rounded to two places.
                    INVLine = new InvoiceLineCon();
                    bsInvoiceLineCons.AddNew();
                    INVLine = (InvoiceLineCon)bsInvoiceLineCons.Current;
                    INVLine.ConsInvoiceNumber = ConsInvoiceNumber;
                    INVLine.PartNumber = InvLine.PartNumber;
                    INVLine.Description = InvLine.Description.Length > 49 ? InvLine.Description.Substring(0, 48) : InvLine.Description;
                    INVLine.Quantity = InvLine.Quantity;
                    INVLine.TAX = InvLine.TAX;
                    INVLine.UnitPrice = Math.Round((double)InvLine.UnitPrice, 2);
                    INVLine.Total = InvLine.Total;
                    INVLine.LastReceivedCost = InvLine.LastReceivedCost;
                    INVLine.Warehouse = InvLine.Warehouse;
                    INVLine.CreditQty = 0;
                    INVLine.IsAlias = InvLine.IsAlias;
                    INVLine.Colour = InvLine.Colour;
                    INVLine.Size = InvLine.Size;
                    INVLine.AliasItemcode = InvLine.AliasItemcode;
                    Total = (double)INVLine.Total;
                    INVLine.Total = Total;
                    IVH.InvoiceLineCons.Add(INVLine);
                }
                // The recalculation that follows rebuilds every line total as quantity times unit
                // price, so the imported totals are replaced.
                LineCreated = true;
                CurrencyManager_ItemChanged(null, null);
            }
        }
    }
}
