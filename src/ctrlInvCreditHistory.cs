/*
 * Shows one part's credit history in a DevExpress grid, with cells that open the credit note or
 * invoice behind a row, and a button that prints the grid. The constructor builds the whole
 * control tree through InitializeComponent. A caller then passes a part number to LoadHistory,
 * which fetches the records from Inventories and hands them to the binding source the grid is
 * bound to. Three grid events keep SelectedRow pointing at the row the user is on. The two
 * cell-button handlers read their key from that row, so they depend on those events having fired
 * first.
 */
using DevExpress .XtraGrid .Views .Grid .ViewInfo ;
using DevExpress .XtraEditors .Controls ;
using DevExpress .XtraReports .UI ;
using DevExpress .XtraPrinting ;
using DevExpress .XtraEditors ;
using DevExpress .XtraReports ;
using DevExpress .XtraRichEdit ;
using System ;
using System .Data ;
using System .Drawing ;
using System .Windows .Forms ;
using DevExpress .XtraGrid ;
using DevExpress .XtraGrid .Columns ;
using DevExpress .XtraGrid .Views ;

namespace MiraLin
{
	public class ctrlInvCreditHistory	: XtraUserControl
	{
		DevExpress .XtraGrid .GridControl gCCreditHistory ;
		DevExpress .XtraGrid .Views .Grid .GridView gVCreditHistory ;
		DevExpress .XtraGrid .Columns .GridColumn gridColumn1 ;
		DevExpress .XtraGrid .Columns .GridColumn gridColumn2 ;
		DevExpress .XtraGrid .Columns .GridColumn gridColumn3 ;
		DevExpress .XtraGrid .Columns .GridColumn gridColumn4 ;
		DevExpress .XtraGrid .Columns .GridColumn gridColumn5 ;
		DevExpress .XtraGrid .Columns .GridColumn gridColumn6 ;
		DevExpress .XtraGrid .Columns .GridColumn gridColumn7 ;
		System .Windows .Forms .BindingSource bsCreditHistory ;
		DevExpress .XtraEditors .Repository .RepositoryItemButtonEdit rbtnCreditNote ;
		DevExpress .XtraEditors .Repository .RepositoryItemButtonEdit bbtnInvoice ;
		DevExpress .XtraEditors .PanelControl panelControl1 ;
		public DevExpress .XtraEditors .SimpleButton btnPrintHistory ;
		DevExpress .XtraEditors .PanelControl panelControl2 ;
		/// <summary>
		/// Set to the part number last passed to LoadHistory.
		/// </summary>
		public string _Partnumber ;
		/// <summary>
		/// Holds a row handle of gVCreditHistory, not an index into CreditHistList. GetRowCellValue
		/// resolves it against the view, so it follows the grid's current sort order. Before any
		/// focus or click event it stays 0, which is the row shown first.
		/// </summary>
		public int SelectedRow = 0 ;
		/// <summary>
		/// Starts empty so the field is never null before the first LoadHistory call, which
		/// replaces it with a new list.
		/// </summary>
		System .Collections .Generic .List <Inventories .ItemCreditHistory >
		CreditHistList = new System .Collections .Generic .List <Inventories .
		ItemCreditHistory >() ;

		System .ComponentModel .IContainer components = null ;

		/// <summary>
		/// All controls, bindings and event subscriptions come from InitializeComponent, so
		/// LoadHistory and the handlers can only run after construction has finished.
		/// </summary>
		public ctrlInvCreditHistory () => InitializeComponent ();

	/// <summary>
	/// Subscribed to the Load event at the end of InitializeComponent.
	/// </summary>
	private	void ctrlInvCreditHistory_Load (System .Object sender ,EventArgs e )
						{
						}

		/// <summary>
		/// Call this after construction and before the user clicks a cell button, because the
		/// handlers read rows that only exist once a list is bound here.
		/// </summary>
		public void LoadHistory (string Partnumber )
		{
			_Partnumber = Partnumber ;
			CreditHistList = Inventories .GetItemCreditHistory (Partnumber );
			// Assigning a new list rebinds the grid through the binding source. The columns keep
			// their layout because they match properties by FieldName.
			bsCreditHistory .DataSource = CreditHistList ;
		}

	/// <summary>
	/// Fires on keyboard navigation as well as mouse focus, so SelectedRow tracks the focused row
	/// even when no click happens.
	/// </summary>
	private	void gVCreditHistory_FocusedRowChanged (object sender ,DevExpress .
		XtraGrid .Views .Base .FocusedRowChangedEventArgs e )
		{
			SelectedRow = e .FocusedRowHandle ;
		}

	/// <summary>
	/// Clicks on a cell also update SelectedRow, which covers the button cells in the Credit Note #
	/// and Invoice # columns.
	/// </summary>
	private	void gVCreditHistory_RowCellClick (object sender ,DevExpress .
		XtraGrid .Views .Grid .RowCellClickEventArgs e )
		{
			SelectedRow = e .RowHandle ;
		}

	private	void gVCreditHistory_RowClick (object sender ,DevExpress .
		XtraGrid .Views .Grid .RowClickEventArgs e )
		{
		SelectedRow = e .RowHandle ;
	}

	/// <summary>
	/// The cell button only appears on the focused cell (ShowForFocusedCell), so the button pressed
	/// belongs to the focused row that SelectedRow was set from.
	/// </summary>
	private	void rbtnCreditNote_ButtonClick (object sender ,DevExpress .
		XtraEditors .Controls .ButtonPressedEventArgs e )
		{
			object creditNoteNo = gVCreditHistory .GetRowCellValue (SelectedRow ,
			"CreditNoteNo" );
			// The form is opened with Show rather than ShowDialog, so it is modeless. This control
			// stays usable, and each press opens another form.
			frmCreditNoteN f = new frmCreditNoteN ();
			// Both flags false open an existing credit note by number, rather than a new one or
			// one started from an invoice.
			f .IsFromInvoice = false;
			f .IsNew = false;
			f .CreditNoteNumber = creditNoteNo .ToString ();
			f .Show ();
		}

	private	void bbtnInvoice_ButtonClick (object sender ,DevExpress .XtraEditors
		.Controls .ButtonPressedEventArgs e )
		{
		// Uses the same SelectedRow lookup as the credit-note button, but reads the InvoiceNo
		// field and passes it on as text.
		object invoiceNo = gVCreditHistory .GetRowCellValue (SelectedRow ,"InvoiceNo");
		clsFormView .ViewInvoice (invoiceNo .ToString ());
		}

	private	void btnPrintHistory_Click (object sender ,EventArgs e )
						{
						// IsPrintingAvailable is false when the DevExpress printing library cannot
						// be loaded. In that case a message box is shown instead of the preview.
						if (!gCCreditHistory .IsPrintingAvailable ) {
				MessageBox .Show ("The 'DevExpress.XtraPrinting' library is not found" 
				,"Error");
			} else gCCreditHistory .ShowPrintPreview ();
		}

		protected override void Dispose (bool disposing )
		{
			// components owns bsCreditHistory, created with it in InitializeComponent, so
			// disposing the container also disposes the binding source.
			if (disposing && (components != null ))
			{
				components .Dispose ();
			}
			base .Dispose (disposing );
		}

		/// <summary>
		/// Wrapping setup in BeginInit/EndInit and SuspendLayout/ResumeLayout lets all properties
		/// be set before the grid and panels react or lay out. Removing one side of any pair would
		/// unbalance the other.
		/// </summary>
		void InitializeComponent ()
		{
			components = new System .ComponentModel .Container ();
			global::System .ComponentModel .
			ComponentResourceManager resources = new global::System .
			ComponentModel .ComponentResourceManager (typeof (ctrlInvCreditHistory ));
			gCCreditHistory = new DevExpress .XtraGrid .GridControl ();
			bsCreditHistory = new System .Windows .Forms .BindingSource (components );
			gVCreditHistory = new DevExpress .XtraGrid .Views .Grid .GridView ();
			gridColumn1 = new DevExpress .XtraGrid .Columns .GridColumn ();
			gridColumn2 = new DevExpress .XtraGrid .Columns .GridColumn ();
			rbtnCreditNote = new DevExpress .XtraEditors .Repository .RepositoryItemButtonEdit ();
			gridColumn3 = new DevExpress .XtraGrid .Columns .GridColumn ();
			gridColumn4 = new DevExpress .XtraGrid .Columns .GridColumn ();
			gridColumn5 = new DevExpress .XtraGrid .Columns .GridColumn ();
			gridColumn6 = new DevExpress .XtraGrid .Columns .GridColumn ();
			bbtnInvoice = new DevExpress .XtraEditors .Repository .RepositoryItemButtonEdit ();
			gridColumn7 = new DevExpress .XtraGrid .Columns .GridColumn ();
			panelControl1 = new DevExpress .XtraEditors .PanelControl ();
			btnPrintHistory = new DevExpress .XtraEditors .SimpleButton ();
			panelControl2 = new DevExpress .XtraEditors .PanelControl ();
			((global ::System .ComponentModel .ISupportInitialize )gCCreditHistory )
			.BeginInit ();
			((global ::System .ComponentModel .ISupportInitialize )bsCreditHistory )
			.BeginInit ();
			((global ::System .ComponentModel .ISupportInitialize )gVCreditHistory )
			.BeginInit ();
			((global ::System .ComponentModel .ISupportInitialize )rbtnCreditNote )
			.BeginInit ();
			((global ::System .ComponentModel .ISupportInitialize )bbtnInvoice )
			.BeginInit ();
			((global ::System .ComponentModel .ISupportInitialize )panelControl1 )
			.BeginInit ();
			panelControl1 .SuspendLayout ();
			((global ::System .ComponentModel .ISupportInitialize )panelControl2 )
			.BeginInit ();
			panelControl2 .SuspendLayout ();
			SuspendLayout ();
			// The grid reads its rows through bsCreditHistory, so later changes to the binding
			// source's DataSource reach the grid without touching the grid itself.
			gCCreditHistory .DataSource = bsCreditHistory;
			gCCreditHistory .Dock = DockStyle .Fill ;
			gCCreditHistory .Location = new Point (0 ,0 );
			gCCreditHistory .MainView = gVCreditHistory;
			gCCreditHistory .Name = "gCCreditHistory";
			gCCreditHistory .RepositoryItems .AddRange (new DevExpress .XtraEditors .Repository .RepositoryItem []{
			rbtnCreditNote ,bbtnInvoice });
			gCCreditHistory .Size = new Size (660 ,251 );
			gCCreditHistory .TabIndex = 0;
			gCCreditHistory .ViewCollection .AddRange (new DevExpress .XtraGrid .Views .Base .BaseView []{gVCreditHistory });
			// Binding to the type first gives the grid the ItemCreditHistory column schema before
			// LoadHistory supplies an actual list.
			bsCreditHistory .DataSource = typeof (Inventories .ItemCreditHistory );
			gVCreditHistory .Columns .AddRange (new DevExpress .XtraGrid .Columns .
			GridColumn []{gridColumn1 ,gridColumn2 ,gridColumn3 ,gridColumn4 ,gridColumn5 ,
			gridColumn6 ,gridColumn7 });
			gVCreditHistory .FocusRectStyle = DevExpress .XtraGrid .Views .Grid .DrawFocusRectStyle .RowFullFocus ;
			gVCreditHistory .GridControl = gCCreditHistory;
			gVCreditHistory .Name = "gVCreditHistory";
			// With focused-cell and focused-row appearance turned off, the focused row draws like
			// the others apart from the full-row focus rectangle, while the even/odd row colours
			// stay visible.
			gVCreditHistory .OptionsSelection .EnableAppearanceFocusedCell = false
			;
			gVCreditHistory .OptionsSelection .EnableAppearanceFocusedRow = false
			;
			gVCreditHistory .OptionsView .EnableAppearanceEvenRow = true;
			gVCreditHistory .OptionsView .EnableAppearanceOddRow = true;
			// The footer must be shown for the Qty sum and Unit Price average summaries below to
			// be visible.
			gVCreditHistory .OptionsView .ShowFooter = true;
			gVCreditHistory .OptionsView .ShowGroupPanel = false;
			// The row-tracking handlers are attached to the view, not the GridControl, because the
			// view raises the row events.
			gVCreditHistory .RowClick += new DevExpress .XtraGrid .Views .Grid .RowClickEventHandler (gVCreditHistory_RowClick );
			gVCreditHistory .RowCellClick += new DevExpress .XtraGrid .Views .Grid .RowCellClickEventHandler (gVCreditHistory_RowCellClick );
			gVCreditHistory .FocusedRowChanged += new DevExpress .XtraGrid .Views .Base .FocusedRowChangedEventHandler (gVCreditHistory_FocusedRowChanged );
			gridColumn1 .Caption = "Date";
			gridColumn1 .FieldName = "CreditDate";
			gridColumn1 .Name = "gridColumn1";
			// AllowFocus false stops the focus from landing on this cell, and the same holds for
			// Qty and Unit Price. Focus can still rest on the button columns, whose
			// ShowForFocusedCell mode needs a focused cell.
			gridColumn1 .OptionsColumn .AllowEdit = false;
			gridColumn1 .OptionsColumn .AllowFocus = false;
			gridColumn1 .OptionsColumn .AllowMove = false;
			gridColumn1 .OptionsColumn .AllowSize = false;
			gridColumn1 .OptionsColumn .FixedWidth = true;
			gridColumn1 .OptionsColumn .ReadOnly = true;
			gridColumn1 .Visible = true;
			gridColumn1 .VisibleIndex = 0;
			gridColumn1 .Width = 70;
			gridColumn2 .Caption = "Credit Note #";
			// AllowEdit is left on for this column so its button can be pressed. ReadOnly keeps
			// the credit note number itself from being changed.
			gridColumn2 .ColumnEdit = rbtnCreditNote;
			gridColumn2 .FieldName = "CreditNoteNo";
			gridColumn2 .Name = "gridColumn2";
			gridColumn2 .OptionsColumn .AllowSize = false;
			gridColumn2 .OptionsColumn .FixedWidth = true;
			gridColumn2 .OptionsColumn .ReadOnly = true;
			gridColumn2 .ShowButtonMode = DevExpress .XtraGrid .Views .Base .ShowButtonModeEnum .ShowForFocusedCell ;
			gridColumn2 .Visible = true;
			gridColumn2 .VisibleIndex = 1;
			gridColumn2 .Width = 90;
			rbtnCreditNote .AutoHeight = false;
			// A single default EditorButton. Pressing it raises ButtonClick and reaches
			// rbtnCreditNote_ButtonClick.
			rbtnCreditNote .Buttons .AddRange (new DevExpress .XtraEditors .Controls .EditorButton []{
				new EditorButton ()});
			rbtnCreditNote .Name = "rbtnCreditNote";
			rbtnCreditNote .ButtonClick += new DevExpress .XtraEditors .Controls .ButtonPressedEventHandler (rbtnCreditNote_ButtonClick );
			gridColumn3 .Caption = "Warehouse";
			gridColumn3 .FieldName = "Warehouse";
			gridColumn3 .Name = "gridColumn3";
			gridColumn3 .OptionsColumn .AllowEdit = false;
			gridColumn3 .OptionsColumn .ReadOnly = true;
			gridColumn3 .Visible = true;
			gridColumn3 .VisibleIndex = 2;
			gridColumn3 .Width = 141;
			gridColumn4 .Caption = "Qty";
			// N0 rounds to whole numbers with group separators, so 1234.5 displays as 1,235. The
			// separator depends on the current culture.
			gridColumn4 .DisplayFormat .FormatString = "{0:N0}";
			gridColumn4 .DisplayFormat .FormatType = DevExpress .Utils .FormatType .Numeric ;
			gridColumn4 .FieldName = "Qty";
			gridColumn4 .Name = "gridColumn4";
			gridColumn4 .OptionsColumn .AllowEdit = false;
			gridColumn4 .OptionsColumn .AllowFocus = false;
			gridColumn4 .OptionsColumn .AllowMove = false;
			gridColumn4 .OptionsColumn .AllowSize = false;
			gridColumn4 .OptionsColumn .FixedWidth = true;
			gridColumn4 .OptionsColumn .ReadOnly = true;
			// The footer sums Qty over all rows. For example, rows of 3 and 5 show 8.
			gridColumn4 .Summary .AddRange (new DevExpress .XtraGrid .GridSummaryItem []{
				new GridColumnSummaryItem (DevExpress .Data .SummaryItemType .Sum ,
				"Qty","{0:N0}")});
			gridColumn4 .Visible = true;
			gridColumn4 .VisibleIndex = 3;
			gridColumn4 .Width = 35;
			gridColumn5 .Caption = "Unit Price";
			gridColumn5 .DisplayFormat .FormatString = "{0:N2}";
			gridColumn5 .DisplayFormat .FormatType = DevExpress .Utils .FormatType .Numeric ;
			gridColumn5 .FieldName = "UnitPrice";
			gridColumn5 .Name = "gridColumn5";
			gridColumn5 .OptionsColumn .AllowEdit = false;
			gridColumn5 .OptionsColumn .AllowFocus = false;
			gridColumn5 .OptionsColumn .AllowSize = false;
			gridColumn5 .OptionsColumn .FixedWidth = true;
			gridColumn5 .OptionsColumn .ReadOnly = true;
			// The footer average is a plain mean over rows, not weighted by Qty. Unit prices of
			// 10.00 and 20.00 show 15.00 even if their quantities differ.
			gridColumn5 .Summary .AddRange (new DevExpress .XtraGrid .GridSummaryItem []{
				new GridColumnSummaryItem (DevExpress .Data .SummaryItemType .Average ,
				"UnitPrice","{0:N2}")});
			gridColumn5 .Visible = true;
			gridColumn5 .VisibleIndex = 4;
			gridColumn5 .Width = 65;
			gridColumn6 .Caption = "Invoice #";
			// Works the same way as the credit-note column: editable only so the button is
			// pressable, with its value kept read-only.
			gridColumn6 .ColumnEdit = bbtnInvoice;
			gridColumn6 .FieldName = "InvoiceNo";
			gridColumn6 .Name = "gridColumn6";
			gridColumn6 .OptionsColumn .AllowSize = false;
			// Sorting is explicitly allowed on the Invoice # column.
			gridColumn6 .OptionsColumn .AllowSort = DevExpress .Utils .DefaultBoolean .True ;
			gridColumn6 .OptionsColumn .FixedWidth = true;
			gridColumn6 .OptionsColumn .ReadOnly = true;
			gridColumn6 .ShowButtonMode = DevExpress .XtraGrid .Views .Base .ShowButtonModeEnum .ShowForFocusedCell ;
			gridColumn6 .Visible = true;
			gridColumn6 .VisibleIndex = 5;
			gridColumn6 .Width = 90;
			bbtnInvoice .AutoHeight = false;
			// A single default button that raises bbtnInvoice_ButtonClick.
			bbtnInvoice .Buttons .AddRange (new DevExpress .XtraEditors .Controls .EditorButton []{
				new EditorButton ()});
			bbtnInvoice .Name = "bbtnInvoice";
			bbtnInvoice .ButtonClick += new DevExpress .XtraEditors .Controls .ButtonPressedEventHandler (bbtnInvoice_ButtonClick );
			gridColumn7 .Caption = "Customer";
			gridColumn7 .FieldName = "Customer";
			gridColumn7 .Name = "gridColumn7";
			gridColumn7 .OptionsColumn .AllowEdit = false;
			gridColumn7 .OptionsColumn .ReadOnly = true;
			gridColumn7 .Visible = true;
			gridColumn7 .VisibleIndex = 6;
			gridColumn7 .Width = 148;
			panelControl1 .Controls .Add (btnPrintHistory );
			// The bottom-docked strip holds the print button, and the button docks to its right
			// edge.
			panelControl1 .Dock = DockStyle .Bottom ;
			panelControl1 .Location = new Point (0 ,251 );
			panelControl1 .Name = "panelControl1";
			panelControl1 .Size = new Size (660 ,27 );
			panelControl1 .TabIndex = 2;
			btnPrintHistory .Dock = DockStyle .Right ;
			// The button image is loaded from the control's embedded resources under the key
			// "btnPrintHistory.Image".
			btnPrintHistory .Image = (System .Drawing .Image )resources .GetObject (
			"btnPrintHistory.Image");
			btnPrintHistory .Location = new Point (583 ,2 );
			btnPrintHistory .Name = "btnPrintHistory";
			btnPrintHistory .Size = new Size (75 ,23 );
			btnPrintHistory .TabIndex = 28;
			btnPrintHistory .Text = "Print";
                        btnPrintHistory .Click += new System.EventHandler(this.btnPrintHistory_Click);
			panelControl2 .BorderStyle = BorderStyles .NoBorder ;
			// The grid fills panelControl2, which has no border, and panelControl2 in turn fills
			// the space the bottom strip leaves.
			panelControl2 .Controls .Add (gCCreditHistory );
			panelControl2 .Dock = DockStyle .Fill ;
			panelControl2 .Location = new Point (0 ,0 );
			panelControl2 .Name = "panelControl2";
			panelControl2 .Size = new Size (660 ,251 );
			panelControl2 .TabIndex = 3;
			AutoScaleDimensions = new SizeF (6F ,13F );
			AutoScaleMode = System .Windows .Forms .AutoScaleMode .Font ;
			// panelControl1 is added last, so its Bottom dock is applied first and it takes its
			// strip before panelControl2 fills the rest. Reversing the two adds would let the fill
			// panel cover the print strip.
			Controls .Add (panelControl2 );
			Controls .Add (panelControl1 );
			Name = "ctrlInvCreditHistory";
			Size = new Size (660 ,278 );
			Load += new System .EventHandler (ctrlInvCreditHistory_Load );
			((global ::System .ComponentModel .ISupportInitialize )gCCreditHistory )
			.EndInit ();
			((global ::System .ComponentModel .ISupportInitialize )bsCreditHistory )
			.EndInit ();
			((global ::System .ComponentModel .ISupportInitialize )gVCreditHistory )
			.EndInit ();
			((global ::System .ComponentModel .ISupportInitialize )rbtnCreditNote )
			.EndInit ();
			((global ::System .ComponentModel .ISupportInitialize )bbtnInvoice )
			.EndInit ();
			((global ::System .ComponentModel .ISupportInitialize )panelControl1 )
			.EndInit ();
			panelControl1 .ResumeLayout (false);
			((global ::System .ComponentModel .ISupportInitialize )panelControl2 )
			.EndInit ();
			panelControl2 .ResumeLayout (false);
			// Passing false resumes layout without forcing an immediate pass. Layout then happens
			// when the control is shown or resized.
			ResumeLayout (false);

		}
	}
}
