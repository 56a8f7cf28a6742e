/*
 * Runs a quotation screen over one QuoteHeader and its QuoteLine rows, held in one LINQ to SQL
 * context (FDB) and shown through bsQuoteHeader and bsQuoteLine. On load, QT selects the path:
 * NewQuote draws a fresh number from the number pool, and ExistingQuote reads a saved quote. After
 * either path, UserRights, SetUpGrid, SetStatus and ButtonSetup decide what may be edited and
 * which actions show. Scanned items come from the embedded ctrlItemScanLine into AddNewLine, which
 * merges them into existing lines or adds new ones, and CalcTotals then recomputes every line and
 * the header totals. SaveQuote writes the header and lines in one transaction under an application
 * lock, renumbering a new quote whose number is already taken; accept, reject and invoice change
 * the status with conditional updates and reload the quote so the screen follows the database.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using MiraLin.Classes;
using MiraLin.UserControls;
using MelvinixDataLib;
using static MelvinixDataLib.InventoryDLLINQ;
using MelvinixPrinting.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace MiraLin
{
	/// <summary>
	/// Holds one quote at a time: QH and the lines in bsQuoteLine belong to FDB, and NewQuote and
	/// ExistingQuote replace all three together, so an object kept from before one of those calls
	/// is no longer tracked by the context that saves.
	/// </summary>
	public class frmQuoteN : XtraForm
	{
		/// <summary>
		/// Static, so shared by every instance; this form uses it only to record supervisor
		/// overrides.
		/// </summary>
		public static AuditTrail Loging = new AuditTrail();

		public bool IsFromCustomer = false;

		public bool IsFromJobCard = false;

		public bool IsFromTemp = false;

		public string DefaultBranchCode;

		public bool UseAddress2 = false;

		public bool IsLocked = false;

		/// <summary>
		/// Upper bound for a line's discount in gVLineItems_CellValueChanged; UserRights and the
		/// supervisor toggle copy it from melvinix.PubClass.
		/// </summary>
		public double iInvoiceMax;

		public bool qQuoteDiscount;

		public bool qQuotePriceOverride;

		public int UserID;

		/// <summary>
		/// Pool slot of the reserved quote number, split from the "number,slot" string
		/// GetNextItemNumber returns; it is needed to mark the number used after saving or to
		/// cancel it on close.
		/// </summary>
		public int PoolField = 0;

		public int RecPoolField = 0;

		/// <summary>
		/// Set by the caller before the form is shown; frmQuoteN_Load switches on it.
		/// </summary>
		public QuoteType QT = QuoteType.NewQuote;

		/// <summary>
		/// Set by ButtonSetup; bbtnDelete_ButtonClick also requires the quote to be open.
		/// </summary>
		private bool AllowDeleted = false;

		public bool ClosedByButton = false;

		private bool IsClosingQuote = false;

		private bool IsSuperVisor = false;

		public int TempID;

		public string CustName;

		public string CustSurname;

		public string CustIDNo;

		public string CompName;

		/// <summary>
		/// Handle of the row last focused or clicked in gVLineItems; CalculateLineTotals and the
		/// inventory-view button act on it.
		/// </summary>
		private int SelectedRow;

		/// <summary>
		/// Running sums for the costing footer, reset at each summary Start; the plain pair feeds
		/// the GPP summary and the M pair feeds the MUP summary.
		/// </summary>
		private double TotalCost = 0.0;

		private double TotalSelling = 0.0;

		private double TotalCostM = 0.0;

		private double TotalSellingM = 0.0;

		/// <summary>
		/// Set once the reserved number has been cancelled in the pool, so a second pass through
		/// FormClosing does not cancel it again.
		/// </summary>
		private bool NumberGivenBack = false;

		private List<QuoteLine> QLines = new List<QuoteLine>();

		private List<TaxType> TaxTypeList = new List<TaxType>();

		private List<Users.UserList> UserLst = new List<Users.UserList>();

		private List<Inventories.InventoryAliasList> InvAliases = new List<Inventories.InventoryAliasList>();

		private List<InvoiceClass.CostingList> CLList = new List<InvoiceClass.CostingList>();

		/// <summary>
		/// Context that loads and saves the quote; NewQuote and ExistingQuote replace it, which
		/// drops any change it still held.
		/// </summary>
		private MelvinixDataContext FDB = new MelvinixDataContext();

		private QuoteHeader QH = new QuoteHeader();

		/// <summary>
		/// Scratch reference to the line that AddNewLine or AddAliasLines is building or merging
		/// into.
		/// </summary>
		private QuoteLine QLine = new QuoteLine();

		/// <summary>
		/// One scan control for the form's whole life, so the EnabledChanged handler wired in the
		/// constructor stays attached however often LoadScanLine re-adds it.
		/// </summary>
		private ctrlItemScanLine ISL = new ctrlItemScanLine();

		private ItemScannedLine ISCLine = new ItemScannedLine();

		private Customer ThisCust = new Customer();

		public string UserName = string.Empty;

		public string QuoteNumber = string.Empty;

		public string CustomerNumber = string.Empty;

		public string JobNumber = string.Empty;

		public string Notes = string.Empty;

		public string UserDefaultWH = string.Empty;

		/// <summary>
		/// When true, retail prices include tax: line discounts are applied to the tax-stripped
		/// amount and the tax is added back. Wholesale quotes ignore this flag.
		/// </summary>
		public bool TaxInclusiveRetail = true;

		public bool IsSaved = true;

		/// <summary>
		/// Together with IsSaved, decides whether closing must return the reserved number and
		/// whether ButtonSetup shows Save or the actions for saved quotes.
		/// </summary>
		public bool IsNewQuote = true;

		private IContainer components;

		private PanelControl panelControl1;

		private LabelControl lblClosed;

		private LabelControl lblSaleType;

		private SimpleButton btnCustomer;

		private LabelControl labelControl4;

		private ComboBoxEdit cmbWarehouse;

		private LabelControl labelControl3;

		private TextEdit txtVATNo;

		private SimpleButton btnViewInvoice;

		private SimpleButton btnViewJobCard;

		private LabelControl labelControl9;

		private LabelControl labelControl8;

		private LabelControl labelControl7;

		private LabelControl labelControl6;

		private TextEdit txtInvoiceNo;

		private TextEdit txtJobNo;

		private TextEdit txtACCNo;

		private TextEdit txtQuoteDate;

		private LabelControl labelControl5;

		private TextEdit txtQuoteNo;

		private PanelControl panelControl2;

		private PanelControl panelControl3;

		private LabelControl labelControl17;

		private LabelControl labelControl16;

		private LabelControl labelControl15;

		private LabelControl labelControl14;

		private LabelControl labelControl13;

		private TextEdit txtUser;

		private LabelControl labelControl12;

		private LabelControl labelControl18;

		private SimpleButton btnCreateInvoice;

		private SimpleButton btnNewJobCard;

		private SimpleButton btnTask;

		private SimpleButton btnClose;

		private SimpleButton btnEmail;

		private SimpleButton btnPreview;

		private SimpleButton btnPrint;

		private SimpleButton btnSave;

		private SimpleButton btnAccept;

		private MemoEdit txtNotes;

		private BindingSource bsQuoteHeader;

		private BindingSource bsQuoteLine;

		private SimpleButton btnRejected;

		private XtraTabControl xtraTabControl1;

		private XtraTabPage xtraTabPage1;

		private XtraTabPage xtraTabPage2;

		private GridControl gridControl1;

		private GridView gVLineItems;

		private GridColumn colDelete;

		private RepositoryItemButtonEdit bbtnDelete;

		private GridColumn colILineID;

		private GridColumn colQuoteNumber;

		private GridColumn colPartNumber;

		private RepositoryItemButtonEdit bbtnInventoryView;

		private GridColumn colDescription;

		private GridColumn colQuantity;

		private GridColumn colUnitPrice;

		private GridColumn colTotal;

		private GridColumn colDiscount;

		private GridColumn colDiscounted_Total;

		private GridColumn colCostPrice;

		private GridColumn colLastReceivedCost;

		private GridColumn colWarehouse;

		private GridColumn colTAX;

		private TextEdit txtAddCode;

		private TextEdit txtAdd4;

		private TextEdit txtAdd3;

		private TextEdit txtAdd2;

		private TextEdit txtAdd1;

		private TextEdit txtCustName;

		private PanelControl panelControl5;

		private PanelControl pnlScanLine;

		private BindingSource bsCostingList;

		private PanelControl panelControl9;

		private SimpleButton btnPrintCosting;

		private GridControl gridControl2;

		private GridView gvCosting;

		private GridColumn colItemcode;

		private GridColumn colDescription1;

		private GridColumn colTotalSelling;

		private GridColumn colTotalCost;

		private GridColumn colGP;

		private GridColumn colGPP;

		private GridColumn colMUP;

		private TextEdit txtSubTotal;

		private TextEdit txtDisc;

		private TextEdit txtExclusive;

		private TextEdit txtVAT;

		private TextEdit txtInclusive;

		private SimpleButton btnSupervisor;

		public SimpleButton btnUpdate;

		private SimpleButton btnHelp;

		private GridColumn colIsAlias;

		private GridColumn colColour;

		private GridColumn colSize;

		private GridColumn colAliasItemcode;

		public frmQuoteN()
		{
			InitializeComponent();
			// Wired here rather than in the designer; ItemChanged lets the totals follow grid
			// edits while a new quote is being built.
			ISL.txtScanLine.EnabledChanged += txtScanLine_EnabledChanged;
			bsQuoteLine.CurrencyManager.ItemChanged += CurrencyManager_ItemChanged;
			// Mono's CurrencyManager raises ItemChanged only for whole-list changes: a changed line reaches the totals here.
			bsQuoteLine.ListChanged += (s, e) => { if (e.ListChangedType == ListChangedType.ItemChanged && IsNewQuote && !IsClosingQuote) CalcTotals(); };
		}

		private void frmQuoteN_Load(object sender, EventArgs e)
		{
			UserName = melvinix.PubClass.PUserName;
			UserDefaultWH = Users.GetUserDefaultWarehouse(UserName);
			TaxInclusiveRetail = FinancialDLLinq.GetRetailPriceInclusive();
			// Branch settings are read only when branches are enabled; otherwise UseAddress2 stays
			// false for the print and e-mail calls.
			if (InventoryDLLINQ.IsBranchesEnabled())
			{
				DefaultBranchCode = LookupLists.GetUserDefaultBranchCode();
				UseAddress2 = LookupLists.UseAddr2ForBranch(UserDefaultWH);
			}
			melvinix.PubClass.PMyDefaultWH = UserDefaultWH;
			IsSuperVisor = melvinix.PubClass.IsSupervisor;
			UserLst = Users.GetUserList(true, false);
			TaxTypeList = melvinix.PubClass.MyTaxTypes;
			// NewQuoteCustProfile and JobCardQuote show the scan line at once, because NewQuote
			// has already copied in the customer when IsFromCustomer or IsFromJobCard is set;
			// plain NewQuote waits for btnCustomer. TempCustQuote starts an empty header.
			switch (QT)
			{
			case QuoteType.NewQuote:
				IsNewQuote = true;
				IsSaved = false;
				NewQuote();
				btnCustomer.Focus();
				break;
			case QuoteType.NewQuoteCustProfile:
				IsNewQuote = true;
				IsSaved = false;
				NewQuote();
				LoadScanLine();
				break;
			case QuoteType.ExistingQuote:
				IsNewQuote = false;
				IsSaved = true;
				ExistingQuote(QuoteNumber);
				break;
			case QuoteType.JobCardQuote:
				IsNewQuote = true;
				IsSaved = false;
				NewQuote();
				LoadScanLine();
				break;
			case QuoteType.TempCustQuote:
				IsNewQuote = true;
				IsSaved = false;
				NewQuote();
				break;
			}
			// The order matters: SetUpGrid and ButtonSetup overwrite part of what UserRights sets,
			// such as column editing and the supervisor button.
			UserRights();
			SetUpGrid();
			SetStatus();
			ButtonSetup();
		}

		private void txtScanLine_EnabledChanged(object sender, EventArgs e)
		{
			// The scan box turning disabled is taken as a finished scan, and the line the control
			// holds in ISCLine is added to the quote.
			if (!ISL.txtScanLine.Enabled)
			{
				ISL.CustVatable = QH.NoVat;
				ISL.IsWholesale = QH.IsWholesale;
				ISCLine = new ItemScannedLine();
				ISCLine = ISL.ISCLine;
				AddNewLine(ISCLine);
				// Re-enabling raises this event again, with Enabled true, which the check above
				// ignores.
				ISL.txtScanLine.Enabled = true;
				ISL.txtScanLine.Focus();
			}
		}

		private void CurrencyManager_ItemChanged(object sender, ItemChangedEventArgs e)
		{
			if (e == null)
			{
				return;
			}
			// Index -1 reports a reset of the whole list rather than a change to one item, so
			// nothing is recalculated for it.
			if (e.Index == -1)
			{
				return;
			}
			// Totals follow edits automatically only for new quotes; saved quotes recalculate
			// through the grid and button handlers.
			if (IsNewQuote && !IsClosingQuote)
			{
				CalcTotals();
			}
		}

		private void xtraTabControl1_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			string selectedTab = xtraTabControl1.SelectedTabPage.Text;
			// The costing list is rebuilt from the current lines each time the Costing tab opens,
			// so it includes unsaved edits.
			if (!(selectedTab == "Line Items") && selectedTab == "Costing")
			{
				CLList = new List<InvoiceClass.CostingList>();
				bsCostingList.Clear();
				foreach (QuoteLine item in bsQuoteLine.List.OfType<QuoteLine>().ToList())
				{
					InvoiceClass.CostingList costingList = new InvoiceClass.CostingList();
					costingList.Itemcode = item.PartNumber;
					costingList.Description = item.Description;
					// Selling is taken without tax for tax-inclusive retail. For example,
					// DiscountedTotal 207 at 15% tax gives 207 / 1.15 = 180, while wholesale keeps
					// 207.
					costingList.TotalSelling = (double)((QH.IsWholesale || !TaxInclusiveRetail) ? item.DiscountedTotal : ((item.TAX > 0.0) ? ((double)item.DiscountedTotal / (item.TAX / 100.0 + 1.0)) : ((double)item.DiscountedTotal)));
					costingList.TotalCost = (double)item.Quantity * (double)item.CostPrice;
					costingList.GP = costingList.TotalSelling - costingList.TotalCost;
					// Continuing the example, with 2 units at cost 60, TotalCost is 120 and GP is
					// 60, so GPP is 60 / 180 = 33.33 and MUP is 60 / 120 = 50.
					costingList.GPP = Math.Round((costingList.TotalSelling - costingList.TotalCost) / costingList.TotalSelling * 100.0, 2);
					costingList.MUP = Math.Round((costingList.TotalSelling - costingList.TotalCost) / costingList.TotalCost * 100.0, 2);
					CLList.Add(costingList);
				}
				bsCostingList.DataSource = CLList;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Lets the caller tell a Close-button exit from other exits; it is cleared again if
			// the close is refused below.
			ClosedByButton = true;
			Close();
		}

		private void frmQuoteN_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Nothing needs returning when the quote is saved, is an existing quote, has already
			// given its number back, or never got a number.
			if (IsSaved || !IsNewQuote || NumberGivenBack || string.IsNullOrEmpty(QuoteNumber))
			{
				return;
			}
			// Only a close by the user asks for confirmation; for any other close reason the
			// number is returned to the pool without asking.
			if (e.CloseReason == CloseReason.UserClosing && XtraMessageBox.Show("New Quotation not saved! Do you want to cancel this Quotation?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
			{
				ClosedByButton = false;
				e.Cancel = true;
			}
			else
			{
				NumberPool.CancelPoolNumber(QuoteNumber, PoolField, NumberPool.NumberType.Quote);
				NumberGivenBack = true;
			}
		}

		private void btnCustomer_Click(object sender, EventArgs e)
		{
			// A customer can be picked only while a plain new quote is unsaved; otherwise the
			// button opens the quote's current customer.
			if (!IsSaved && QT == QuoteType.NewQuote)
			{
				frmMaintain frmMaintain = new frmMaintain();
				frmMaintain.IsCustomer = true;
				frmMaintain.SelectRequired = true;
				frmMaintain.Text = "Maintain Customers";
				frmMaintain.ShowDialog();
				ThisCust = new Customer();
				ThisCust = Customers.GetCustomer(frmMaintain.CustNumber);
				if (ThisCust != null)
				{
					QH.CustomerNumber = ThisCust.CustomerNumber;
					QH.CustomerName = ThisCust.Title + " " + ThisCust.Initial + " " + ThisCust.CustomerName;
					QH.AccountNumber = ThisCust.AccountNumber;
					QH.Address1 = ThisCust.Address1;
					QH.Address2 = ThisCust.Address2;
					QH.Address3 = ThisCust.Address3;
					QH.Address4 = ThisCust.Address4;
					QH.AddressCode = ThisCust.AddressCode;
					QH.IsWholesale = ThisCust.IsWholesale.Value;
					// NoVat takes the customer's Vatable value, and CalcTotals counts VAT only
					// when NoVat is true.
					QH.NoVat = ThisCust.Vatable.Value;
					QH.VATNumber = ThisCust.VatNumber;
					bsQuoteHeader.ResetBindings(false);
					txtDisc.ReadOnly = false;
					txtNotes.ReadOnly = false;
					if (ThisCust.IsWholesale.GetValueOrDefault())
					{
						lblSaleType.Text = "WHOLESALE";
					}
					else
					{
						lblSaleType.Text = "RETAIL";
					}
					// The scan line appears only once a customer is set, so scanned prices follow
					// the customer's wholesale flag.
					LoadScanLine();
					ISL.IsWholesale = QH.IsWholesale;
					ISL.txtScanLine.Focus();
					btnSave.Enabled = true;
				}
				else
				{
					XtraMessageBox.Show("Customer could not be loaded.", "Invoice", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else
			{
				clsFormView.ViewCustomer(QH.CustomerNumber);
			}
		}

		private void bbtnInventoryView_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			clsFormView.ViewInventory(gVLineItems.GetRowCellValue(SelectedRow, "PartNumber").ToString());
		}

		private void bbtnDelete_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (AllowDeleted && XtraMessageBox.Show("Continue to Delete the selected line?", "Remove Line", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes && bsQuoteLine.Current is QuoteLine quoteLine && !QH.TransactionClosed)
			{
				// The line is removed from the grid first so the totals drop at once. The database
				// row is deleted only for a saved line of an existing quote, because lines of a
				// new quote were never inserted.
				bsQuoteLine.Remove(quoteLine);
				CalcTotals();
				if (quoteLine.ID > 0 && !IsNewQuote)
				{
					try
					{
						FDB.QuoteLines.DeleteOnSubmit(quoteLine);
						FDB.SubmitChanges();
					}
					catch (Exception ex)
					{
						XtraMessageBox.Show("The line could not be deleted:\r\n" + ex.Message, "Remove Line", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						// Reloading brings the line back on screen, since the database still holds
						// it.
						ExistingQuote(QH.QuoteNumber);
					}
				}
			}
		}

		private void btnTask_Click(object sender, EventArgs e)
		{
			string additionalRecipient = string.Empty;
			// The task also goes to the quote's creator when that person is not the signed-in
			// user; names are compared without case or outer spaces.
			string quoteUser = txtUser.Text.ToUpper().Trim();
			if (melvinix.PubClass.PUserName.ToUpper().Trim() != quoteUser)
			{
				additionalRecipient = quoteUser;
			}
			ITaskForm taskForm = AppNavigation.CreateTask();
			taskForm.TopMost = false;
			taskForm.iAction = 1;
			taskForm.iTransactionType = "QUOTATION";
			taskForm.iTransactionNumber = QH.QuoteNumber.Trim();
			taskForm.iCustSupNumber = "CUST/" + QH.CustomerNumber.Trim();
			taskForm.AdditionalRecipient = additionalRecipient;
			taskForm.iName = QH.CustomerName.Trim();
			taskForm.IsfromMainTask = false;
			taskForm.StartPosition = FormStartPosition.CenterScreen;
			taskForm.FormBorderStyle = FormBorderStyle.FixedDialog;
			taskForm.BringToFront();
			taskForm.Show();
		}

		private void btnViewJobCard_Click(object sender, EventArgs e)
		{
			if (QH.JobNumber != null && QH.JobNumber != string.Empty)
			{
				IJobCardForm jobCardForm = AppNavigation.CreateJobCard();
				jobCardForm.sJobNumber = QH.JobNumber.Trim();
				jobCardForm.Show();
			}
		}

		private void btnViewInvoice_Click(object sender, EventArgs e)
		{
			if (QH.InvoiceNumber != null && QH.InvoiceNumber != string.Empty)
			{
				clsFormView.ViewInvoice(QH.InvoiceNumber);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			if (XtraMessageBox.Show("Continue to save this Quote?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			// Kept to tell afterwards whether SaveQuote had to renumber the quote.
			string quoteNumber = QH.QuoteNumber;
			int numberSlot = PoolField;
			if (!SaveQuote(ref numberSlot))
			{
				return;
			}
			// From here the quote counts as saved, even if one of the follow-up steps below fails.
			IsNewQuote = false;
			IsSaved = true;
			QuoteNumber = QH.QuoteNumber;
			PoolField = numberSlot;
			
			try
			{
				// The slot returned by SaveQuote, which differs from the reserved one after a
				// renumbering, is the one marked used.
				NumberPool.SetAsUsedPoolNumber(QuoteNumber, numberSlot, NumberPool.NumberType.Quote);
				NumberPool.CheckPool(NumberPool.PrefixField.Quote, NumberPool.NumberField.Quote, NumberPool.NumberType.Quote);
				if (QT == QuoteType.TempCustQuote || IsFromTemp)
				{
					Customers.InsertTempCustTransaction(TempID, CustSurname, CustName, QH.QuoteNumber, CustIDNo, Customers.TempTransactionType.Quote);
				}
				CheckJCQuotes();
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show("The quote is saved, but a step after saving failed:\r\n" + ex.Message, "Quotation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			// ExistingQuote below reloads from the database and swaps FDB and the bindings; its
			// SetUpGrid call puts the scan line back if the quote is still open.
			UnLoadScanLine();
			XtraMessageBox.Show(((QuoteNumber != quoteNumber) ? ("Quote Saved as " + QuoteNumber + " (another quote was saved with " + quoteNumber + " meanwhile).") : "Quote Saved"), "Quotation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			ExistingQuote(QuoteNumber);
		}

		/// <summary>
		/// Saves the header with its lines in one transaction, adding any line the
		/// database has not already got. Returns false if there was nothing to save,
		/// the save was declined, or the save failed - in which case a new header
		/// gets its earlier number back.
		/// </summary>
		private bool SaveQuote(ref int numberSlot)
		{
			// Validate and EndEdit push any value still sitting in an editor or grid cell into the
			// bound objects before they are read.
			Validate();
			bsQuoteHeader.EndEdit();
			bsQuoteLine.EndEdit();
			QH = (QuoteHeader)bsQuoteHeader.Current;
			List<QuoteLine> Lines = bsQuoteLine.List.OfType<QuoteLine>().ToList();
			if (Lines.Count == 0)
			{
				XtraMessageBox.Show("Add at least one item before saving the quote.", "Quotation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			if (string.IsNullOrWhiteSpace(QH.CustomerNumber) && string.IsNullOrWhiteSpace(QH.CustomerName) && XtraMessageBox.Show("This quote has no customer. Save it anyway?", "Quotation", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
			{
				return false;
			}
			// Totals are recomputed so the saved header matches the saved lines.
			CalcTotals();
			string Number = QH.QuoteNumber;
			int Slot = numberSlot;
			try
			{
				SharedTransaction.Run(FDB, delegate(SqlConnection conn)
				{
					// Read before anything is queued, so a header or line still pending from an
					// earlier failed attempt in this context is not queued twice.
					IList<object> inserts = FDB.GetChangeSet().Inserts;
					if (IsNewQuote)
					{
						// sp_getapplock takes an exclusive lock owned by the transaction and waits
						// up to 20000 ms; a negative result means no lock. The lock makes the
						// number check and the insert below one step across all tills, and it is
						// released when the transaction ends.
						if (FDB.ExecuteQuery<int>("DECLARE @r int; EXEC @r = sp_getapplock @Resource = {0}, @LockMode = 'Exclusive', @LockOwner = 'Transaction', @LockTimeout = 20000; SELECT @r;", "Melvinix.NewQuoteHeader").Single() < 0)
						{
							throw new TimeoutException("Another till is busy saving a quote. Please try again.");
						}
						// While the number is already in QuoteHeader, another is drawn on the same
						// connection. For example, a reply of "Q0101,7" makes Number Q0101 and
						// Slot 7, and the loop checks Q0101 in turn.
						while (FDB.ExecuteQuery<int>("SELECT COUNT(*) FROM QuoteHeader WHERE QuoteNumber = {0}", Number).Single() > 0)
						{
							string[] numberAndSlot = NumberPool.GetNextItemNumber(NumberPool.NumberType.Quote, conn).Split(',');
							Number = numberAndSlot[0];
							Slot = Convert.ToInt32(numberAndSlot[1]);
						}
						QH.QuoteNumber = Number;
						if (!inserts.Contains(QH))
						{
							FDB.QuoteHeaders.InsertOnSubmit(QH);
						}
					}
					foreach (QuoteLine Line in Lines)
					{
						Line.QuoteNumber = QH.QuoteNumber;
						if (Line.Description != null && Line.Description.Length > 49)
						{
							Line.Description = Line.Description.Substring(0, 49);
						}
						// Lines with ID 0 are new. Lines loaded by ExistingQuote are already
						// tracked by FDB, so their edits go out with SubmitChanges without being
						// queued.
						if (Line.ID == 0 && !inserts.Contains(Line))
						{
							FDB.QuoteLines.InsertOnSubmit(Line);
						}
					}
					FDB.SubmitChanges();
				}, 120);
			}
			catch (Exception ex2)
			{
				// Only the header gets its earlier number back; the lines keep the attempted
				// number until the next save stamps them again.
				if (IsNewQuote)
				{
					QH.QuoteNumber = QuoteNumber;
				}
				XtraMessageBox.Show("The quote was not saved, and none of its lines were kept. You can try saving it again.\r\n\r\n" + ex2.Message, "Error Saving Quote", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			// The slot is written back only on success, so after a failed save the caller's
			// PoolField is unchanged.
			numberSlot = Slot;
			return true;
		}

		private void btnSupervisor_Click(object sender, EventArgs e)
		{
			// IsLocked starts false, so the first press takes the else branch: it reloads the
			// signed-in user's own rights and locks. A later press asks for the supervisor
			// password.
			if (IsLocked)
			{
				MelvinixAccount.frmSupervisorPassword frmSupervisorPassword = new MelvinixAccount.frmSupervisorPassword();
				frmSupervisorPassword.ShowDialog(this);
				if (frmSupervisorPassword.DialogResult == DialogResult.OK)
				{
					Loging.Log(DateTime.Now, melvinix.PubClass.PSuperUserName, AuditTrail.FunctionType.UserManagement, AuditTrail.ActionType.EditOverride, "", AuditTrail.ObjectType.Invoice, QH.QuoteNumber, "", "", "Quotation", null);
					// The rights are read back from melvinix.PubClass after the dialog, and
					// UserRights then applies them to the grid's edit options.
					iInvoiceMax = melvinix.PubClass.InvoiceMax;
					qQuoteDiscount = melvinix.PubClass.qQuoteDiscount;
					qQuotePriceOverride = melvinix.PubClass.qQuotePriceOverride;
					btnSupervisor.Text = "Lock";
					IsLocked = false;
					UserRights();
				}
			}
			else
			{
				User userRights = Users.GetUserRights(melvinix.PubClass.PUserName);
				melvinix.PubClass.InvoiceMax = userRights.InvoiceMax.Value;
				melvinix.PubClass.InvoiceAmend = userRights.InvoiceAmend;
				melvinix.PubClass.qQuoteDiscount = userRights.QuoteAllowDiscount;
				melvinix.PubClass.qQuotePriceOverride = Convert.ToBoolean(userRights.QuotePriceOverride.ToString());
				iInvoiceMax = melvinix.PubClass.InvoiceMax;
				qQuoteDiscount = melvinix.PubClass.qQuoteDiscount;
				qQuotePriceOverride = melvinix.PubClass.qQuotePriceOverride;
				btnSupervisor.Text = "Supervisor";
				IsLocked = true;
				UserRights();
			}
		}

		/// <summary>
		/// Print, preview and e-mail all work from the saved quote number; ButtonSetup shows them
		/// only for existing quotes.
		/// </summary>
		private void btnPrint_Click(object sender, EventArgs e)
		{
			clsCustomerQuotes.PrintQuote(QH.QuoteNumber, UseAddress2, false);
		}

		private void btnPreview_Click(object sender, EventArgs e)
		{
			clsCustomerQuotes.PrintQuote(QH.QuoteNumber, UseAddress2, bPreview: true);
		}

		private void btnEmail_Click(object sender, EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			clsCustomerQuotes.EMailQuote(UseAddress2, QH.QuoteNumber);
			Cursor.Current = Cursors.Default;
		}

		private void btnAccept_Click(object sender, EventArgs e)
		{
			// The update matches only a quote that is still open and not rejected, so a quote
			// closed meanwhile on another till is left as it is and its job card is not touched.
			if (XtraMessageBox.Show("Confirm Customer Accepted this Quotation?", "Accept Quote", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes && SetQuoteStatus("UPDATE QuoteHeader SET Accepted = 1, TransactionClosed = 1 WHERE QuoteNumber = {0} AND TransactionClosed = 0 AND DNPrinted = 0", "accepted"))
			{
				try
				{
					CheckJCQuotes();
				}
				catch (Exception ex)
				{
					XtraMessageBox.Show("The quote is accepted, but its job card could not be updated:\r\n" + ex.Message, "Accept Quote", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		private void btnRejected_Click(object sender, EventArgs e)
		{
			if (XtraMessageBox.Show("Confirm Customer Rejected this Quotation?", "Reject Quote", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				// Rejecting closes the quote and sets DNPrinted, which SetStatus shows as
				// REJECTED; an invoiced quote is left alone.
				SetQuoteStatus("UPDATE QuoteHeader SET TransactionClosed = 1, DNPrinted = 1 WHERE QuoteNumber = {0} AND Invoiced = 0", "rejected");
			}
		}

		/// <summary>
		/// Runs the given status update for this quote. When no row was changed, because
		/// the quote was closed, rejected or invoiced meanwhile, the refusal is reported
		/// rather than claimed.
		/// </summary>
		private bool SetQuoteStatus(string sql, string what)
		{
			int rowsChanged;
			try
			{
				// ExecuteCommand returns the number of rows changed; 0 means the WHERE conditions
				// no longer held.
				rowsChanged = FDB.ExecuteCommand(sql, QH.QuoteNumber);
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show("The quote could not be marked " + what + ":\r\n" + ex.Message, "Quotation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			if (rowsChanged == 0)
			{
				XtraMessageBox.Show("The quote was not marked " + what + ": it was closed, rejected or invoiced meanwhile, maybe on another till.", "Quotation", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			// The quote is reloaded in every outcome so the screen shows the database's current
			// state.
			ExistingQuote(QH.QuoteNumber);
			return rowsChanged > 0;
		}

		/// <summary>
		/// Refuses before the invoice is even keyed, once the quote is already invoiced -
		/// on this till or on another. The header is asked again, not the screen, which
		/// may have loaded the quote before another till invoiced it.
		/// </summary>
		private void btnCreateInvoice_Click(object sender, EventArgs e)
		{
			if (XtraMessageBox.Show("Continue to create Invoice?", "Invoice Quote", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
			{
				return;
			}
			string invoicedNumber;
			// A separate short-lived context is used because FDB already tracks this header and
			// would return the values it has cached.
			using (MelvinixDataContext melvinixDataContext = new MelvinixDataContext())
			{
				invoicedNumber = (from x in melvinixDataContext.QuoteHeaders
				where x.QuoteNumber == QH.QuoteNumber && x.Invoiced
				select x.InvoiceNumber).FirstOrDefault();
			}
			// FirstOrDefault gives null only when no invoiced row matches; an invoiced quote with
			// a blank number gives an empty string, and the message then leaves out the number.
			if (invoicedNumber != null)
			{
				XtraMessageBox.Show("This quote is already invoiced" + ((invoicedNumber.Trim().Length > 0) ? (" on " + invoicedNumber.Trim()) : "") + ".", "Invoice Quote", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				ExistingQuote(QH.QuoteNumber);
				return;
			}
			frmInvoiceN frmInvoiceN = new frmInvoiceN();
			frmInvoiceN.IType = frmInvoiceN.InvoiceType.QuoteInvoice;
			frmInvoiceN.sCustomerNumber = QH.CustomerNumber.Trim();
			frmInvoiceN.QuoteNumber = QH.QuoteNumber;
			frmInvoiceN.ShowDialog();
			// The quote is marked invoiced only when the invoice form reports a save; closing that
			// form without saving changes nothing.
			if (frmInvoiceN.IsSaved)
			{
				try
				{
					// Written straight to the table rather than through QH; the reload below shows
					// the new state.
					FDB.ExecuteCommand("UPDATE QuoteHeader SET Invoiced = 1, TransactionClosed = 1, InvoiceNumber = {0} WHERE QuoteNumber = {1}", frmInvoiceN.InvoiceNumber, QH.QuoteNumber);
				}
				catch (Exception ex)
				{
					XtraMessageBox.Show("Invoice " + frmInvoiceN.InvoiceNumber + " is saved, but the quote could not be marked invoiced:\r\n" + ex.Message, "Invoice Quote", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			ExistingQuote(QH.QuoteNumber);
		}

		private void btnNewJobCard_Click(object sender, EventArgs e)
		{
		}

		private void btnUpdate_Click(object sender, EventArgs e)
		{
			// Used for existing quotes, so SaveQuote skips the lock and renumbering, and the slot
			// passed in is not used afterwards.
			int numberSlot = PoolField;
			if (SaveQuote(ref numberSlot))
			{
				ExistingQuote(QH.QuoteNumber);
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			// The help file is looked up next to the running executable.
			string directoryName = Path.GetDirectoryName(Application.ExecutablePath);
			Help.ShowHelp(this, "file://" + directoryName + "\\MELVINIX USER MANUAL.chm", HelpNavigator.Topic, "2231NewQuotation.htm");
		}

		private void UserRights()
		{
			iInvoiceMax = melvinix.PubClass.InvoiceMax;
			qQuoteDiscount = melvinix.PubClass.qQuoteDiscount;
			qQuotePriceOverride = melvinix.PubClass.qQuotePriceOverride;
			// The price and discount columns are editable only with the matching quote right.
			colUnitPrice.OptionsColumn.AllowEdit = qQuotePriceOverride;
			colDiscount.OptionsColumn.AllowEdit = qQuoteDiscount;
			if (melvinix.PubClass.IsSupervisor)
			{
				btnSupervisor.Visible = false;
			}
			else
			{
				btnSupervisor.Visible = true;
			}
		}

		private void SetUpGrid()
		{
			// When aliases are enabled, the colour and size columns are placed right after the
			// item code.
			if (InventoryDLLINQ.IsAliasesEnabled())
			{
				colColour.Visible = true;
				colSize.Visible = true;
				colColour.VisibleIndex = 2;
				colSize.VisibleIndex = 3;
			}
			if (QH != null)
			{
				// A quote is frozen when it is an existing closed quote, rejected (DNPrinted) or
				// accepted; TransactionClosed alone never freezes a new quote.
				if ((!IsNewQuote && QH.TransactionClosed) || QH.DNPrinted || QH.Accepted)
				{
					colDescription.OptionsColumn.AllowEdit = false;
					colQuantity.OptionsColumn.AllowEdit = false;
					colUnitPrice.OptionsColumn.AllowEdit = false;
					colTotal.OptionsColumn.AllowEdit = false;
					colDiscounted_Total.OptionsColumn.AllowEdit = false;
					colDiscount.OptionsColumn.AllowEdit = false;
					txtNotes.ReadOnly = true;
				}
				else
				{
					colQuantity.OptionsColumn.AllowEdit = true;
					colUnitPrice.OptionsColumn.AllowEdit = qQuotePriceOverride;
					colDiscount.OptionsColumn.AllowEdit = qQuoteDiscount;
					txtNotes.ReadOnly = false;
					// Every editable quote gets the scan line, except a plain new quote before a
					// customer is chosen; btnCustomer loads it then.
					if (!IsNewQuote || QT != QuoteType.NewQuote || !string.IsNullOrEmpty(QH.CustomerNumber))
					{
						LoadScanLine();
					}
				}
			}
		}

		private void SetStatus()
		{
			if (QH == null)
			{
				return;
			}
			lblSaleType.Visible = true;
			lblClosed.Visible = true;
			lblSaleType.Text = (QH.IsWholesale ? "WHOLESALE" : "RETAIL");
			// Rejected takes precedence, then accepted-but-not-invoiced, then invoiced. For
			// example, a quote that is both accepted and invoiced shows INVOICED.
			lblClosed.Text = (QH.DNPrinted ? "REJECTED" : ((QH.Accepted && !QH.Invoiced) ? "ACCEPTED" : (QH.Invoiced ? "INVOICED" : "OPEN")));
			// Uses the same frozen rule as SetUpGrid, and the delete column is hidden along with
			// it.
			gVLineItems.OptionsBehavior.ReadOnly = (!IsNewQuote && QH.TransactionClosed) || QH.DNPrinted || QH.Accepted;
			colDelete.Visible = !((!IsNewQuote && QH.TransactionClosed) || QH.DNPrinted || QH.Accepted);
		}

		private void ButtonSetup()
		{
			if (QH == null)
			{
				return;
			}
			btnSave.Visible = (IsNewQuote ? true : false);
			// This simplifies to: existing, still open, not rejected and not accepted. btnAccept
			// uses the same rule.
			btnUpdate.Visible = !IsNewQuote && (IsNewQuote || !QH.TransactionClosed) && !QH.DNPrinted && !QH.Accepted;
			// Reject remains offered on a closed quote as long as it is not already rejected,
			// accepted or invoiced.
			btnRejected.Visible = !IsNewQuote && !QH.DNPrinted && !QH.Accepted && !QH.Invoiced;
			btnAccept.Visible = !IsNewQuote && (IsNewQuote || !QH.TransactionClosed) && !QH.DNPrinted && !QH.Accepted;
			btnEmail.Visible = !IsNewQuote;
			btnPreview.Visible = !IsNewQuote;
			btnPrint.Visible = !IsNewQuote;
			btnNewJobCard.Visible = false;
			btnTask.Visible = !IsNewQuote;
			// Invoicing is offered only between acceptance and invoicing.
			btnCreateInvoice.Visible = !IsNewQuote && QH.Accepted && !QH.Invoiced;
			btnSupervisor.Visible = !melvinix.PubClass.IsSupervisor && !melvinix.PubClass.IsMaster && !(QH.TransactionClosed && QH.DNPrinted && QH.Accepted);
			// New quotes may always delete lines; saved quotes may delete unless rejected or
			// accepted, and bbtnDelete also refuses closed quotes.
			AllowDeleted = IsNewQuote || (!QH.DNPrinted && !QH.Accepted);
		}

		private void LoadScanLine()
		{
			pnlScanLine.Visible = true;
			for (int i = 0; i < pnlScanLine.Controls.Count; i++)
			{
				pnlScanLine.Controls.RemoveAt(i);
			}
			ISL.Dock = DockStyle.Fill;
			pnlScanLine.Controls.Add(ISL);
			// The control's wholesale flag follows the header so scanned prices match the
			// customer.
			ISL.IsWholesale = QH.IsWholesale;
			ISL.AllowSerialItemSelect = true;
			ISL.txtScanLine.Focus();
		}

		private void UnLoadScanLine()
		{
			// Takes the scan control out of the panel, which itself stays visible.
			pnlScanLine.Visible = true;
			for (int i = 0; i < pnlScanLine.Controls.Count; i++)
			{
				pnlScanLine.Controls.RemoveAt(i);
			}
		}

		private void NewQuote()
		{
			try
			{
				// Runs only for a new quote; an existing quote keeps its number.
				if (!IsNewQuote)
				{
					return;
				}
				NumberPool.CheckPool(NumberPool.PrefixField.Quote, NumberPool.NumberField.Quote, NumberPool.NumberType.Quote);
				Thread.Sleep(500);
				// GetNextItemNumber returns "number,slot"; both parts are kept so the number can
				// later be marked used or cancelled.
				QuoteNumber = NumberPool.GetNextItemNumber(NumberPool.NumberType.Quote, null);
				Thread.Sleep(500);
				string[] numberAndSlot = QuoteNumber.Split(',');
				QuoteNumber = numberAndSlot[0];
				PoolField = Convert.ToInt32(numberAndSlot[1]);
				// A fresh context, so nothing from an earlier quote is still tracked. The header
				// is not queued for insert here but in SaveQuote.
				FDB = new MelvinixDataContext();
				QH = new QuoteHeader();
				// AddNew creates the header inside bsQuoteHeader, so the bound editors show it at
				// once.
				bsQuoteHeader.AddNew();
				QH = (QuoteHeader)bsQuoteHeader.Current;
				QH.QuoteNumber = QuoteNumber;
				QH.OrderNumber = string.Empty;
				QH.JobNumber = JobNumber;
				QH.User = melvinix.PubClass.PUserName;
				QH.QuoteDate = DateTime.Now;
				QH.PaymentType = string.Empty;
				QH.CustomerNumber = string.Empty;
				QH.CustomerName = string.Empty;
				QH.AccountNumber = string.Empty;
				QH.Address1 = string.Empty;
				QH.Address2 = string.Empty;
				QH.Address3 = string.Empty;
				QH.Address4 = string.Empty;
				QH.AddressCode = string.Empty;
				QH.SubTotal = 0.0;
				QH.Discount = 0.0;
				QH.Exclusive = 0.0;
				QH.VAT = 0.0;
				QH.Inclusive = 0f;
				QH.Notes = Notes;
				QH.TransactionClosed = false;
				QH.Warehouse = melvinix.PubClass.PMyDefaultWH;
				QH.VATNumber = string.Empty;
				QH.Salesman = string.Empty;
				QH.NoVat = false;
				QH.Printed = false;
				QH.Reference = string.Empty;
				QH.DeliveryDate = DateTime.Now;
				QH.ReferenceDate = DateTime.Now.ToShortDateString();
				QH.DNPrinted = false;
				QH.UsrLck = string.Empty;
				QH.IsWholesale = false;
				QH.Accepted = false;
				QH.Invoiced = false;
				QH.InvoiceNumber = string.Empty;
				// When the form is opened from a customer or a job card, the customer is copied in
				// and scanning starts at once, instead of waiting for btnCustomer.
				if (IsFromCustomer || IsFromJobCard)
				{
					ThisCust = new Customer();
					ThisCust = Customers.GetCustomer(CustomerNumber);
					if (ThisCust != null)
					{
						QH.CustomerNumber = ThisCust.CustomerNumber;
						QH.CustomerName = ThisCust.Title + " " + ThisCust.Initial + " " + ThisCust.CustomerName;
						QH.AccountNumber = ThisCust.AccountNumber;
						QH.Address1 = ThisCust.Address1;
						QH.Address2 = ThisCust.Address2;
						QH.Address3 = ThisCust.Address3;
						QH.Address4 = ThisCust.Address4;
						QH.AddressCode = ThisCust.AddressCode;
						QH.IsWholesale = ThisCust.IsWholesale.Value;
						QH.NoVat = ThisCust.Vatable.Value;
						QH.VATNumber = ThisCust.VatNumber;
						txtDisc.ReadOnly = false;
						btnSave.Enabled = true;
						LoadScanLine();
					}
					else
					{
						XtraMessageBox.Show("Customer could not be loaded.", "Quotation/Estimate", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				IsSaved = false;
				// The header entity raises no change events: the bound editors read it again.
				bsQuoteHeader.ResetBindings(false);
			}
			catch (Exception ex)
			{
				XtraMessageBox.Show("The new quote could not be started:\r\n" + ex.Message, "Quotation", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				BeginInvoke((MethodInvoker)Close);
			}
		}

		private void AddNewLine(ItemScannedLine Line)
		{
			bool isSerialItem = Line.IsSerialItem;
			// An item from another warehouse moves to the user's default warehouse when the item
			// exists there and either that warehouse has stock (WHOHQty or WHOHQtyCons above zero)
			// or neither warehouse has. For example, with default MAIN and item in B2, the line
			// stays in B2 only when MAIN has none and B2 has some.
			if (string.Compare(UserDefaultWH.Trim().ToUpper(), Line.ItemWarehouse.Trim().ToUpper(), StringComparison.Ordinal) != 0 && InventoryDLLINQ.IsItemInWarehouse(Line.ItemCode, UserDefaultWH.Trim().ToUpper()))
			{
				double inventoryWHOHQty = InventoryDL.GetInventoryWHOHQty(Line.ItemCode, UserDefaultWH.Trim().ToUpper(), null);
				double inventoryWHOHQtyCons = InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, UserDefaultWH.Trim().ToUpper(), null);
				if (inventoryWHOHQty <= 0.0 && inventoryWHOHQtyCons <= 0.0)
				{
					double inventoryWHOHQty2 = InventoryDL.GetInventoryWHOHQty(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper(), null);
					double inventoryWHOHQtyCons2 = InventoryDL.GetInventoryWHOHQtyCons(Line.ItemCode, Line.ItemWarehouse.Trim().ToUpper(), null);
					if (inventoryWHOHQty2 <= 0.0 && inventoryWHOHQtyCons2 <= 0.0)
					{
						Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
					}
				}
				else
				{
					Line.ItemWarehouse = UserDefaultWH.Trim().ToUpper();
				}
			}
			// NotTally items that are not aliases always get a line of their own, even when the
			// same code is already on the quote.
			if (Line.NotTally && !Line.IsAlias)
			{
				QLine = new QuoteLine();
				bsQuoteLine.AddNew();
				QLine = (QuoteLine)bsQuoteLine.Current;
				QLine.QuoteNumber = QuoteNumber;
				QLine.PartNumber = Line.ItemCode;
				QLine.Description = ((Line.Description.Length > 49) ? Line.Description.Substring(0, 48) : Line.Description);
				QLine.Quantity = 1.0;
				QLine.UnitPrice = Math.Round(Line.UnitPrice, 2);
				QLine.Total = Math.Round(Line.UnitPrice, 2);
				QLine.Discount = 0.0;
				QLine.DiscountedTotal = Math.Round(Line.UnitPrice, 2);
				// Cost prefers SDCost and falls back to LRCost; LastReceivedCost prefers LRCost
				// and falls back to SDCost.
				QLine.CostPrice = ((Line.SDCost != 0.0) ? Line.SDCost : Line.LRCost);
				QLine.LastReceivedCost = ((Line.LRCost != 0.0) ? Math.Round(Line.LRCost, 2) : Math.Round(Line.SDCost, 2));
				QLine.Warehouse = Line.ItemWarehouse;
				QLine.TAX = Line.TaxPercentage;
				QLine.IsAlias = Line.IsAlias;
				QLine.Colour = "NA";
				QLine.Size = "NA";
				QLine.AliasItemcode = "NA";
				QLine.Barcode = Line.Barcode;
			}
			else if (!Line.IsAlias || Line.IsAliasOnly)
			{
				object existingLine;
				// Alias-only scans are matched on AliasItemcode, and other scans on PartNumber.
				existingLine = (Line.IsAliasOnly ? bsQuoteLine.List.OfType<QuoteLine>().ToList().Find((QuoteLine f) => f.AliasItemcode == Line.AliasItemCode) : bsQuoteLine.List.OfType<QuoteLine>().ToList().Find((QuoteLine f) => f.PartNumber == Line.ItemCode));
				int lineIndex = bsQuoteLine.IndexOf(existingLine);
				// A repeat scan adds one unit to the matching line. A serial item always gets a
				// new line of its own below.
				if (lineIndex > -1 && !isSerialItem)
				{
					double amountExcl = 0.0;
					bsQuoteLine.Position = lineIndex;
					QLine = new QuoteLine();
					QLine = (QuoteLine)bsQuoteLine.Current;
					QLine.Quantity = QLine.Quantity + 1.0;
					// Total becomes the line's unit price (as scanned, or as typed over in the grid)
					// times the new quantity, rounded; a zero price gives a Total of 0.
					QLine.Total = ((QLine.UnitPrice == 0.0) ? Math.Round(QLine.UnitPrice.Value, 2) : Math.Round(Convert.ToDouble(QLine.UnitPrice * QLine.Quantity), 2));
					if (QH.IsWholesale || !TaxInclusiveRetail)
					{
						amountExcl = (double)QLine.Total;
						QLine.DiscountedTotal = amountExcl - amountExcl * (double)QLine.Discount / 100.0;
					}
					else if (QLine.TAX > 0.0)
					{
						amountExcl = (double)QLine.Total / (QLine.TAX / 100.0 + 1.0);
						QLine.DiscountedTotal = (amountExcl - amountExcl * (double)QLine.Discount / 100.0) * (QLine.TAX / 100.0 + 1.0);
					}
					else
					{
						amountExcl = (double)QLine.Total;
						QLine.DiscountedTotal = amountExcl - amountExcl * (double)QLine.Discount / 100.0;
					}
				}
				else if (lineIndex == -1 || isSerialItem)
				{
					QLine = new QuoteLine();
					bsQuoteLine.AddNew();
					QLine = (QuoteLine)bsQuoteLine.Current;
					QLine.QuoteNumber = QuoteNumber;
					QLine.PartNumber = Line.ItemCode;
					QLine.Description = ((Line.Description.Length > 49) ? Line.Description.Substring(0, 48) : Line.Description);
					QLine.Quantity = 1.0;
					QLine.UnitPrice = Math.Round(Line.UnitPrice, 2);
					QLine.Total = Math.Round(Line.UnitPrice, 2);
					QLine.Discount = 0.0;
					QLine.DiscountedTotal = Math.Round(Line.UnitPrice, 2);
					QLine.CostPrice = ((Line.SDCost != 0.0) ? Line.SDCost : Line.LRCost);
					QLine.LastReceivedCost = ((Line.LRCost != 0.0) ? Math.Round(Line.LRCost, 2) : Math.Round(Line.SDCost, 2));
					QLine.Warehouse = Line.ItemWarehouse;
					QLine.TAX = Line.TaxPercentage;
					QLine.IsAlias = Line.IsAlias;
					// Alias-only lines take their colour and size from the alias record; other
					// lines carry NA.
					if (Line.IsAliasOnly)
					{
						Inventories.InventoryAliasList alias = Inventories.GetAlias(Line.AliasItemCode);
						QLine.Colour = alias.Colour;
						QLine.Size = alias.Size;
						QLine.AliasItemcode = Line.AliasItemCode;
					}
					else
					{
						QLine.Colour = "NA";
						QLine.Size = "NA";
						QLine.AliasItemcode = "NA";
					}
					QLine.Barcode = Line.Barcode;
				}
			}
			else
			{
				// An alias item that is not alias-only opens the variant picker in AddAliasLines.
				AddAliasLines(Line);
			}
			// Runs after every scan, even when the variant picker was cancelled.
			CalcTotals();
		}

		private void AddAliasLines(ItemScannedLine Line)
		{
			InvAliases = new List<Inventories.InventoryAliasList>();
			frmSelectAliases frmSelectAliases = new frmSelectAliases();
			frmSelectAliases.Description = Line.Description;
			frmSelectAliases.ItemCode = Line.ItemCode;
			frmSelectAliases.ShowDialog();
			if (frmSelectAliases.DialogResult != DialogResult.OK)
			{
				// A cancelled picker adds nothing.
				return;
			}
			InvAliases = frmSelectAliases.InvAliases;
			foreach (Inventories.InventoryAliasList alias in InvAliases)
			{
				double amountExcl = 0.0;
				// Each chosen variant adds one unit, merging into a line that already carries that
				// alias code.
				QuoteLine quoteLine = bsQuoteLine.List.OfType<QuoteLine>().ToList().Find((QuoteLine f) => f.AliasItemcode == alias.Alias);
				int lineIndex = bsQuoteLine.IndexOf(quoteLine);
				if (lineIndex > -1)
				{
					bsQuoteLine.Position = lineIndex;
					QLine = new QuoteLine();
					QLine = (QuoteLine)bsQuoteLine.Current;
					QLine.Quantity = QLine.Quantity + 1.0;
					QLine.Total = ((QLine.UnitPrice == 0.0) ? Math.Round(QLine.UnitPrice.Value, 2) : Math.Round(Convert.ToDouble(QLine.UnitPrice * QLine.Quantity), 2));
					if (QH.IsWholesale || !TaxInclusiveRetail)
					{
						amountExcl = (double)QLine.Total;
						QLine.DiscountedTotal = amountExcl - amountExcl * (double)QLine.Discount / 100.0;
					}
					else if (QLine.TAX > 0.0)
					{
						amountExcl = (double)QLine.Total / (QLine.TAX / 100.0 + 1.0);
						QLine.DiscountedTotal = (amountExcl - amountExcl * (double)QLine.Discount / 100.0) * (QLine.TAX / 100.0 + 1.0);
					}
					else
					{
						amountExcl = (double)QLine.Total;
						QLine.DiscountedTotal = amountExcl - amountExcl * (double)QLine.Discount / 100.0;
					}
				}
				else
				{
					QLine = new QuoteLine();
					bsQuoteLine.AddNew();
					QLine = (QuoteLine)bsQuoteLine.Current;
					QLine.QuoteNumber = QuoteNumber;
					QLine.PartNumber = Line.ItemCode;
					QLine.Description = ((Line.Description.Length > 49) ? Line.Description.Substring(0, 48) : Line.Description);
					QLine.Quantity = 1.0;
					QLine.UnitPrice = Math.Round(Line.UnitPrice, 2);
					QLine.Total = Math.Round(Line.UnitPrice, 2);
					QLine.Discount = 0.0;
					QLine.DiscountedTotal = Math.Round(Line.UnitPrice, 2);
					QLine.CostPrice = ((Line.SDCost != 0.0) ? Line.SDCost : Line.LRCost);
					QLine.LastReceivedCost = ((Line.LRCost != 0.0) ? Math.Round(Line.LRCost, 2) : Math.Round(Line.SDCost, 2));
					QLine.Warehouse = Line.ItemWarehouse;
					QLine.TAX = Line.TaxPercentage;
					// Variant lines keep the base item code in PartNumber and carry the alias
					// code, colour, size and barcode.
					QLine.IsAlias = true;
					QLine.Colour = alias.Colour;
					QLine.Size = alias.Size;
					QLine.AliasItemcode = alias.Alias;
					QLine.Barcode = alias.AliasBarcode;
				}
			}
		}

		private void CalcTotals()
		{
			List<QuoteLine> lines = bsQuoteLine.List.OfType<QuoteLine>().ToList();
			double subTotal = 0.0;
			double discountPercSum = 0.0;
			double discount = 0.0;
			double exclusive = 0.0;
			double vat = 0.0;
			bool noVat = QH.NoVat;
			foreach (QuoteLine item in lines)
			{
				// The line amount is rebuilt from UnitPrice × Quantity rather than from the stored
				// Total, so DiscountedTotal always follows those two values.
				double lineAmount = Convert.ToDouble(item.UnitPrice) * Convert.ToDouble(item.Quantity);
				double taxPerc = Convert.ToDouble(item.TAX);
				double discountPerc = Convert.ToDouble(item.Discount);
				double amountExcl = 0.0;
				double discountedTotal = 0.0;
				if (QH.IsWholesale || !TaxInclusiveRetail)
				{
					amountExcl = lineAmount;
					discountedTotal = amountExcl - amountExcl * discountPerc / 100.0;
				}
				else
				{
					// Retail example: 115 × 2 = 230 at 15% tax and 10% discount gives 200
					// tax-free, then 180 discounted, then 207 stored as DiscountedTotal.
					amountExcl = ((taxPerc > 0.0) ? (lineAmount / (taxPerc / 100.0 + 1.0)) : lineAmount);
					discountedTotal = ((taxPerc > 0.0) ? ((amountExcl - amountExcl * discountPerc / 100.0) * (taxPerc / 100.0 + 1.0)) : (amountExcl - amountExcl * discountPerc / 100.0));
				}
				item.DiscountedTotal = Math.Round(discountedTotal, 2);
				double lineTax = Convert.ToDouble(item.TAX);
				double lineDiscountedTotal = Convert.ToDouble(item.DiscountedTotal);
				double lineTotal = Convert.ToDouble(item.Total);
				double lineDiscountPerc = Convert.ToDouble(item.Discount);
				double lineVat = 0.0;
				double lineExclusive = 0.0;
				// VAT is counted only when QH.NoVat is true; otherwise a line adds no VAT, and its
				// discounted total counts in full as exclusive.
				if (QH.IsWholesale || !TaxInclusiveRetail)
				{
					if (noVat)
					{
						if (lineTax > 0.0)
						{
							// Wholesale prices exclude tax. For example, DiscountedTotal 90 at 15%
							// adds 13.5 VAT and 90 exclusive.
							lineVat = lineDiscountedTotal * (lineTax / 100.0 + 1.0) - lineDiscountedTotal;
							lineExclusive = lineDiscountedTotal;
							lineDiscountPerc = Convert.ToDouble(item.Discount);
						}
						else
						{
							lineVat = 0.0;
							lineExclusive = lineDiscountedTotal;
							lineDiscountPerc = Convert.ToDouble(item.Discount);
						}
					}
					else
					{
						lineVat = 0.0;
						lineExclusive = lineDiscountedTotal;
						lineDiscountPerc = Convert.ToDouble(item.Discount);
					}
				}
				else if (noVat)
				{
					if (lineTax > 0.0)
					{
						// Continuing the retail example: Total 230 counts 200 toward the sub
						// total, and DiscountedTotal 207 splits into 27 VAT and 180 exclusive.
						lineTotal /= lineTax / 100.0 + 1.0;
						lineVat = lineDiscountedTotal - lineDiscountedTotal / (lineTax / 100.0 + 1.0);
						lineExclusive = lineDiscountedTotal - lineVat;
						lineDiscountPerc = Convert.ToDouble(item.Discount);
					}
					else
					{
						lineVat = 0.0;
						lineExclusive = lineDiscountedTotal;
						lineDiscountPerc = Convert.ToDouble(item.Discount);
					}
				}
				else
				{
					lineVat = 0.0;
					lineExclusive = lineDiscountedTotal;
					lineDiscountPerc = Convert.ToDouble(item.Discount);
				}
				subTotal += lineTotal;
				vat += lineVat;
				discountPercSum += lineDiscountPerc;
				exclusive += lineExclusive;
			}
			txtSubTotal.EditValue = Math.Round(subTotal, 2);
			// The header discount is the sub total minus the exclusive sum, not a sum of line
			// percentages; in the retail example, 200 − 180 = 20.
			discount = subTotal - exclusive;
			txtDisc.EditValue = Math.Round(discount, 2);
			txtExclusive.EditValue = Math.Round(exclusive, 2);
			txtVAT.Text = Math.Round(vat, 2).ToString("N2");
			// Inclusive is exclusive plus VAT (180 + 27 = 207 in the example). QH.Inclusive is a
			// float, so the value is rounded before narrowing.
			double inclusive = exclusive + vat;
			txtInclusive.EditValue = inclusive;
			QH.SubTotal = Math.Round(subTotal, 2);
			QH.Discount = Math.Round(discount, 2);
			QH.Exclusive = Math.Round(exclusive, 2);
			QH.VAT = Math.Round(vat, 2);
			QH.Inclusive = (float)Math.Round(inclusive, 2);
		}

		private void ExistingQuote(string QuoteNumber)
		{
			try
			{
				UserID = melvinix.PubClass.PUserID;
				// A new context drops every pending change and tracked object from before, so the
				// quote is read fresh.
				FDB = new MelvinixDataContext();
				QH = new QuoteHeader();
				// Inside this method QuoteNumber is the parameter, which hides the field of the
				// same name; the field is not changed. Numbers are compared trimmed on both sides.
				QH = (from x in FDB.QuoteHeaders
				where x.QuoteNumber.Trim() == QuoteNumber.Trim()
				select x).FirstOrDefault();
				if (QH != null)
				{
					bsQuoteHeader.DataSource = QH;
					QLines = new List<QuoteLine>();
					QLines = (from x in FDB.QuoteLines
					where x.QuoteNumber.Trim() == QuoteNumber.Trim()
					select x).ToList();
					// The lines come from FDB, so grid edits are tracked and saved by the next
					// SubmitChanges.
					bsQuoteLine.DataSource = QLines;
					UserRights();
					SetUpGrid();
					SetStatus();
					ButtonSetup();
				}
				else
				{
					// When no quote matches, the previous bindings stay on screen.
					XtraMessageBox.Show("Quote Not Found!", "Quote", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			catch (Exception)
			{
			}
		}

		private void CalculateLineTotals()
		{
			// Rewrites Total and DiscountedTotal of SelectedRow through the grid, using the same
			// rules as CalcTotals; CalcTotals then runs over every line anyway.
			double lineTotal = Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "UnitPrice")) * Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "Quantity"));
			gVLineItems.SetRowCellValue(SelectedRow, "Total", lineTotal);
			double taxPerc = Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "TAX"));
			double discountPerc = Convert.ToDouble(gVLineItems.GetRowCellValue(SelectedRow, "Discount"));
			double amountExcl = 0.0;
			double discountedTotal = 0.0;
			if (QH.IsWholesale || !TaxInclusiveRetail)
			{
				amountExcl = lineTotal;
				discountedTotal = amountExcl - amountExcl * discountPerc / 100.0;
			}
			else
			{
				amountExcl = ((taxPerc > 0.0) ? (lineTotal / (taxPerc / 100.0 + 1.0)) : lineTotal);
				discountedTotal = ((taxPerc > 0.0) ? ((amountExcl - amountExcl * discountPerc / 100.0) * (taxPerc / 100.0 + 1.0)) : (amountExcl - amountExcl * discountPerc / 100.0));
			}
			gVLineItems.SetRowCellValue(SelectedRow, "DiscountedTotal", discountedTotal);
			CalcTotals();
		}

		private void CheckJCQuotes()
		{
			// The job-card link is written only when the quote has a job number other than the
			// literal None, and it carries the current Accepted flag.
			if (QH.JobNumber != string.Empty && QH.JobNumber != "None")
			{
				JobCardLinksDL.SaveJobCardQuote(QH.JobNumber, QH.QuoteNumber, QH.Accepted);
			}
		}

		private void gVLineItems_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
		{
			// All three grid events keep SelectedRow in step with the row the user last focused or
			// clicked.
			SelectedRow = e.FocusedRowHandle;
		}

		private void gVLineItems_RowCellClick(object sender, RowCellClickEventArgs e)
		{
			SelectedRow = e.RowHandle;
		}

		private void gVLineItems_RowClick(object sender, RowClickEventArgs e)
		{
			SelectedRow = e.RowHandle;
		}

		private void gVLineItems_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			int rowHandle = e.RowHandle;
			// Edits in the columns with handles 4, 5 and 7 recompute the row and the totals; edits
			// in other columns change nothing here.
			switch (e.Column.ColumnHandle)
			{
			case 4:
			{
				double lineTotal = Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "UnitPrice")) * Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "Quantity"));
				gVLineItems.SetRowCellValue(rowHandle, "Total", lineTotal);
				CalculateLineTotals();
				break;
			}
			case 5:
				CalculateLineTotals();
				break;
			case 7:
				// For handle 7, Discount is first capped at iInvoiceMax; for example, 25 with a
				// limit of 10 becomes 10.
				if (Convert.ToDouble(gVLineItems.GetRowCellValue(rowHandle, "Discount")) > iInvoiceMax)
				{
					gVLineItems.SetRowCellValue(rowHandle, "Discount", iInvoiceMax);
				}
				CalculateLineTotals();
				break;
			}
		}

		private void gVLineItems_ShownEditor(object sender, EventArgs e)
		{
			// Deferred so the select runs after the grid has finished showing the editor, so
			// typing replaces the whole value.
			BeginInvoke((MethodInvoker)delegate
			{
				gVLineItems.ActiveEditor.SelectAll();
			});
		}

		private void gvCosting_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
		{
			GridView gridView = sender as GridView;
			// The Tag comes from the summary items set up in InitializeComponent: 1 on the GPP
			// column and 2 on the MUP column.
			int summaryTag = Convert.ToInt32((e.Item as GridSummaryItem).Tag);
			if (e.SummaryProcess == CustomSummaryProcess.Start)
			{
				TotalCost = 0.0;
				TotalSelling = 0.0;
				TotalCostM = 0.0;
				TotalSellingM = 0.0;
			}
			if (e.SummaryProcess == CustomSummaryProcess.Calculate)
			{
				switch (summaryTag)
				{
				case 1:
					TotalSelling += Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, "TotalSelling"));
					TotalCost += Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, "TotalCost"));
					break;
				case 2:
					TotalSellingM += Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, "TotalSelling"));
					TotalCostM += Convert.ToDouble(gridView.GetRowCellValue(e.RowHandle, "TotalCost"));
					break;
				}
			}
			if (e.SummaryProcess != CustomSummaryProcess.Finalize)
			{
				return;
			}
			// The percentages come from the column totals rather than an average of row
			// percentages. For example, rows of 100/60 and 50/40 selling/cost give GP% (150 − 100)
			// / 150 = 33.33 and markup (150 − 100) / 100 = 50.
			switch (summaryTag)
			{
			case 1:
				e.TotalValue = Math.Round((TotalSelling - TotalCost) / TotalSelling * 100.0, 2);
				break;
			case 2:
				e.TotalValue = Math.Round((TotalSellingM - TotalCostM) / TotalCostM * 100.0, 2);
				break;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and bindings. Header editors bind to bsQuoteHeader fields, the total
		/// boxes to the header totals that CalcTotals writes, gridControl1 to bsQuoteLine and
		/// gridControl2 to bsCostingList. A format rule paints a line red when its Serialnumber
		/// equals the padded text REQUIRED, and the GPP and MUP footers are custom summaries tagged
		/// 1 and 2.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmQuoteN));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleValue formatConditionRuleValue = new DevExpress.XtraEditors.FormatConditionRuleValue();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.colPartNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnInventoryView = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnSupervisor = new DevExpress.XtraEditors.SimpleButton();
            this.txtAddCode = new DevExpress.XtraEditors.TextEdit();
            this.bsQuoteHeader = new System.Windows.Forms.BindingSource(this.components);
            this.txtAdd4 = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd3 = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd2 = new DevExpress.XtraEditors.TextEdit();
            this.txtAdd1 = new DevExpress.XtraEditors.TextEdit();
            this.txtCustName = new DevExpress.XtraEditors.TextEdit();
            this.btnViewInvoice = new DevExpress.XtraEditors.SimpleButton();
            this.btnViewJobCard = new DevExpress.XtraEditors.SimpleButton();
            this.txtUser = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.cmbWarehouse = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtVATNo = new DevExpress.XtraEditors.TextEdit();
            this.txtInvoiceNo = new DevExpress.XtraEditors.TextEdit();
            this.lblClosed = new DevExpress.XtraEditors.LabelControl();
            this.txtJobNo = new DevExpress.XtraEditors.TextEdit();
            this.lblSaleType = new DevExpress.XtraEditors.LabelControl();
            this.txtACCNo = new DevExpress.XtraEditors.TextEdit();
            this.btnCustomer = new DevExpress.XtraEditors.SimpleButton();
            this.txtQuoteDate = new DevExpress.XtraEditors.TextEdit();
            this.txtQuoteNo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnRejected = new DevExpress.XtraEditors.SimpleButton();
            this.btnAccept = new DevExpress.XtraEditors.SimpleButton();
            this.btnEmail = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCreateInvoice = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewJobCard = new DevExpress.XtraEditors.SimpleButton();
            this.btnTask = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.txtInclusive = new DevExpress.XtraEditors.TextEdit();
            this.txtVAT = new DevExpress.XtraEditors.TextEdit();
            this.txtExclusive = new DevExpress.XtraEditors.TextEdit();
            this.txtDisc = new DevExpress.XtraEditors.TextEdit();
            this.txtSubTotal = new DevExpress.XtraEditors.TextEdit();
            this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
            this.pnlScanLine = new DevExpress.XtraEditors.PanelControl();
            this.txtNotes = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.bsQuoteLine = new System.Windows.Forms.BindingSource(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gVLineItems = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bbtnDelete = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colILineID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuoteNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colColour = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnitPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscounted_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCostPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastReceivedCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWarehouse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTAX = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIsAlias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAliasItemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.bsCostingList = new System.Windows.Forms.BindingSource(this.components);
            this.gvCosting = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalSelling = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGPP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMUP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl9 = new DevExpress.XtraEditors.PanelControl();
            this.btnPrintCosting = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnInventoryView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsQuoteHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWarehouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVATNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtACCNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuoteDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuoteNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInclusive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlScanLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsQuoteLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVLineItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDelete)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCostingList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCosting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).BeginInit();
            this.panelControl9.SuspendLayout();
            this.SuspendLayout();
            // 
            // colPartNumber
            // 
            this.colPartNumber.Caption = "Itemcode";
            this.colPartNumber.ColumnEdit = this.bbtnInventoryView;
            this.colPartNumber.FieldName = "PartNumber";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.OptionsColumn.AllowMove = false;
            this.colPartNumber.OptionsColumn.AllowSize = false;
            this.colPartNumber.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPartNumber.OptionsColumn.FixedWidth = true;
            this.colPartNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colPartNumber.Visible = true;
            this.colPartNumber.VisibleIndex = 1;
            this.colPartNumber.Width = 120;
            // 
            // bbtnInventoryView
            // 
            this.bbtnInventoryView.AutoHeight = false;
            this.bbtnInventoryView.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject, "", null, null, true)});
            this.bbtnInventoryView.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.bbtnInventoryView.Name = "bbtnInventoryView";
            this.bbtnInventoryView.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnInventoryView_ButtonClick);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.btnHelp);
            this.panelControl1.Controls.Add(this.btnSupervisor);
            this.panelControl1.Controls.Add(this.txtAddCode);
            this.panelControl1.Controls.Add(this.txtAdd4);
            this.panelControl1.Controls.Add(this.txtAdd3);
            this.panelControl1.Controls.Add(this.txtAdd2);
            this.panelControl1.Controls.Add(this.txtAdd1);
            this.panelControl1.Controls.Add(this.txtCustName);
            this.panelControl1.Controls.Add(this.btnViewInvoice);
            this.panelControl1.Controls.Add(this.btnViewJobCard);
            this.panelControl1.Controls.Add(this.txtUser);
            this.panelControl1.Controls.Add(this.labelControl12);
            this.panelControl1.Controls.Add(this.labelControl9);
            this.panelControl1.Controls.Add(this.labelControl4);
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.cmbWarehouse);
            this.panelControl1.Controls.Add(this.labelControl7);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.labelControl6);
            this.panelControl1.Controls.Add(this.txtVATNo);
            this.panelControl1.Controls.Add(this.txtInvoiceNo);
            this.panelControl1.Controls.Add(this.lblClosed);
            this.panelControl1.Controls.Add(this.txtJobNo);
            this.panelControl1.Controls.Add(this.lblSaleType);
            this.panelControl1.Controls.Add(this.txtACCNo);
            this.panelControl1.Controls.Add(this.btnCustomer);
            this.panelControl1.Controls.Add(this.txtQuoteDate);
            this.panelControl1.Controls.Add(this.txtQuoteNo);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1082, 170);
            this.panelControl1.TabIndex = 0;
            // 
            // btnHelp
            // 
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Location = new System.Drawing.Point(1044, 3);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(26, 28);
            this.btnHelp.TabIndex = 68;
            this.btnHelp.ToolTip = "Get Help";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSupervisor
            // 
            this.btnSupervisor.Location = new System.Drawing.Point(602, 103);
            this.btnSupervisor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSupervisor.Name = "btnSupervisor";
            this.btnSupervisor.Size = new System.Drawing.Size(79, 27);
            this.btnSupervisor.TabIndex = 57;
            this.btnSupervisor.Text = "Supervisor";
            this.btnSupervisor.Visible = false;
            this.btnSupervisor.Click += new System.EventHandler(this.btnSupervisor_Click);
            // 
            // txtAddCode
            // 
            this.txtAddCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "AddressCode", true));
            this.txtAddCode.Location = new System.Drawing.Point(6, 135);
            this.txtAddCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAddCode.Name = "txtAddCode";
            this.txtAddCode.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddCode.Size = new System.Drawing.Size(142, 22);
            this.txtAddCode.TabIndex = 56;
            // 
            // bsQuoteHeader
            // 
            this.bsQuoteHeader.DataSource = typeof(MelvinixDataLib.QuoteHeader);
            // 
            // txtAdd4
            // 
            this.txtAdd4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Address4", true));
            this.txtAdd4.Location = new System.Drawing.Point(6, 109);
            this.txtAdd4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAdd4.Name = "txtAdd4";
            this.txtAdd4.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd4.Size = new System.Drawing.Size(237, 22);
            this.txtAdd4.TabIndex = 55;
            // 
            // txtAdd3
            // 
            this.txtAdd3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Address3", true));
            this.txtAdd3.Location = new System.Drawing.Point(6, 83);
            this.txtAdd3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAdd3.Name = "txtAdd3";
            this.txtAdd3.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd3.Size = new System.Drawing.Size(237, 22);
            this.txtAdd3.TabIndex = 54;
            // 
            // txtAdd2
            // 
            this.txtAdd2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Address2", true));
            this.txtAdd2.Location = new System.Drawing.Point(6, 58);
            this.txtAdd2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd2.Size = new System.Drawing.Size(237, 22);
            this.txtAdd2.TabIndex = 53;
            // 
            // txtAdd1
            // 
            this.txtAdd1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Address1", true));
            this.txtAdd1.Location = new System.Drawing.Point(6, 32);
            this.txtAdd1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAdd1.Size = new System.Drawing.Size(237, 22);
            this.txtAdd1.TabIndex = 52;
            // 
            // txtCustName
            // 
            this.txtCustName.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "CustomerName", true));
            this.txtCustName.Location = new System.Drawing.Point(6, 6);
            this.txtCustName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtCustName.Name = "txtCustName";
            this.txtCustName.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCustName.Size = new System.Drawing.Size(237, 22);
            this.txtCustName.TabIndex = 51;
            // 
            // btnViewInvoice
            // 
            this.btnViewInvoice.Location = new System.Drawing.Point(1030, 112);
            this.btnViewInvoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnViewInvoice.Name = "btnViewInvoice";
            this.btnViewInvoice.Size = new System.Drawing.Size(40, 22);
            this.btnViewInvoice.TabIndex = 20;
            this.btnViewInvoice.Text = "...";
            this.btnViewInvoice.ToolTip = "View Invoice";
            this.btnViewInvoice.Click += new System.EventHandler(this.btnViewInvoice_Click);
            // 
            // btnViewJobCard
            // 
            this.btnViewJobCard.Location = new System.Drawing.Point(1030, 86);
            this.btnViewJobCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnViewJobCard.Name = "btnViewJobCard";
            this.btnViewJobCard.Size = new System.Drawing.Size(40, 22);
            this.btnViewJobCard.TabIndex = 12;
            this.btnViewJobCard.Text = "...";
            this.btnViewJobCard.ToolTip = "View Jobcard";
            this.btnViewJobCard.Click += new System.EventHandler(this.btnViewJobCard_Click);
            // 
            // txtUser
            // 
            this.txtUser.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "User", true));
            this.txtUser.Location = new System.Drawing.Point(480, 135);
            this.txtUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(90, 22);
            this.txtUser.TabIndex = 13;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(397, 138);
            this.labelControl12.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(67, 16);
            this.labelControl12.TabIndex = 13;
            this.labelControl12.Text = "Created by:";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(800, 114);
            this.labelControl9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(89, 16);
            this.labelControl9.TabIndex = 19;
            this.labelControl9.Text = "Invoice Number";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(280, 109);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(65, 16);
            this.labelControl4.TabIndex = 9;
            this.labelControl4.Text = "Warehouse";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(821, 89);
            this.labelControl8.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(68, 16);
            this.labelControl8.TabIndex = 18;
            this.labelControl8.Text = "Job Number";
            // 
            // cmbWarehouse
            // 
            this.cmbWarehouse.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Warehouse", true));
            this.cmbWarehouse.Location = new System.Drawing.Point(351, 106);
            this.cmbWarehouse.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmbWarehouse.Name = "cmbWarehouse";
            this.cmbWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbWarehouse.Size = new System.Drawing.Size(219, 23);
            this.cmbWarehouse.TabIndex = 8;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(795, 63);
            this.labelControl7.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(94, 16);
            this.labelControl7.TabIndex = 17;
            this.labelControl7.Text = "Account Number";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(818, 140);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(73, 16);
            this.labelControl3.TabIndex = 7;
            this.labelControl3.Text = "VAT Number";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(801, 37);
            this.labelControl6.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(85, 16);
            this.labelControl6.TabIndex = 16;
            this.labelControl6.Text = "Quotation Date";
            // 
            // txtVATNo
            // 
            this.txtVATNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "VATNumber", true));
            this.txtVATNo.Location = new System.Drawing.Point(894, 136);
            this.txtVATNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtVATNo.Name = "txtVATNo";
            this.txtVATNo.Size = new System.Drawing.Size(128, 22);
            this.txtVATNo.TabIndex = 6;
            // 
            // txtInvoiceNo
            // 
            this.txtInvoiceNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "InvoiceNumber", true));
            this.txtInvoiceNo.Location = new System.Drawing.Point(894, 111);
            this.txtInvoiceNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtInvoiceNo.Name = "txtInvoiceNo";
            this.txtInvoiceNo.Size = new System.Drawing.Size(128, 22);
            this.txtInvoiceNo.TabIndex = 15;
            // 
            // lblClosed
            // 
            this.lblClosed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClosed.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblClosed.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.lblClosed.Location = new System.Drawing.Point(447, 46);
            this.lblClosed.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblClosed.Name = "lblClosed";
            this.lblClosed.Size = new System.Drawing.Size(41, 19);
            this.lblClosed.TabIndex = 3;
            this.lblClosed.Text = "OPEN";
            // 
            // txtJobNo
            // 
            this.txtJobNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "JobNumber", true));
            this.txtJobNo.Location = new System.Drawing.Point(894, 85);
            this.txtJobNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtJobNo.Name = "txtJobNo";
            this.txtJobNo.Size = new System.Drawing.Size(128, 22);
            this.txtJobNo.TabIndex = 14;
            // 
            // lblSaleType
            // 
            this.lblSaleType.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.lblSaleType.Appearance.ForeColor = System.Drawing.Color.Maroon;
            this.lblSaleType.Location = new System.Drawing.Point(433, 15);
            this.lblSaleType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblSaleType.Name = "lblSaleType";
            this.lblSaleType.Size = new System.Drawing.Size(64, 24);
            this.lblSaleType.TabIndex = 2;
            this.lblSaleType.Text = "RETAIL";
            // 
            // txtACCNo
            // 
            this.txtACCNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "AccountNumber", true));
            this.txtACCNo.Location = new System.Drawing.Point(894, 59);
            this.txtACCNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtACCNo.Name = "txtACCNo";
            this.txtACCNo.Size = new System.Drawing.Size(175, 22);
            this.txtACCNo.TabIndex = 13;
            // 
            // btnCustomer
            // 
            this.btnCustomer.Location = new System.Drawing.Point(249, 6);
            this.btnCustomer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Size = new System.Drawing.Size(36, 22);
            this.btnCustomer.TabIndex = 1;
            this.btnCustomer.Text = "...";
            this.btnCustomer.Click += new System.EventHandler(this.btnCustomer_Click);
            // 
            // txtQuoteDate
            // 
            this.txtQuoteDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "QuoteDate", true));
            this.txtQuoteDate.Location = new System.Drawing.Point(894, 33);
            this.txtQuoteDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQuoteDate.Name = "txtQuoteDate";
            this.txtQuoteDate.Size = new System.Drawing.Size(175, 22);
            this.txtQuoteDate.TabIndex = 12;
            // 
            // txtQuoteNo
            // 
            this.txtQuoteNo.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "QuoteNumber", true));
            this.txtQuoteNo.Location = new System.Drawing.Point(894, 7);
            this.txtQuoteNo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtQuoteNo.Name = "txtQuoteNo";
            this.txtQuoteNo.Size = new System.Drawing.Size(144, 22);
            this.txtQuoteNo.TabIndex = 6;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(785, 11);
            this.labelControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(104, 16);
            this.labelControl5.TabIndex = 11;
            this.labelControl5.Text = "Quotation Number";
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnRejected);
            this.panelControl2.Controls.Add(this.btnAccept);
            this.panelControl2.Controls.Add(this.btnEmail);
            this.panelControl2.Controls.Add(this.btnPreview);
            this.panelControl2.Controls.Add(this.btnPrint);
            this.panelControl2.Controls.Add(this.btnSave);
            this.panelControl2.Controls.Add(this.btnCreateInvoice);
            this.panelControl2.Controls.Add(this.btnNewJobCard);
            this.panelControl2.Controls.Add(this.btnTask);
            this.panelControl2.Controls.Add(this.btnClose);
            this.panelControl2.Controls.Add(this.btnUpdate);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 753);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl2.Size = new System.Drawing.Size(1082, 36);
            this.panelControl2.TabIndex = 1;
            // 
            // btnRejected
            // 
            this.btnRejected.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRejected.Image = ((System.Drawing.Image)(resources.GetObject("btnRejected.Image")));
            this.btnRejected.Location = new System.Drawing.Point(488, 3);
            this.btnRejected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnRejected.Name = "btnRejected";
            this.btnRejected.Size = new System.Drawing.Size(89, 30);
            this.btnRejected.TabIndex = 9;
            this.btnRejected.Text = "Rejected";
            this.btnRejected.Visible = false;
            this.btnRejected.Click += new System.EventHandler(this.btnRejected_Click);
            // 
            // btnAccept
            // 
            this.btnAccept.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnAccept.Image = ((System.Drawing.Image)(resources.GetObject("btnAccept.Image")));
            this.btnAccept.Location = new System.Drawing.Point(577, 3);
            this.btnAccept.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(111, 30);
            this.btnAccept.TabIndex = 8;
            this.btnAccept.Text = "Accept Quote";
            this.btnAccept.Visible = false;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnEmail
            // 
            this.btnEmail.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnEmail.Image")));
            this.btnEmail.Location = new System.Drawing.Point(688, 3);
            this.btnEmail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(77, 30);
            this.btnEmail.TabIndex = 7;
            this.btnEmail.Text = "Email";
            this.btnEmail.Visible = false;
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(765, 3);
            this.btnPreview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(77, 30);
            this.btnPreview.TabIndex = 6;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Visible = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(842, 3);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(77, 30);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Text = "Print";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(919, 3);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(77, 30);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCreateInvoice
            // 
            this.btnCreateInvoice.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCreateInvoice.Image = ((System.Drawing.Image)(resources.GetObject("btnCreateInvoice.Image")));
            this.btnCreateInvoice.Location = new System.Drawing.Point(290, 3);
            this.btnCreateInvoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnCreateInvoice.Name = "btnCreateInvoice";
            this.btnCreateInvoice.Size = new System.Drawing.Size(124, 30);
            this.btnCreateInvoice.TabIndex = 3;
            this.btnCreateInvoice.Text = "Create Invoice";
            this.btnCreateInvoice.Visible = false;
            this.btnCreateInvoice.Click += new System.EventHandler(this.btnCreateInvoice_Click);
            // 
            // btnNewJobCard
            // 
            this.btnNewJobCard.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnNewJobCard.Image = ((System.Drawing.Image)(resources.GetObject("btnNewJobCard.Image")));
            this.btnNewJobCard.Location = new System.Drawing.Point(180, 3);
            this.btnNewJobCard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnNewJobCard.Name = "btnNewJobCard";
            this.btnNewJobCard.Size = new System.Drawing.Size(110, 30);
            this.btnNewJobCard.TabIndex = 2;
            this.btnNewJobCard.Text = "New Jobcard";
            this.btnNewJobCard.Visible = false;
            this.btnNewJobCard.Click += new System.EventHandler(this.btnNewJobCard_Click);
            // 
            // btnTask
            // 
            this.btnTask.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnTask.Image = ((System.Drawing.Image)(resources.GetObject("btnTask.Image")));
            this.btnTask.Location = new System.Drawing.Point(93, 3);
            this.btnTask.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnTask.Name = "btnTask";
            this.btnTask.Size = new System.Drawing.Size(87, 30);
            this.btnTask.TabIndex = 1;
            this.btnTask.Text = "New Task";
            this.btnTask.Visible = false;
            this.btnTask.Click += new System.EventHandler(this.btnTask_Click);
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(3, 3);
            this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 30);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.Location = new System.Drawing.Point(996, 3);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(83, 30);
            this.btnUpdate.TabIndex = 62;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.txtInclusive);
            this.panelControl3.Controls.Add(this.txtVAT);
            this.panelControl3.Controls.Add(this.txtExclusive);
            this.panelControl3.Controls.Add(this.txtDisc);
            this.panelControl3.Controls.Add(this.txtSubTotal);
            this.panelControl3.Controls.Add(this.panelControl5);
            this.panelControl3.Controls.Add(this.txtNotes);
            this.panelControl3.Controls.Add(this.labelControl18);
            this.panelControl3.Controls.Add(this.labelControl17);
            this.panelControl3.Controls.Add(this.labelControl16);
            this.panelControl3.Controls.Add(this.labelControl15);
            this.panelControl3.Controls.Add(this.labelControl14);
            this.panelControl3.Controls.Add(this.labelControl13);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl3.Location = new System.Drawing.Point(0, 611);
            this.panelControl3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(1082, 142);
            this.panelControl3.TabIndex = 2;
            // 
            // txtInclusive
            // 
            this.txtInclusive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Inclusive", true));
            this.txtInclusive.EditValue = "0.00";
            this.txtInclusive.Location = new System.Drawing.Point(983, 110);
            this.txtInclusive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtInclusive.Name = "txtInclusive";
            this.txtInclusive.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtInclusive.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtInclusive.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtInclusive.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtInclusive.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtInclusive.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtInclusive.Properties.ReadOnly = true;
            this.txtInclusive.Size = new System.Drawing.Size(89, 24);
            this.txtInclusive.TabIndex = 64;
            // 
            // txtVAT
            // 
            this.txtVAT.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "VAT", true));
            this.txtVAT.EditValue = "0.00";
            this.txtVAT.Location = new System.Drawing.Point(983, 83);
            this.txtVAT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtVAT.Name = "txtVAT";
            this.txtVAT.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtVAT.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtVAT.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtVAT.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtVAT.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtVAT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtVAT.Properties.ReadOnly = true;
            this.txtVAT.Size = new System.Drawing.Size(89, 24);
            this.txtVAT.TabIndex = 63;
            // 
            // txtExclusive
            // 
            this.txtExclusive.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Exclusive", true));
            this.txtExclusive.EditValue = "0.00";
            this.txtExclusive.Location = new System.Drawing.Point(983, 57);
            this.txtExclusive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtExclusive.Name = "txtExclusive";
            this.txtExclusive.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtExclusive.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtExclusive.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtExclusive.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtExclusive.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtExclusive.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtExclusive.Properties.ReadOnly = true;
            this.txtExclusive.Size = new System.Drawing.Size(89, 24);
            this.txtExclusive.TabIndex = 62;
            // 
            // txtDisc
            // 
            this.txtDisc.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Discount", true));
            this.txtDisc.EditValue = "0.00";
            this.txtDisc.Location = new System.Drawing.Point(983, 31);
            this.txtDisc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDisc.Properties.Appearance.Options.UseFont = true;
            this.txtDisc.Properties.Appearance.Options.UseTextOptions = true;
            this.txtDisc.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDisc.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtDisc.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtDisc.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtDisc.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDisc.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtDisc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtDisc.Size = new System.Drawing.Size(89, 24);
            this.txtDisc.TabIndex = 61;
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "SubTotal", true));
            this.txtSubTotal.EditValue = "0.00";
            this.txtSubTotal.Location = new System.Drawing.Point(983, 5);
            this.txtSubTotal.Margin = new System.Windows.Forms.Padding(1);
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtSubTotal.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtSubTotal.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSubTotal.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtSubTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtSubTotal.Properties.ReadOnly = true;
            this.txtSubTotal.Size = new System.Drawing.Size(89, 24);
            this.txtSubTotal.TabIndex = 60;
            // 
            // panelControl5
            // 
            this.panelControl5.Controls.Add(this.pnlScanLine);
            this.panelControl5.Location = new System.Drawing.Point(6, 6);
            this.panelControl5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl5.Name = "panelControl5";
            this.panelControl5.Size = new System.Drawing.Size(858, 41);
            this.panelControl5.TabIndex = 59;
            // 
            // pnlScanLine
            // 
            this.pnlScanLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlScanLine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlScanLine.Location = new System.Drawing.Point(2, 2);
            this.pnlScanLine.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlScanLine.Name = "pnlScanLine";
            this.pnlScanLine.Size = new System.Drawing.Size(854, 37);
            this.pnlScanLine.TabIndex = 4;
            this.pnlScanLine.Visible = false;
            // 
            // txtNotes
            // 
            this.txtNotes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsQuoteHeader, "Notes", true));
            this.txtNotes.Location = new System.Drawing.Point(44, 53);
            this.txtNotes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new System.Drawing.Size(820, 76);
            this.txtNotes.TabIndex = 26;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(5, 53);
            this.labelControl18.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(37, 16);
            this.labelControl18.TabIndex = 13;
            this.labelControl18.Text = "Notes:";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(900, 115);
            this.labelControl17.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(77, 16);
            this.labelControl17.TabIndex = 25;
            this.labelControl17.Text = "Total Amount";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(952, 88);
            this.labelControl16.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(24, 16);
            this.labelControl16.TabIndex = 24;
            this.labelControl16.Text = "VAT";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(928, 36);
            this.labelControl15.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(48, 16);
            this.labelControl15.TabIndex = 23;
            this.labelControl15.Text = "Discount";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(925, 62);
            this.labelControl14.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(51, 16);
            this.labelControl14.TabIndex = 22;
            this.labelControl14.Text = "Exclusive";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(921, 10);
            this.labelControl13.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(55, 16);
            this.labelControl13.TabIndex = 21;
            this.labelControl13.Text = "Sub Total";
            // 
            // bsQuoteLine
            // 
            this.bsQuoteLine.DataSource = typeof(MelvinixDataLib.QuoteLine);
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl1.Location = new System.Drawing.Point(0, 170);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1082, 441);
            this.xtraTabControl1.TabIndex = 5;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            this.xtraTabControl1.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl1_SelectedPageChanged);
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.gridControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1078, 414);
            this.xtraTabPage1.Text = "Line Items";
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsQuoteLine;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gVLineItems;
            this.gridControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.bbtnDelete,
            this.bbtnInventoryView});
            this.gridControl1.Size = new System.Drawing.Size(1078, 414);
            this.gridControl1.TabIndex = 6;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gVLineItems});
            // 
            // gVLineItems
            // 
            this.gVLineItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDelete,
            this.colILineID,
            this.colQuoteNumber,
            this.colPartNumber,
            this.colColour,
            this.colSize,
            this.colDescription,
            this.colQuantity,
            this.colUnitPrice,
            this.colTotal,
            this.colDiscount,
            this.colDiscounted_Total,
            this.colCostPrice,
            this.colLastReceivedCost,
            this.colWarehouse,
            this.colTAX,
            this.colIsAlias,
            this.colAliasItemcode});
            gridFormatRule.ApplyToRow = true;
            gridFormatRule.ColumnApplyTo = this.colPartNumber;
            gridFormatRule.Name = "QuoteSerialLine";
            formatConditionRuleValue.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            formatConditionRuleValue.Appearance.Options.UseBackColor = true;
            formatConditionRuleValue.Condition = DevExpress.XtraEditors.FormatCondition.Equal;
            formatConditionRuleValue.Expression = "[Serialnumber] = \'REQUIRED                                          \'";
            formatConditionRuleValue.PredefinedName = "Red Fill";
            formatConditionRuleValue.Value1 = "REQUIRED                                          ";
            gridFormatRule.Rule = formatConditionRuleValue;
            this.gVLineItems.FormatRules.Add(gridFormatRule);
            this.gVLineItems.GridControl = this.gridControl1;
            this.gVLineItems.Name = "gVLineItems";
            this.gVLineItems.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gVLineItems.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gVLineItems.OptionsView.EnableAppearanceEvenRow = true;
            this.gVLineItems.OptionsView.EnableAppearanceOddRow = true;
            this.gVLineItems.OptionsView.ShowFooter = true;
            this.gVLineItems.OptionsView.ShowGroupPanel = false;
            this.gVLineItems.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gVLineItems_RowClick);
            this.gVLineItems.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gVLineItems_RowCellClick);
            this.gVLineItems.ShownEditor += new System.EventHandler(this.gVLineItems_ShownEditor);
            this.gVLineItems.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gVLineItems_FocusedRowChanged);
            this.gVLineItems.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gVLineItems_CellValueChanged);
            // 
            // colDelete
            // 
            this.colDelete.ColumnEdit = this.bbtnDelete;
            this.colDelete.FieldName = "colDelete";
            this.colDelete.Name = "colDelete";
            this.colDelete.OptionsColumn.AllowSize = false;
            this.colDelete.OptionsColumn.FixedWidth = true;
            this.colDelete.OptionsColumn.ShowCaption = false;
            this.colDelete.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colDelete.ToolTip = "Remove Selected Record";
            this.colDelete.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colDelete.Visible = true;
            this.colDelete.VisibleIndex = 0;
            this.colDelete.Width = 29;
            // 
            // bbtnDelete
            // 
            this.bbtnDelete.AutoHeight = false;
            this.bbtnDelete.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("bbtnDelete.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, false)});
            this.bbtnDelete.Name = "bbtnDelete";
            this.bbtnDelete.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnDelete_ButtonClick);
            // 
            // colILineID
            // 
            this.colILineID.FieldName = "ID";
            this.colILineID.Name = "colILineID";
            // 
            // colQuoteNumber
            // 
            this.colQuoteNumber.FieldName = "QuoteNumber";
            this.colQuoteNumber.Name = "colQuoteNumber";
            // 
            // colColour
            // 
            this.colColour.FieldName = "Colour";
            this.colColour.Name = "colColour";
            this.colColour.OptionsColumn.AllowEdit = false;
            this.colColour.OptionsColumn.AllowFocus = false;
            this.colColour.OptionsColumn.AllowSize = false;
            this.colColour.OptionsColumn.FixedWidth = true;
            this.colColour.OptionsColumn.ReadOnly = true;
            this.colColour.Width = 60;
            // 
            // colSize
            // 
            this.colSize.FieldName = "Size";
            this.colSize.Name = "colSize";
            this.colSize.OptionsColumn.AllowEdit = false;
            this.colSize.OptionsColumn.AllowFocus = false;
            this.colSize.OptionsColumn.AllowSize = false;
            this.colSize.OptionsColumn.FixedWidth = true;
            this.colSize.OptionsColumn.ReadOnly = true;
            this.colSize.Width = 60;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Description";
            this.colDescription.Name = "colDescription";
            this.colDescription.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 2;
            this.colDescription.Width = 283;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "Qty";
            this.colQuantity.DisplayFormat.FormatString = "{0:N0}";
            this.colQuantity.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.OptionsColumn.AllowMove = false;
            this.colQuantity.OptionsColumn.AllowSize = false;
            this.colQuantity.OptionsColumn.FixedWidth = true;
            this.colQuantity.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Quantity", "{0:N0}")});
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 3;
            this.colQuantity.Width = 60;
            // 
            // colUnitPrice
            // 
            this.colUnitPrice.Caption = "Unit Price";
            this.colUnitPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colUnitPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitPrice.FieldName = "UnitPrice";
            this.colUnitPrice.Name = "colUnitPrice";
            this.colUnitPrice.OptionsColumn.AllowMove = false;
            this.colUnitPrice.OptionsColumn.AllowSize = false;
            this.colUnitPrice.OptionsColumn.FixedWidth = true;
            this.colUnitPrice.Visible = true;
            this.colUnitPrice.VisibleIndex = 4;
            this.colUnitPrice.Width = 80;
            // 
            // colTotal
            // 
            this.colTotal.Caption = "Total ";
            this.colTotal.DisplayFormat.FormatString = "{0:N2}";
            this.colTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotal.FieldName = "Total";
            this.colTotal.Name = "colTotal";
            this.colTotal.OptionsColumn.AllowEdit = false;
            this.colTotal.OptionsColumn.AllowFocus = false;
            this.colTotal.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTotal.OptionsColumn.AllowMove = false;
            this.colTotal.OptionsColumn.AllowSize = false;
            this.colTotal.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTotal.OptionsColumn.FixedWidth = true;
            this.colTotal.OptionsColumn.ReadOnly = true;
            this.colTotal.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:N2}")});
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 5;
            this.colTotal.Width = 90;
            // 
            // colDiscount
            // 
            this.colDiscount.Caption = "Disc%";
            this.colDiscount.DisplayFormat.FormatString = "{0:N2}";
            this.colDiscount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscount.FieldName = "Discount";
            this.colDiscount.Name = "colDiscount";
            this.colDiscount.OptionsColumn.AllowMove = false;
            this.colDiscount.OptionsColumn.AllowSize = false;
            this.colDiscount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDiscount.OptionsColumn.FixedWidth = true;
            this.colDiscount.Visible = true;
            this.colDiscount.VisibleIndex = 6;
            this.colDiscount.Width = 60;
            // 
            // colDiscounted_Total
            // 
            this.colDiscounted_Total.Caption = "Discounted Total";
            this.colDiscounted_Total.DisplayFormat.FormatString = "{0:N2}";
            this.colDiscounted_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDiscounted_Total.FieldName = "DiscountedTotal";
            this.colDiscounted_Total.Name = "colDiscounted_Total";
            this.colDiscounted_Total.OptionsColumn.AllowEdit = false;
            this.colDiscounted_Total.OptionsColumn.AllowFocus = false;
            this.colDiscounted_Total.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDiscounted_Total.OptionsColumn.AllowMove = false;
            this.colDiscounted_Total.OptionsColumn.AllowSize = false;
            this.colDiscounted_Total.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDiscounted_Total.OptionsColumn.FixedWidth = true;
            this.colDiscounted_Total.OptionsColumn.ReadOnly = true;
            this.colDiscounted_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DiscountedTotal", "{0:N2}")});
            this.colDiscounted_Total.Visible = true;
            this.colDiscounted_Total.VisibleIndex = 7;
            this.colDiscounted_Total.Width = 90;
            // 
            // colCostPrice
            // 
            this.colCostPrice.FieldName = "CostPrice";
            this.colCostPrice.Name = "colCostPrice";
            // 
            // colLastReceivedCost
            // 
            this.colLastReceivedCost.FieldName = "LastReceivedCost";
            this.colLastReceivedCost.Name = "colLastReceivedCost";
            // 
            // colWarehouse
            // 
            this.colWarehouse.FieldName = "Warehouse";
            this.colWarehouse.Name = "colWarehouse";
            // 
            // colTAX
            // 
            this.colTAX.FieldName = "TAX";
            this.colTAX.Name = "colTAX";
            this.colTAX.OptionsColumn.AllowEdit = false;
            this.colTAX.OptionsColumn.AllowFocus = false;
            this.colTAX.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTAX.OptionsColumn.AllowMove = false;
            this.colTAX.OptionsColumn.AllowSize = false;
            this.colTAX.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colTAX.OptionsColumn.FixedWidth = true;
            this.colTAX.Visible = true;
            this.colTAX.VisibleIndex = 8;
            this.colTAX.Width = 45;
            // 
            // colIsAlias
            // 
            this.colIsAlias.FieldName = "IsAlias";
            this.colIsAlias.Name = "colIsAlias";
            // 
            // colAliasItemcode
            // 
            this.colAliasItemcode.FieldName = "AliasItemcode";
            this.colAliasItemcode.Name = "colAliasItemcode";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.gridControl2);
            this.xtraTabPage2.Controls.Add(this.panelControl9);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1078, 414);
            this.xtraTabPage2.Text = "Costing";
            // 
            // gridControl2
            // 
            this.gridControl2.DataSource = this.bsCostingList;
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl2.Location = new System.Drawing.Point(0, 0);
            this.gridControl2.MainView = this.gvCosting;
            this.gridControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(1078, 382);
            this.gridControl2.TabIndex = 3;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCosting});
            // 
            // bsCostingList
            // 
            this.bsCostingList.DataSource = typeof(MiraLin.Classes.InvoiceClass.CostingList);
            // 
            // gvCosting
            // 
            this.gvCosting.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemcode,
            this.colDescription1,
            this.colTotalSelling,
            this.colTotalCost,
            this.colGP,
            this.colGPP,
            this.colMUP});
            this.gvCosting.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvCosting.GridControl = this.gridControl2;
            this.gvCosting.Name = "gvCosting";
            this.gvCosting.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvCosting.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvCosting.OptionsView.EnableAppearanceEvenRow = true;
            this.gvCosting.OptionsView.EnableAppearanceOddRow = true;
            this.gvCosting.OptionsView.ShowFooter = true;
            this.gvCosting.OptionsView.ShowGroupPanel = false;
            this.gvCosting.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gvCosting_CustomSummaryCalculate);
            // 
            // colItemcode
            // 
            this.colItemcode.FieldName = "Itemcode";
            this.colItemcode.Name = "colItemcode";
            this.colItemcode.OptionsColumn.AllowEdit = false;
            this.colItemcode.OptionsColumn.AllowFocus = false;
            this.colItemcode.OptionsColumn.AllowMove = false;
            this.colItemcode.OptionsColumn.ReadOnly = true;
            this.colItemcode.Visible = true;
            this.colItemcode.VisibleIndex = 0;
            this.colItemcode.Width = 179;
            // 
            // colDescription1
            // 
            this.colDescription1.FieldName = "Description";
            this.colDescription1.Name = "colDescription1";
            this.colDescription1.OptionsColumn.AllowEdit = false;
            this.colDescription1.OptionsColumn.AllowFocus = false;
            this.colDescription1.OptionsColumn.AllowMove = false;
            this.colDescription1.OptionsColumn.ReadOnly = true;
            this.colDescription1.Visible = true;
            this.colDescription1.VisibleIndex = 1;
            this.colDescription1.Width = 180;
            // 
            // colTotalSelling
            // 
            this.colTotalSelling.DisplayFormat.FormatString = "{0:N2}";
            this.colTotalSelling.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalSelling.FieldName = "TotalSelling";
            this.colTotalSelling.Name = "colTotalSelling";
            this.colTotalSelling.OptionsColumn.AllowEdit = false;
            this.colTotalSelling.OptionsColumn.AllowFocus = false;
            this.colTotalSelling.OptionsColumn.AllowMove = false;
            this.colTotalSelling.OptionsColumn.AllowSize = false;
            this.colTotalSelling.OptionsColumn.FixedWidth = true;
            this.colTotalSelling.OptionsColumn.ReadOnly = true;
            this.colTotalSelling.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalSelling", "{0:N2}")});
            this.colTotalSelling.Visible = true;
            this.colTotalSelling.VisibleIndex = 2;
            this.colTotalSelling.Width = 90;
            // 
            // colTotalCost
            // 
            this.colTotalCost.DisplayFormat.FormatString = "{0:N2}";
            this.colTotalCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTotalCost.FieldName = "TotalCost";
            this.colTotalCost.Name = "colTotalCost";
            this.colTotalCost.OptionsColumn.AllowEdit = false;
            this.colTotalCost.OptionsColumn.AllowFocus = false;
            this.colTotalCost.OptionsColumn.AllowMove = false;
            this.colTotalCost.OptionsColumn.AllowSize = false;
            this.colTotalCost.OptionsColumn.FixedWidth = true;
            this.colTotalCost.OptionsColumn.ReadOnly = true;
            this.colTotalCost.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TotalCost", "{0:N2}")});
            this.colTotalCost.Visible = true;
            this.colTotalCost.VisibleIndex = 3;
            this.colTotalCost.Width = 90;
            // 
            // colGP
            // 
            this.colGP.DisplayFormat.FormatString = "{0:N2}";
            this.colGP.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGP.FieldName = "GP";
            this.colGP.Name = "colGP";
            this.colGP.OptionsColumn.AllowEdit = false;
            this.colGP.OptionsColumn.AllowMove = false;
            this.colGP.OptionsColumn.AllowSize = false;
            this.colGP.OptionsColumn.FixedWidth = true;
            this.colGP.OptionsColumn.ReadOnly = true;
            this.colGP.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GP", "{0:N2}")});
            this.colGP.Visible = true;
            this.colGP.VisibleIndex = 4;
            this.colGP.Width = 90;
            // 
            // colGPP
            // 
            this.colGPP.DisplayFormat.FormatString = "{0:N2}";
            this.colGPP.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colGPP.FieldName = "GPP";
            this.colGPP.Name = "colGPP";
            this.colGPP.OptionsColumn.AllowEdit = false;
            this.colGPP.OptionsColumn.AllowFocus = false;
            this.colGPP.OptionsColumn.AllowMove = false;
            this.colGPP.OptionsColumn.AllowSize = false;
            this.colGPP.OptionsColumn.FixedWidth = true;
            this.colGPP.OptionsColumn.ReadOnly = true;
            this.colGPP.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "GPP", "{0:N2}", 1)});
            this.colGPP.Visible = true;
            this.colGPP.VisibleIndex = 5;
            this.colGPP.Width = 50;
            // 
            // colMUP
            // 
            this.colMUP.DisplayFormat.FormatString = "{0:N2}";
            this.colMUP.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colMUP.FieldName = "MUP";
            this.colMUP.Name = "colMUP";
            this.colMUP.OptionsColumn.AllowEdit = false;
            this.colMUP.OptionsColumn.AllowFocus = false;
            this.colMUP.OptionsColumn.AllowMove = false;
            this.colMUP.OptionsColumn.AllowSize = false;
            this.colMUP.OptionsColumn.FixedWidth = true;
            this.colMUP.OptionsColumn.ReadOnly = true;
            this.colMUP.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "MUP", "{0:N2}", 2)});
            this.colMUP.Visible = true;
            this.colMUP.VisibleIndex = 6;
            this.colMUP.Width = 50;
            // 
            // panelControl9
            // 
            this.panelControl9.Controls.Add(this.btnPrintCosting);
            this.panelControl9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl9.Location = new System.Drawing.Point(0, 382);
            this.panelControl9.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl9.Name = "panelControl9";
            this.panelControl9.Size = new System.Drawing.Size(1078, 32);
            this.panelControl9.TabIndex = 2;
            // 
            // btnPrintCosting
            // 
            this.btnPrintCosting.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrintCosting.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintCosting.Image")));
            this.btnPrintCosting.Location = new System.Drawing.Point(1001, 2);
            this.btnPrintCosting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrintCosting.Name = "btnPrintCosting";
            this.btnPrintCosting.Size = new System.Drawing.Size(75, 28);
            this.btnPrintCosting.TabIndex = 55;
            this.btnPrintCosting.Text = "Print";
            // 
            // frmQuoteN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1082, 789);
            this.ControlBox = false;
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmQuoteN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quotation";
            this.Load += new System.EventHandler(this.frmQuoteN_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmQuoteN_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.bbtnInventoryView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAddCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsQuoteHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdd1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCustName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbWarehouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVATNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInvoiceNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtJobNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtACCNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuoteDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQuoteNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtInclusive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVAT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExclusive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSubTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
            this.panelControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlScanLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsQuoteLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gVLineItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bbtnDelete)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCostingList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCosting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl9)).EndInit();
            this.panelControl9.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Set in QT before the form is shown. Only NewQuote lets btnCustomer pick a customer, and
		/// TempCustQuote also links the saved quote to a temporary customer in btnSave_Click.
		/// </summary>
		public enum QuoteType
		{
			NewQuote,
			NewQuoteCustProfile,
			ExistingQuote,
			JobCardQuote,
			TempCustQuote
		}
	}
}
