namespace MiraLin
{
    partial class ctrlSupplierStatement
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlSupplierStatement));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.rGroupStatements = new DevExpress.XtraEditors.RadioGroup();
            this.panelControl19 = new DevExpress.XtraEditors.PanelControl();
            this.btnJournalEntry = new DevExpress.XtraEditors.SimpleButton();
            this.btnPayments = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrintStatement = new DevExpress.XtraEditors.SimpleButton();
            this.txtBalance = new DevExpress.XtraEditors.TextEdit();
            this.labelControl29 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl20 = new DevExpress.XtraEditors.PanelControl();
            this.gdStatement = new DevExpress.XtraGrid.GridControl();
            this.bsSuppStatement = new System.Windows.Forms.BindingSource(this.components);
            this.gvStatement = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInvDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJournalDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReference = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnRef = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colDebit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCredit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRefInv = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReason = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colJournalType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBalance = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPosted = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bgwLoad = new System.ComponentModel.BackgroundWorker();
            this.pumSuppSatement = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbtnRemoveJournal = new DevExpress.XtraBars.BarButtonItem();
            this.bbtnChangeSupplier = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.rGroupStatements.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl19)).BeginInit();
            this.panelControl19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBalance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl20)).BeginInit();
            this.panelControl20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdStatement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSuppStatement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStatement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumSuppSatement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // rGroupStatements
            // 
            this.rGroupStatements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rGroupStatements.Location = new System.Drawing.Point(0, 0);
            this.rGroupStatements.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rGroupStatements.Name = "rGroupStatements";
            this.rGroupStatements.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rGroupStatements.Properties.Appearance.Options.UseBackColor = true;
            this.rGroupStatements.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rGroupStatements.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Statement"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Ledger")});
            this.rGroupStatements.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.rGroupStatements.Size = new System.Drawing.Size(779, 36);
            this.rGroupStatements.TabIndex = 0;
            this.rGroupStatements.SelectedIndexChanged += new System.EventHandler(this.rGroupStatements_SelectedIndexChanged);
            // 
            // panelControl19
            // 
            this.panelControl19.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl19.Controls.Add(this.rGroupStatements);
            this.panelControl19.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl19.Location = new System.Drawing.Point(0, 0);
            this.panelControl19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl19.Name = "panelControl19";
            this.panelControl19.Size = new System.Drawing.Size(779, 36);
            this.panelControl19.TabIndex = 3;
            // 
            // btnJournalEntry
            // 
            this.btnJournalEntry.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnJournalEntry.Image = ((System.Drawing.Image)(resources.GetObject("btnJournalEntry.Image")));
            this.btnJournalEntry.Location = new System.Drawing.Point(3, 3);
            this.btnJournalEntry.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnJournalEntry.Name = "btnJournalEntry";
            this.btnJournalEntry.Size = new System.Drawing.Size(121, 30);
            this.btnJournalEntry.TabIndex = 1;
            this.btnJournalEntry.Text = "Journal Entry";
            this.btnJournalEntry.Click += new System.EventHandler(this.btnJournalEntry_Click);
            // 
            // btnPayments
            // 
            this.btnPayments.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPayments.Image = ((System.Drawing.Image)(resources.GetObject("btnPayments.Image")));
            this.btnPayments.Location = new System.Drawing.Point(124, 3);
            this.btnPayments.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPayments.Name = "btnPayments";
            this.btnPayments.Size = new System.Drawing.Size(101, 30);
            this.btnPayments.TabIndex = 2;
            this.btnPayments.Text = "Payments";
            this.btnPayments.Click += new System.EventHandler(this.btnPayments_Click);
            // 
            // btnPrintStatement
            // 
            this.btnPrintStatement.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrintStatement.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintStatement.Image")));
            this.btnPrintStatement.Location = new System.Drawing.Point(690, 3);
            this.btnPrintStatement.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrintStatement.Name = "btnPrintStatement";
            this.btnPrintStatement.Size = new System.Drawing.Size(86, 30);
            this.btnPrintStatement.TabIndex = 4;
            this.btnPrintStatement.Text = "Print";
            this.btnPrintStatement.Click += new System.EventHandler(this.btnPrintStatement_Click);
            // 
            // txtBalance
            // 
            this.txtBalance.Location = new System.Drawing.Point(554, 6);
            this.txtBalance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Size = new System.Drawing.Size(117, 22);
            this.txtBalance.TabIndex = 5;
            // 
            // labelControl29
            // 
            this.labelControl29.Location = new System.Drawing.Point(505, 11);
            this.labelControl29.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labelControl29.Name = "labelControl29";
            this.labelControl29.Size = new System.Drawing.Size(44, 16);
            this.labelControl29.TabIndex = 13;
            this.labelControl29.Text = "Balance";
            // 
            // panelControl20
            // 
            this.panelControl20.Controls.Add(this.labelControl29);
            this.panelControl20.Controls.Add(this.txtBalance);
            this.panelControl20.Controls.Add(this.btnPrintStatement);
            this.panelControl20.Controls.Add(this.btnPayments);
            this.panelControl20.Controls.Add(this.btnJournalEntry);
            this.panelControl20.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl20.Location = new System.Drawing.Point(0, 482);
            this.panelControl20.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl20.Name = "panelControl20";
            this.panelControl20.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl20.Size = new System.Drawing.Size(779, 36);
            this.panelControl20.TabIndex = 4;
            // 
            // gdStatement
            // 
            this.gdStatement.DataSource = this.bsSuppStatement;
            this.gdStatement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdStatement.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gdStatement.Location = new System.Drawing.Point(0, 36);
            this.gdStatement.MainView = this.gvStatement;
            this.gdStatement.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gdStatement.Name = "gdStatement";
            this.gdStatement.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btnRef});
            this.gdStatement.Size = new System.Drawing.Size(779, 446);
            this.gdStatement.TabIndex = 5;
            this.gdStatement.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStatement});
            // 
            // bsSuppStatement
            // 
            this.bsSuppStatement.DataSource = typeof(MiraLin.Classes.History.SuppStatement);
            // 
            // gvStatement
            // 
            this.gvStatement.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gvStatement.Appearance.FocusedCell.ForeColor = System.Drawing.Color.Green;
            this.gvStatement.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvStatement.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gvStatement.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gvStatement.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Green;
            this.gvStatement.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvStatement.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvStatement.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInvDate,
            this.colJournalDesc,
            this.colReference,
            this.colDebit,
            this.colCredit,
            this.colRefInv,
            this.colReason,
            this.colJournalType,
            this.colBalance,
            this.colPosted});
            this.gvStatement.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.gvStatement.GridControl = this.gdStatement;
            this.gvStatement.Name = "gvStatement";
            this.gvStatement.OptionsView.ShowGroupPanel = false;
            this.gvStatement.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvStatement_RowClick);
            this.gvStatement.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvStatement_RowCellClick);
            this.gvStatement.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvStatement_FocusedRowChanged);
            this.gvStatement.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvStatement_MouseUp);
            // 
            // colInvDate
            // 
            this.colInvDate.FieldName = "InvDate";
            this.colInvDate.Name = "colInvDate";
            this.colInvDate.OptionsColumn.AllowEdit = false;
            this.colInvDate.OptionsColumn.AllowFocus = false;
            this.colInvDate.OptionsColumn.AllowSize = false;
            this.colInvDate.OptionsColumn.FixedWidth = true;
            this.colInvDate.OptionsColumn.ReadOnly = true;
            this.colInvDate.Visible = true;
            this.colInvDate.VisibleIndex = 0;
            this.colInvDate.Width = 80;
            // 
            // colJournalDesc
            // 
            this.colJournalDesc.FieldName = "JournalDesc";
            this.colJournalDesc.Name = "colJournalDesc";
            this.colJournalDesc.OptionsColumn.AllowEdit = false;
            this.colJournalDesc.OptionsColumn.AllowFocus = false;
            this.colJournalDesc.OptionsColumn.AllowMove = false;
            this.colJournalDesc.OptionsColumn.AllowSize = false;
            this.colJournalDesc.OptionsColumn.FixedWidth = true;
            this.colJournalDesc.OptionsColumn.ReadOnly = true;
            this.colJournalDesc.Visible = true;
            this.colJournalDesc.VisibleIndex = 1;
            this.colJournalDesc.Width = 110;
            // 
            // colReference
            // 
            this.colReference.ColumnEdit = this.btnRef;
            this.colReference.FieldName = "Reference";
            this.colReference.Name = "colReference";
            this.colReference.OptionsColumn.AllowMove = false;
            this.colReference.OptionsColumn.AllowSize = false;
            this.colReference.OptionsColumn.FixedWidth = true;
            this.colReference.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colReference.Visible = true;
            this.colReference.VisibleIndex = 2;
            this.colReference.Width = 100;
            // 
            // btnRef
            // 
            this.btnRef.AutoHeight = false;
            this.btnRef.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "...", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.btnRef.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnRef.Name = "btnRef";
            this.btnRef.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnRef_ButtonClick);
            // 
            // colDebit
            // 
            this.colDebit.DisplayFormat.FormatString = "{0:N2}";
            this.colDebit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colDebit.FieldName = "Debit";
            this.colDebit.Name = "colDebit";
            this.colDebit.OptionsColumn.AllowEdit = false;
            this.colDebit.OptionsColumn.AllowFocus = false;
            this.colDebit.OptionsColumn.AllowSize = false;
            this.colDebit.OptionsColumn.FixedWidth = true;
            this.colDebit.OptionsColumn.ReadOnly = true;
            this.colDebit.Visible = true;
            this.colDebit.VisibleIndex = 3;
            this.colDebit.Width = 70;
            // 
            // colCredit
            // 
            this.colCredit.DisplayFormat.FormatString = "{0:N2}";
            this.colCredit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCredit.FieldName = "Credit";
            this.colCredit.Name = "colCredit";
            this.colCredit.OptionsColumn.AllowEdit = false;
            this.colCredit.OptionsColumn.AllowFocus = false;
            this.colCredit.OptionsColumn.AllowSize = false;
            this.colCredit.OptionsColumn.FixedWidth = true;
            this.colCredit.OptionsColumn.ReadOnly = true;
            this.colCredit.Visible = true;
            this.colCredit.VisibleIndex = 4;
            this.colCredit.Width = 80;
            // 
            // colRefInv
            // 
            this.colRefInv.FieldName = "RefInv";
            this.colRefInv.Name = "colRefInv";
            this.colRefInv.Visible = true;
            this.colRefInv.VisibleIndex = 5;
            this.colRefInv.Width = 31;
            // 
            // colReason
            // 
            this.colReason.FieldName = "Reason";
            this.colReason.Name = "colReason";
            this.colReason.Visible = true;
            this.colReason.VisibleIndex = 6;
            this.colReason.Width = 30;
            // 
            // colJournalType
            // 
            this.colJournalType.FieldName = "JournalType";
            this.colJournalType.Name = "colJournalType";
            this.colJournalType.Visible = true;
            this.colJournalType.VisibleIndex = 7;
            this.colJournalType.Width = 26;
            // 
            // colBalance
            // 
            this.colBalance.DisplayFormat.FormatString = "{0:N2}";
            this.colBalance.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBalance.FieldName = "Balance";
            this.colBalance.Name = "colBalance";
            this.colBalance.OptionsColumn.AllowEdit = false;
            this.colBalance.OptionsColumn.AllowFocus = false;
            this.colBalance.OptionsColumn.AllowSize = false;
            this.colBalance.OptionsColumn.FixedWidth = true;
            this.colBalance.OptionsColumn.ReadOnly = true;
            this.colBalance.Visible = true;
            this.colBalance.VisibleIndex = 8;
            this.colBalance.Width = 80;
            // 
            // colPosted
            // 
            this.colPosted.FieldName = "Posted";
            this.colPosted.Name = "colPosted";
            this.colPosted.Visible = true;
            this.colPosted.VisibleIndex = 9;
            this.colPosted.Width = 40;
            // 
            // bgwLoad
            // 
            this.bgwLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLoad_DoWork);
            this.bgwLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLoad_RunWorkerCompleted);
            // 
            // pumSuppSatement
            // 
            this.pumSuppSatement.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnRemoveJournal),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnChangeSupplier)});
            this.pumSuppSatement.Manager = this.barManager1;
            this.pumSuppSatement.Name = "pumSuppSatement";
            // 
            // bbtnRemoveJournal
            // 
            this.bbtnRemoveJournal.Caption = "Remove Journal";
            this.bbtnRemoveJournal.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnRemoveJournal.Glyph")));
            this.bbtnRemoveJournal.Id = 0;
            this.bbtnRemoveJournal.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnRemoveJournal.LargeGlyph")));
            this.bbtnRemoveJournal.Name = "bbtnRemoveJournal";
            this.bbtnRemoveJournal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnRemoveJournal_ItemClick);
            // 
            // bbtnChangeSupplier
            // 
            this.bbtnChangeSupplier.Caption = "Change Supplier";
            this.bbtnChangeSupplier.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnChangeSupplier.Glyph")));
            this.bbtnChangeSupplier.Id = 1;
            this.bbtnChangeSupplier.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnChangeSupplier.LargeGlyph")));
            this.bbtnChangeSupplier.Name = "bbtnChangeSupplier";
            this.bbtnChangeSupplier.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnChangeSupplier_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnRemoveJournal,
            this.bbtnChangeSupplier});
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(779, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 518);
            this.barDockControlBottom.Size = new System.Drawing.Size(779, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 518);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(779, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 518);
            // 
            // ctrlSupplierStatement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gdStatement);
            this.Controls.Add(this.panelControl20);
            this.Controls.Add(this.panelControl19);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlSupplierStatement";
            this.Size = new System.Drawing.Size(779, 518);
            ((System.ComponentModel.ISupportInitialize)(this.rGroupStatements.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl19)).EndInit();
            this.panelControl19.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtBalance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl20)).EndInit();
            this.panelControl20.ResumeLayout(false);
            this.panelControl20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdStatement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSuppStatement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStatement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pumSuppSatement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.RadioGroup rGroupStatements;
        private DevExpress.XtraEditors.PanelControl panelControl19;
        private DevExpress.XtraEditors.SimpleButton btnJournalEntry;
        private DevExpress.XtraEditors.SimpleButton btnPayments;
        private DevExpress.XtraEditors.SimpleButton btnPrintStatement;
        private DevExpress.XtraEditors.TextEdit txtBalance;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.PanelControl panelControl20;
        private DevExpress.XtraGrid.GridControl gdStatement;
        private DevExpress.XtraGrid.Views.Grid.GridView gvStatement;
        private System.ComponentModel.BackgroundWorker bgwLoad;
        private System.Windows.Forms.BindingSource bsSuppStatement;
        private DevExpress.XtraGrid.Columns.GridColumn colInvDate;
        private DevExpress.XtraGrid.Columns.GridColumn colJournalDesc;
        private DevExpress.XtraGrid.Columns.GridColumn colReference;
        private DevExpress.XtraGrid.Columns.GridColumn colDebit;
        private DevExpress.XtraGrid.Columns.GridColumn colCredit;
        private DevExpress.XtraGrid.Columns.GridColumn colRefInv;
        private DevExpress.XtraGrid.Columns.GridColumn colReason;
        private DevExpress.XtraGrid.Columns.GridColumn colJournalType;
        private DevExpress.XtraGrid.Columns.GridColumn colBalance;
        private DevExpress.XtraGrid.Columns.GridColumn colPosted;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnRef;
        private DevExpress.XtraBars.PopupMenu pumSuppSatement;
        private DevExpress.XtraBars.BarButtonItem bbtnRemoveJournal;
        private DevExpress.XtraBars.BarButtonItem bbtnChangeSupplier;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
    }
}
