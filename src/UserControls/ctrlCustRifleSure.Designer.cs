namespace MiraLin.UserControls
{
    partial class ctrlCustRifleSure
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlCustRifleSure));
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.btnAddInsurance = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrint = new DevExpress.XtraEditors.SimpleButton();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.bbtnView = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bsRSApplication = new System.Windows.Forms.BindingSource(this.components);
            this.gvInsureance = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApplicationDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFullName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSurname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGender = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOccupation = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDOB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIDNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPostalAdress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPostalCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhysicalAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPhysicalPostalCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTelephoneNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFaxNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCellNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEMail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInceptionDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBank = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBranch = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBranchCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBankAccountNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBankAccountHolder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBankAccountType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentFrequency = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDebitDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSignatureAccountHolder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeneralOneYN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeneralOneResponse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeneralTwoYN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeneralTwoResponse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeneralThreeYN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeneralThreeResponse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeneralFourYN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeneralFourResponse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeneralFiveYN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGeneralFiveResponse = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPackageA = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPackageB = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPackageC = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPackageD = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNeedCover = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPackagePremium = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdditionalItemsValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdditionalItemsPremium = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalMontlyPremium = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSignaturePolicyholder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicyEMailed = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastCommisionPaidDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicyRejected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPolicyCancelled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDatePolicyCancelled = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRSApplication)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInsureance)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.btnAddInsurance);
            this.panelControl2.Controls.Add(this.btnPrint);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 436);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl2.Size = new System.Drawing.Size(775, 37);
            this.panelControl2.TabIndex = 2;
            // 
            // btnAddInsurance
            // 
            this.btnAddInsurance.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAddInsurance.Image = ((System.Drawing.Image)(resources.GetObject("btnAddInsurance.Image")));
            this.btnAddInsurance.Location = new System.Drawing.Point(3, 3);
            this.btnAddInsurance.Name = "btnAddInsurance";
            this.btnAddInsurance.Size = new System.Drawing.Size(184, 31);
            this.btnAddInsurance.TabIndex = 7;
            this.btnAddInsurance.Text = "Add RifleSure Insurance";
            this.btnAddInsurance.Click += new System.EventHandler(this.btnAddInsurance_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(686, 3);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.btnPrint.Size = new System.Drawing.Size(86, 31);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "Print";
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbtnView)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // bbtnView
            // 
            this.bbtnView.Caption = "View Application";
            this.bbtnView.Glyph = ((System.Drawing.Image)(resources.GetObject("bbtnView.Glyph")));
            this.bbtnView.Id = 1;
            this.bbtnView.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("bbtnView.LargeGlyph")));
            this.bbtnView.Name = "bbtnView";
            this.bbtnView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bbtnView_ItemClick);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbtnView});
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlTop.Size = new System.Drawing.Size(775, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 473);
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlBottom.Size = new System.Drawing.Size(775, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 473);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(775, 0);
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 473);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.bsRSApplication;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 0);
            this.gridControl1.MainView = this.gvInsureance;
            this.gridControl1.MenuManager = this.barManager1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(775, 436);
            this.gridControl1.TabIndex = 7;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvInsureance});
            // 
            // bsRSApplication
            // 
            this.bsRSApplication.DataSource = typeof(MelvinixRifleSure.RSApplication);
            // 
            // gvInsureance
            // 
            this.gvInsureance.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID,
            this.colApplicationDate,
            this.colCustomerNumber,
            this.colFullName,
            this.colSurname,
            this.colGender,
            this.colOccupation,
            this.colDOB,
            this.colIDNumber,
            this.colPostalAdress,
            this.colPostalCode,
            this.colPhysicalAddress,
            this.colPhysicalPostalCode,
            this.colTelephoneNumber,
            this.colFaxNumber,
            this.colCellNumber,
            this.colEMail,
            this.colInceptionDate,
            this.colBank,
            this.colBranch,
            this.colBranchCode,
            this.colBankAccountNumber,
            this.colBankAccountHolder,
            this.colBankAccountType,
            this.colPaymentFrequency,
            this.colDebitDate,
            this.colSignatureAccountHolder,
            this.colGeneralOneYN,
            this.colGeneralOneResponse,
            this.colGeneralTwoYN,
            this.colGeneralTwoResponse,
            this.colGeneralThreeYN,
            this.colGeneralThreeResponse,
            this.colGeneralFourYN,
            this.colGeneralFourResponse,
            this.colGeneralFiveYN,
            this.colGeneralFiveResponse,
            this.colPackageA,
            this.colPackageB,
            this.colPackageC,
            this.colPackageD,
            this.colNeedCover,
            this.colPackagePremium,
            this.colAdditionalItemsValue,
            this.colAdditionalItemsPremium,
            this.colTotalMontlyPremium,
            this.colSignaturePolicyholder,
            this.colPolicyEMailed,
            this.colLastCommisionPaidDate,
            this.colPolicyRejected,
            this.colPolicyCancelled,
            this.colDatePolicyCancelled});
            this.gvInsureance.GridControl = this.gridControl1;
            this.gvInsureance.Name = "gvInsureance";
            this.gvInsureance.OptionsView.ShowGroupPanel = false;
            this.gvInsureance.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvInsureance_RowClick);
            this.gvInsureance.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvInsureance_RowCellClick);
            this.gvInsureance.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvInsureance_FocusedRowChanged);
            this.gvInsureance.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gvInsureance_MouseUp);
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            // 
            // colApplicationDate
            // 
            this.colApplicationDate.DisplayFormat.FormatString = "d";
            this.colApplicationDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colApplicationDate.FieldName = "ApplicationDate";
            this.colApplicationDate.Name = "colApplicationDate";
            this.colApplicationDate.OptionsColumn.AllowEdit = false;
            this.colApplicationDate.OptionsColumn.AllowFocus = false;
            this.colApplicationDate.OptionsColumn.FixedWidth = true;
            this.colApplicationDate.OptionsColumn.ReadOnly = true;
            this.colApplicationDate.Visible = true;
            this.colApplicationDate.VisibleIndex = 0;
            this.colApplicationDate.Width = 80;
            // 
            // colCustomerNumber
            // 
            this.colCustomerNumber.FieldName = "CustomerNumber";
            this.colCustomerNumber.Name = "colCustomerNumber";
            // 
            // colFullName
            // 
            this.colFullName.FieldName = "FullName";
            this.colFullName.Name = "colFullName";
            // 
            // colSurname
            // 
            this.colSurname.FieldName = "Surname";
            this.colSurname.Name = "colSurname";
            // 
            // colGender
            // 
            this.colGender.FieldName = "Gender";
            this.colGender.Name = "colGender";
            // 
            // colOccupation
            // 
            this.colOccupation.FieldName = "Occupation";
            this.colOccupation.Name = "colOccupation";
            // 
            // colDOB
            // 
            this.colDOB.FieldName = "DOB";
            this.colDOB.Name = "colDOB";
            // 
            // colIDNumber
            // 
            this.colIDNumber.FieldName = "IDNumber";
            this.colIDNumber.Name = "colIDNumber";
            // 
            // colPostalAdress
            // 
            this.colPostalAdress.FieldName = "PostalAdress";
            this.colPostalAdress.Name = "colPostalAdress";
            // 
            // colPostalCode
            // 
            this.colPostalCode.FieldName = "PostalCode";
            this.colPostalCode.Name = "colPostalCode";
            // 
            // colPhysicalAddress
            // 
            this.colPhysicalAddress.FieldName = "PhysicalAddress";
            this.colPhysicalAddress.Name = "colPhysicalAddress";
            // 
            // colPhysicalPostalCode
            // 
            this.colPhysicalPostalCode.FieldName = "PhysicalPostalCode";
            this.colPhysicalPostalCode.Name = "colPhysicalPostalCode";
            // 
            // colTelephoneNumber
            // 
            this.colTelephoneNumber.FieldName = "TelephoneNumber";
            this.colTelephoneNumber.Name = "colTelephoneNumber";
            // 
            // colFaxNumber
            // 
            this.colFaxNumber.FieldName = "FaxNumber";
            this.colFaxNumber.Name = "colFaxNumber";
            // 
            // colCellNumber
            // 
            this.colCellNumber.FieldName = "CellNumber";
            this.colCellNumber.Name = "colCellNumber";
            // 
            // colEMail
            // 
            this.colEMail.FieldName = "EMail";
            this.colEMail.Name = "colEMail";
            // 
            // colInceptionDate
            // 
            this.colInceptionDate.FieldName = "InceptionDate";
            this.colInceptionDate.Name = "colInceptionDate";
            this.colInceptionDate.Visible = true;
            this.colInceptionDate.VisibleIndex = 1;
            this.colInceptionDate.Width = 50;
            // 
            // colBank
            // 
            this.colBank.FieldName = "Bank";
            this.colBank.Name = "colBank";
            // 
            // colBranch
            // 
            this.colBranch.FieldName = "Branch";
            this.colBranch.Name = "colBranch";
            // 
            // colBranchCode
            // 
            this.colBranchCode.FieldName = "BranchCode";
            this.colBranchCode.Name = "colBranchCode";
            // 
            // colBankAccountNumber
            // 
            this.colBankAccountNumber.FieldName = "BankAccountNumber";
            this.colBankAccountNumber.Name = "colBankAccountNumber";
            // 
            // colBankAccountHolder
            // 
            this.colBankAccountHolder.FieldName = "BankAccountHolder";
            this.colBankAccountHolder.Name = "colBankAccountHolder";
            // 
            // colBankAccountType
            // 
            this.colBankAccountType.FieldName = "BankAccountType";
            this.colBankAccountType.Name = "colBankAccountType";
            // 
            // colPaymentFrequency
            // 
            this.colPaymentFrequency.FieldName = "PaymentFrequency";
            this.colPaymentFrequency.Name = "colPaymentFrequency";
            // 
            // colDebitDate
            // 
            this.colDebitDate.FieldName = "DebitDate";
            this.colDebitDate.Name = "colDebitDate";
            this.colDebitDate.Visible = true;
            this.colDebitDate.VisibleIndex = 2;
            this.colDebitDate.Width = 50;
            // 
            // colSignatureAccountHolder
            // 
            this.colSignatureAccountHolder.FieldName = "SignatureAccountHolder";
            this.colSignatureAccountHolder.Name = "colSignatureAccountHolder";
            // 
            // colGeneralOneYN
            // 
            this.colGeneralOneYN.FieldName = "GeneralOneYN";
            this.colGeneralOneYN.Name = "colGeneralOneYN";
            // 
            // colGeneralOneResponse
            // 
            this.colGeneralOneResponse.FieldName = "GeneralOneResponse";
            this.colGeneralOneResponse.Name = "colGeneralOneResponse";
            // 
            // colGeneralTwoYN
            // 
            this.colGeneralTwoYN.FieldName = "GeneralTwoYN";
            this.colGeneralTwoYN.Name = "colGeneralTwoYN";
            // 
            // colGeneralTwoResponse
            // 
            this.colGeneralTwoResponse.FieldName = "GeneralTwoResponse";
            this.colGeneralTwoResponse.Name = "colGeneralTwoResponse";
            // 
            // colGeneralThreeYN
            // 
            this.colGeneralThreeYN.FieldName = "GeneralThreeYN";
            this.colGeneralThreeYN.Name = "colGeneralThreeYN";
            // 
            // colGeneralThreeResponse
            // 
            this.colGeneralThreeResponse.FieldName = "GeneralThreeResponse";
            this.colGeneralThreeResponse.Name = "colGeneralThreeResponse";
            // 
            // colGeneralFourYN
            // 
            this.colGeneralFourYN.FieldName = "GeneralFourYN";
            this.colGeneralFourYN.Name = "colGeneralFourYN";
            // 
            // colGeneralFourResponse
            // 
            this.colGeneralFourResponse.FieldName = "GeneralFourResponse";
            this.colGeneralFourResponse.Name = "colGeneralFourResponse";
            // 
            // colGeneralFiveYN
            // 
            this.colGeneralFiveYN.FieldName = "GeneralFiveYN";
            this.colGeneralFiveYN.Name = "colGeneralFiveYN";
            // 
            // colGeneralFiveResponse
            // 
            this.colGeneralFiveResponse.FieldName = "GeneralFiveResponse";
            this.colGeneralFiveResponse.Name = "colGeneralFiveResponse";
            // 
            // colPackageA
            // 
            this.colPackageA.FieldName = "PackageA";
            this.colPackageA.Name = "colPackageA";
            this.colPackageA.Visible = true;
            this.colPackageA.VisibleIndex = 3;
            this.colPackageA.Width = 50;
            // 
            // colPackageB
            // 
            this.colPackageB.FieldName = "PackageB";
            this.colPackageB.Name = "colPackageB";
            this.colPackageB.Visible = true;
            this.colPackageB.VisibleIndex = 4;
            this.colPackageB.Width = 50;
            // 
            // colPackageC
            // 
            this.colPackageC.FieldName = "PackageC";
            this.colPackageC.Name = "colPackageC";
            this.colPackageC.Visible = true;
            this.colPackageC.VisibleIndex = 5;
            this.colPackageC.Width = 50;
            // 
            // colPackageD
            // 
            this.colPackageD.FieldName = "PackageD";
            this.colPackageD.Name = "colPackageD";
            this.colPackageD.Visible = true;
            this.colPackageD.VisibleIndex = 6;
            this.colPackageD.Width = 50;
            // 
            // colNeedCover
            // 
            this.colNeedCover.FieldName = "NeedCover";
            this.colNeedCover.Name = "colNeedCover";
            this.colNeedCover.Visible = true;
            this.colNeedCover.VisibleIndex = 7;
            this.colNeedCover.Width = 50;
            // 
            // colPackagePremium
            // 
            this.colPackagePremium.FieldName = "PackagePremium";
            this.colPackagePremium.Name = "colPackagePremium";
            this.colPackagePremium.Visible = true;
            this.colPackagePremium.VisibleIndex = 8;
            this.colPackagePremium.Width = 50;
            // 
            // colAdditionalItemsValue
            // 
            this.colAdditionalItemsValue.FieldName = "AdditionalItemsValue";
            this.colAdditionalItemsValue.Name = "colAdditionalItemsValue";
            // 
            // colAdditionalItemsPremium
            // 
            this.colAdditionalItemsPremium.FieldName = "AdditionalItemsPremium";
            this.colAdditionalItemsPremium.Name = "colAdditionalItemsPremium";
            // 
            // colTotalMontlyPremium
            // 
            this.colTotalMontlyPremium.FieldName = "TotalMontlyPremium";
            this.colTotalMontlyPremium.Name = "colTotalMontlyPremium";
            this.colTotalMontlyPremium.Visible = true;
            this.colTotalMontlyPremium.VisibleIndex = 9;
            this.colTotalMontlyPremium.Width = 50;
            // 
            // colSignaturePolicyholder
            // 
            this.colSignaturePolicyholder.FieldName = "SignaturePolicyholder";
            this.colSignaturePolicyholder.Name = "colSignaturePolicyholder";
            // 
            // colPolicyEMailed
            // 
            this.colPolicyEMailed.FieldName = "PolicyEMailed";
            this.colPolicyEMailed.Name = "colPolicyEMailed";
            this.colPolicyEMailed.Visible = true;
            this.colPolicyEMailed.VisibleIndex = 10;
            this.colPolicyEMailed.Width = 50;
            // 
            // colLastCommisionPaidDate
            // 
            this.colLastCommisionPaidDate.FieldName = "LastCommisionPaidDate";
            this.colLastCommisionPaidDate.Name = "colLastCommisionPaidDate";
            // 
            // colPolicyRejected
            // 
            this.colPolicyRejected.FieldName = "PolicyRejected";
            this.colPolicyRejected.Name = "colPolicyRejected";
            this.colPolicyRejected.Visible = true;
            this.colPolicyRejected.VisibleIndex = 11;
            this.colPolicyRejected.Width = 50;
            // 
            // colPolicyCancelled
            // 
            this.colPolicyCancelled.FieldName = "PolicyCancelled";
            this.colPolicyCancelled.Name = "colPolicyCancelled";
            this.colPolicyCancelled.Visible = true;
            this.colPolicyCancelled.VisibleIndex = 12;
            this.colPolicyCancelled.Width = 50;
            // 
            // colDatePolicyCancelled
            // 
            this.colDatePolicyCancelled.FieldName = "DatePolicyCancelled";
            this.colDatePolicyCancelled.Name = "colDatePolicyCancelled";
            this.colDatePolicyCancelled.Visible = true;
            this.colDatePolicyCancelled.VisibleIndex = 13;
            // 
            // ctrlCustRifleSure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ctrlCustRifleSure";
            this.Size = new System.Drawing.Size(775, 473);
            this.Load += new System.EventHandler(this.ctrlCustRifleSure_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRSApplication)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInsureance)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem bbtnGetSettlement;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bbtnView;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource bsRSApplication;
        private DevExpress.XtraGrid.Views.Grid.GridView gvInsureance;
        private DevExpress.XtraGrid.Columns.GridColumn colID;
        private DevExpress.XtraGrid.Columns.GridColumn colApplicationDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colFullName;
        private DevExpress.XtraGrid.Columns.GridColumn colSurname;
        private DevExpress.XtraGrid.Columns.GridColumn colGender;
        private DevExpress.XtraGrid.Columns.GridColumn colOccupation;
        private DevExpress.XtraGrid.Columns.GridColumn colDOB;
        private DevExpress.XtraGrid.Columns.GridColumn colIDNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colPostalAdress;
        private DevExpress.XtraGrid.Columns.GridColumn colPostalCode;
        private DevExpress.XtraGrid.Columns.GridColumn colPhysicalAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colPhysicalPostalCode;
        private DevExpress.XtraGrid.Columns.GridColumn colTelephoneNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colFaxNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCellNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colEMail;
        private DevExpress.XtraGrid.Columns.GridColumn colInceptionDate;
        private DevExpress.XtraGrid.Columns.GridColumn colBank;
        private DevExpress.XtraGrid.Columns.GridColumn colBranch;
        private DevExpress.XtraGrid.Columns.GridColumn colBranchCode;
        private DevExpress.XtraGrid.Columns.GridColumn colBankAccountNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colBankAccountHolder;
        private DevExpress.XtraGrid.Columns.GridColumn colBankAccountType;
        private DevExpress.XtraGrid.Columns.GridColumn colPaymentFrequency;
        private DevExpress.XtraGrid.Columns.GridColumn colDebitDate;
        private DevExpress.XtraGrid.Columns.GridColumn colSignatureAccountHolder;
        private DevExpress.XtraGrid.Columns.GridColumn colGeneralOneYN;
        private DevExpress.XtraGrid.Columns.GridColumn colGeneralOneResponse;
        private DevExpress.XtraGrid.Columns.GridColumn colGeneralTwoYN;
        private DevExpress.XtraGrid.Columns.GridColumn colGeneralTwoResponse;
        private DevExpress.XtraGrid.Columns.GridColumn colGeneralThreeYN;
        private DevExpress.XtraGrid.Columns.GridColumn colGeneralThreeResponse;
        private DevExpress.XtraGrid.Columns.GridColumn colGeneralFourYN;
        private DevExpress.XtraGrid.Columns.GridColumn colGeneralFourResponse;
        private DevExpress.XtraGrid.Columns.GridColumn colGeneralFiveYN;
        private DevExpress.XtraGrid.Columns.GridColumn colGeneralFiveResponse;
        private DevExpress.XtraGrid.Columns.GridColumn colPackageA;
        private DevExpress.XtraGrid.Columns.GridColumn colPackageB;
        private DevExpress.XtraGrid.Columns.GridColumn colPackageC;
        private DevExpress.XtraGrid.Columns.GridColumn colPackageD;
        private DevExpress.XtraGrid.Columns.GridColumn colNeedCover;
        private DevExpress.XtraGrid.Columns.GridColumn colPackagePremium;
        private DevExpress.XtraGrid.Columns.GridColumn colAdditionalItemsValue;
        private DevExpress.XtraGrid.Columns.GridColumn colAdditionalItemsPremium;
        private DevExpress.XtraGrid.Columns.GridColumn colTotalMontlyPremium;
        private DevExpress.XtraGrid.Columns.GridColumn colSignaturePolicyholder;
        private DevExpress.XtraGrid.Columns.GridColumn colPolicyEMailed;
        private DevExpress.XtraGrid.Columns.GridColumn colLastCommisionPaidDate;
        private DevExpress.XtraGrid.Columns.GridColumn colPolicyRejected;
        private DevExpress.XtraGrid.Columns.GridColumn colPolicyCancelled;
        private DevExpress.XtraGrid.Columns.GridColumn colDatePolicyCancelled;
        private DevExpress.XtraEditors.SimpleButton btnAddInsurance;
    }
}
