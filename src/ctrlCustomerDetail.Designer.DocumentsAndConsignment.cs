/*
 * Lays out part of the customer detail control: a legal statement tab with a read-only grid and
 * balance footer, a documentation tab with file grid and metadata popup, and a hidden consignment
 * tab.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Data.Linq.SqlClient;
using EASendMail;
using System.Net.Mail;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using MiraLin.Classes;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPdfViewer;
using DevExpress.XtraTab;
using MelvinixDataLib;
using MelvinixDMS;
using MelvinixDMS.Classes;
using MelvinixMyBonus;
using MelvinixGC;

namespace MiraLin
{
    public partial class ctrlCustomerDetail : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The three local tooltips attach to the document grid's view, delete and mail buttons.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctrlCustomerDetail));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.xtbLegalStatement.Controls.Add(this.panelControl24);
            this.xtbLegalStatement.Name = "xtbLegalStatement";
            this.xtbLegalStatement.Size = new System.Drawing.Size(656, 393);
            this.xtbLegalStatement.Text = "Legal Statement";
            // 
            // gdStatement
            // 
            this.gdStatement.DataSource = this.bsCustLegalStatement;
            this.gdStatement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdStatement.Location = new System.Drawing.Point(0, 31);
            this.gdStatement.MainView = this.gvStatement;
            this.gdStatement.Name = "gdStatement";
            this.gdStatement.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.rbtnRef, this.bbtnMailLine});
            this.gdStatement.Size = new System.Drawing.Size(656, 301);
            this.gdStatement.TabIndex = 3;
            this.gdStatement.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStatement});
            // 
            // bsCustLegalStatement
            // 
            this.bsCustLegalStatement.DataSource = typeof(MiraLin.Classes.History.CustStatement);
            // 
            // gvStatement
            // 
            this.gvStatement.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gvStatement.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Green;
            this.gvStatement.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvStatement.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvStatement.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            this.gvStatement.Appearance.Row.Options.UseBackColor = true;
            this.gvStatement.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colJournalDate,
            this.colJournalDesc,
            this.colReference,
            this.colCredit,
            this.colDebit,
            this.colRefInv,
            this.colReason,
            this.colIntCredit,
            this.colIntDebit,
            this.colBalance,
            this.colMail});
            this.gvStatement.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvStatement.GridControl = this.gdStatement;
            this.gvStatement.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gvStatement.Name = "gvStatement";
            this.gvStatement.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvStatement.OptionsView.ShowGroupPanel = false;
            this.gvStatement.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.LiveVertScroll;
            // 
            // colJournalDate
            // 
            this.colJournalDate.Caption = "Date";
            this.colJournalDate.FieldName = "JournalDate";
            this.colJournalDate.Name = "colJournalDate";
            this.colJournalDate.OptionsColumn.AllowEdit = false;
            this.colJournalDate.OptionsColumn.AllowSize = false;
            this.colJournalDate.OptionsColumn.FixedWidth = true;
            this.colJournalDate.OptionsColumn.ReadOnly = true;
            this.colJournalDate.Visible = true;
            this.colJournalDate.VisibleIndex = 0;
            this.colJournalDate.Width = 65;
            // 
            // colJournalDesc
            // 
            this.colJournalDesc.Caption = "Journal Entry";
            this.colJournalDesc.FieldName = "JournalDesc";
            this.colJournalDesc.Name = "colJournalDesc";
            this.colJournalDesc.OptionsColumn.AllowEdit = false;
            this.colJournalDesc.OptionsColumn.AllowSize = false;
            this.colJournalDesc.OptionsColumn.ReadOnly = true;
            this.colJournalDesc.Visible = true;
            this.colJournalDesc.VisibleIndex = 1;
            this.colJournalDesc.Width = 63;
            // 
            // colReference
            // 
            this.colReference.ColumnEdit = this.rbtnRef;
            this.colReference.FieldName = "Reference";
            this.colReference.Name = "colReference";
            this.colReference.OptionsColumn.AllowSize = false;
            this.colReference.OptionsColumn.FixedWidth = true;
            this.colReference.OptionsColumn.ReadOnly = true;
            this.colReference.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colReference.Visible = true;
            this.colReference.VisibleIndex = 2;
            this.colReference.Width = 85;
            // 
            // rbtnRef
            // 
            this.rbtnRef.AutoHeight = false;
            this.rbtnRef.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "..", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, true)});
            this.rbtnRef.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.rbtnRef.Name = "rbtnRef";
            // 
            // colCredit
            // 
            this.colCredit.DisplayFormat.FormatString = "{0:N2}";
            this.colCredit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCredit.FieldName = "Credit";
            this.colCredit.GroupFormat.FormatString = "{0:N2}";
            this.colCredit.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colCredit.Name = "colCredit";
            this.colCredit.OptionsColumn.AllowEdit = false;
            this.colCredit.OptionsColumn.AllowFocus = false;
            this.colCredit.OptionsColumn.AllowSize = false;
            this.colCredit.OptionsColumn.FixedWidth = true;
            this.colCredit.OptionsColumn.ReadOnly = true;
            this.colCredit.Visible = true;
            this.colCredit.VisibleIndex = 3;
            this.colCredit.Width = 65;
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
            this.colDebit.VisibleIndex = 4;
            this.colDebit.Width = 65;
            // 
            // colRefInv
            // 
            this.colRefInv.FieldName = "RefInv";
            this.colRefInv.Name = "colRefInv";
            this.colRefInv.OptionsColumn.AllowEdit = false;
            this.colRefInv.OptionsColumn.AllowSize = false;
            this.colRefInv.OptionsColumn.FixedWidth = true;
            this.colRefInv.OptionsColumn.ReadOnly = true;
            this.colRefInv.Visible = true;
            this.colRefInv.VisibleIndex = 6;
            this.colRefInv.Width = 82;
            // 
            // colReason
            // 
            this.colReason.FieldName = "Reason";
            this.colReason.Name = "colReason";
            this.colReason.OptionsColumn.AllowEdit = false;
            this.colReason.OptionsColumn.ReadOnly = true;
            this.colReason.Visible = true;
            this.colReason.VisibleIndex = 7;
            this.colReason.Width = 77;
            // 
            // colIntCredit
            // 
            this.colIntCredit.FieldName = "IntCredit";
            this.colIntCredit.Name = "colIntCredit";
            this.colIntCredit.Width = 40;
            // 
            // colIntDebit
            // 
            this.colIntDebit.FieldName = "IntDebit";
            this.colIntDebit.Name = "colIntDebit";
            this.colIntDebit.Width = 40;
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
            this.colBalance.VisibleIndex = 5;
            this.colBalance.Width = 65;
            // 
            // colMail
            // 
            this.colMail.ColumnEdit = this.bbtnMailLine;
            this.colMail.FieldName = "colMail";
            this.colMail.Name = "colMail";
            this.colMail.OptionsColumn.AllowMove = false;
            this.colMail.OptionsColumn.AllowSize = false;
            this.colMail.OptionsColumn.FixedWidth = true;
            this.colMail.OptionsColumn.ShowCaption = false;
            this.colMail.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colMail.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colMail.Visible = true;
            this.colMail.VisibleIndex = 8;
            this.colMail.Width = 30;
            // 
            // bbtnMailLine
            // 
            this.bbtnMailLine.AutoHeight = false;
            this.bbtnMailLine.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("bbtnMailLine.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, null, false)});
            this.bbtnMailLine.Name = "bbtnMailLine";
            // 
            // panelControl27
            // 
            this.panelControl27.Controls.Add(this.labelControl32);
            this.panelControl27.Controls.Add(this.cmbLegalStatus);
            this.panelControl27.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl27.Location = new System.Drawing.Point(0, 0);
            this.panelControl27.Name = "panelControl27";
            this.panelControl27.Size = new System.Drawing.Size(656, 31);
            this.panelControl27.TabIndex = 2;
            // 
            // labelControl32
            // 
            this.labelControl32.Location = new System.Drawing.Point(6, 8);
            this.labelControl32.Name = "labelControl32";
            this.labelControl32.Size = new System.Drawing.Size(59, 13);
            this.labelControl32.TabIndex = 19;
            this.labelControl32.Text = "Legal Status";
            // 
            // cmbLegalStatus
            // 
            this.cmbLegalStatus.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsCustomer, "LegalActionStatus", true));
            this.cmbLegalStatus.EditValue = "ALL";
            this.cmbLegalStatus.Location = new System.Drawing.Point(71, 5);
            this.cmbLegalStatus.Name = "cmbLegalStatus";
            this.cmbLegalStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLegalStatus.Size = new System.Drawing.Size(167, 20);
            this.cmbLegalStatus.TabIndex = 18;
            this.cmbLegalStatus.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.cmbLegalStatus_Closed);
            // 
            // panelControl24
            // 
            this.panelControl24.Controls.Add(this.panelControl25);
            this.panelControl24.Controls.Add(this.txtBalance);
            this.panelControl24.Controls.Add(this.labelControl31);
            this.panelControl24.Controls.Add(this.panelControl26);
            this.panelControl24.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl24.Location = new System.Drawing.Point(0, 332);
            this.panelControl24.Name = "panelControl24";
            this.panelControl24.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl24.Size = new System.Drawing.Size(656, 61);
            this.panelControl24.TabIndex = 1;
            // 
            // panelControl25
            // 
            this.panelControl25.Controls.Add(this.btnJournalEntry);
            this.panelControl25.Controls.Add(this.btnAccPayments);
            this.panelControl25.Location = new System.Drawing.Point(3, 28);
            this.panelControl25.Name = "panelControl25";
            this.panelControl25.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl25.Size = new System.Drawing.Size(433, 29);
            this.panelControl25.TabIndex = 3;
            // 
            // btnJournalEntry
            // 
            this.btnJournalEntry.Image = ((System.Drawing.Image)(resources.GetObject("btnJournalEntry.Image")));
            this.btnJournalEntry.Location = new System.Drawing.Point(127, 3);
            this.btnJournalEntry.Name = "btnJournalEntry";
            this.btnJournalEntry.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.btnJournalEntry.Size = new System.Drawing.Size(102, 23);
            this.btnJournalEntry.TabIndex = 4;
            this.btnJournalEntry.Text = "Legal Journal";
            this.btnJournalEntry.Click += new System.EventHandler(this.btnJournalEntry_Click);
            // 
            // btnAccPayments
            // 
            this.btnAccPayments.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAccPayments.Image = ((System.Drawing.Image)(resources.GetObject("btnAccPayments.Image")));
            this.btnAccPayments.Location = new System.Drawing.Point(3, 3);
            this.btnAccPayments.Name = "btnAccPayments";
            this.btnAccPayments.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.btnAccPayments.Size = new System.Drawing.Size(118, 23);
            this.btnAccPayments.TabIndex = 3;
            this.btnAccPayments.Text = "Legal Payments";
            this.btnAccPayments.Click += new System.EventHandler(this.btnAccPayments_Click);
            // 
            // txtBalance
            // 
            this.txtBalance.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtBalance.EditValue = "0.00";
            this.txtBalance.Location = new System.Drawing.Point(545, 3);
            this.txtBalance.MenuManager = this.barManager1;
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.txtBalance.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9F);
            this.txtBalance.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.txtBalance.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.txtBalance.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txtBalance.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtBalance.Properties.DisplayFormat.FormatString = "{0:N2}";
            this.txtBalance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtBalance.Properties.ReadOnly = true;
            this.txtBalance.Size = new System.Drawing.Size(108, 20);
            this.txtBalance.TabIndex = 2;
            // 
            // labelControl31
            // 
            this.labelControl31.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelControl31.Location = new System.Drawing.Point(447, 6);
            this.labelControl31.Name = "labelControl31";
            this.labelControl31.Size = new System.Drawing.Size(45, 14);
            this.labelControl31.TabIndex = 1;
            this.labelControl31.Text = "Balance:";
            // 
            // panelControl26
            // 
            this.panelControl26.Controls.Add(this.btnPrintLegal);
            this.panelControl26.Controls.Add(this.btnEmailLegalStatement);
            this.panelControl26.Location = new System.Drawing.Point(442, 28);
            this.panelControl26.Name = "panelControl26";
            this.panelControl26.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl26.Size = new System.Drawing.Size(216, 29);
            this.panelControl26.TabIndex = 0;
            // 
            // btnPrintLegal
            // 
            this.btnPrintLegal.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnPrintLegal.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintLegal.Image")));
            this.btnPrintLegal.Location = new System.Drawing.Point(143, 3);
            this.btnPrintLegal.Name = "btnPrintLegal";
            this.btnPrintLegal.Size = new System.Drawing.Size(70, 23);
            this.btnPrintLegal.TabIndex = 59;
            this.btnPrintLegal.Text = "Print";
            this.btnPrintLegal.Click += new System.EventHandler(this.btnPrintLegal_Click);
            // 
            // btnEmailLegalStatement
            // 
            this.btnEmailLegalStatement.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnEmailLegalStatement.Image = ((System.Drawing.Image)(resources.GetObject("btnEmailLegalStatement.Image")));
            this.btnEmailLegalStatement.Location = new System.Drawing.Point(3, 3);
            this.btnEmailLegalStatement.Name = "btnEmailLegalStatement";
            this.btnEmailLegalStatement.Size = new System.Drawing.Size(68, 23);
            this.btnEmailLegalStatement.TabIndex = 6;
            this.btnEmailLegalStatement.Text = "e-Mail";
            this.btnEmailLegalStatement.Click += new System.EventHandler(this.btnEmailLegalStatement_Click);
            // 
            // tpDocumentation
            // 
            this.tpDocumentation.Controls.Add(this.panelControl20);
            this.tpDocumentation.Name = "tpDocumentation";
            this.tpDocumentation.Size = new System.Drawing.Size(662, 421);
            this.tpDocumentation.Text = "Documentation";
            // 
            // panelControl20
            // 
            this.panelControl20.Controls.Add(this.popupControlContainer1);
            this.panelControl20.Controls.Add(this.dgFiles);
            this.panelControl20.Controls.Add(this.panelControl21);
            this.panelControl20.Controls.Add(this.barDockControlLeft);
            this.panelControl20.Controls.Add(this.barDockControlRight);
            this.panelControl20.Controls.Add(this.barDockControlBottom);
            this.panelControl20.Controls.Add(this.barDockControlTop);
            this.panelControl20.Controls.Add(this.barDockControl1);
            this.panelControl20.Controls.Add(this.barDockControl2);
            this.panelControl20.Controls.Add(this.barDockControl3);
            this.panelControl20.Controls.Add(this.barDockControl4);
            this.panelControl20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl20.Location = new System.Drawing.Point(0, 0);
            this.panelControl20.Name = "panelControl20";
            this.panelControl20.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl20.Size = new System.Drawing.Size(662, 421);
            this.panelControl20.TabIndex = 0;
            // 
            // popupControlContainer1
            // 
            this.popupControlContainer1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer1.Controls.Add(this.panelControl22);
            this.popupControlContainer1.Location = new System.Drawing.Point(146, 44);
            this.popupControlContainer1.Manager = this.barManager1;
            this.popupControlContainer1.Name = "popupControlContainer1";
            this.popupControlContainer1.Size = new System.Drawing.Size(309, 216);
            this.popupControlContainer1.TabIndex = 23;
            this.popupControlContainer1.Visible = false;
            // 
            // panelControl22
            // 
            this.panelControl22.Controls.Add(this.dgMetadata);
            this.panelControl22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl22.Location = new System.Drawing.Point(0, 0);
            this.panelControl22.Name = "panelControl22";
            this.panelControl22.Size = new System.Drawing.Size(309, 216);
            this.panelControl22.TabIndex = 0;
            // 
            // dgMetadata
            // 
            this.dgMetadata.DataSource = this.bsFileMetaData;
            this.dgMetadata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMetadata.Location = new System.Drawing.Point(2, 2);
            this.dgMetadata.MainView = this.gvIndex;
            this.dgMetadata.MenuManager = this.barManager1;
            this.dgMetadata.Name = "dgMetadata";
            this.dgMetadata.Size = new System.Drawing.Size(305, 212);
            this.dgMetadata.TabIndex = 0;
            this.dgMetadata.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvIndex});
            // 
            // bsFileMetaData
            // 
            this.bsFileMetaData.DataSource = typeof(MelvinixDMS.FileMetaData);
            // 
            // gvIndex
            // 
            this.gvIndex.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colKeyValue,
            this.colValue,
            this.colValueType,
            this.colShortText,
            this.colLongText,
            this.colDateTimeValue,
            this.colIntegerValue,
            this.colFloatValue,
            this.colBoolean});
            this.gvIndex.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gvIndex.GridControl = this.dgMetadata;
            this.gvIndex.Name = "gvIndex";
            this.gvIndex.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvIndex.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvIndex.OptionsView.EnableAppearanceEvenRow = true;
            this.gvIndex.OptionsView.ShowGroupPanel = false;
            this.gvIndex.OptionsView.ShowIndicator = false;
            this.gvIndex.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.gvIndex_CustomUnboundColumnData);
            // 
            // colKeyValue
            // 
            this.colKeyValue.Caption = "Index Description";
            this.colKeyValue.FieldName = "KeyValue";
            this.colKeyValue.Name = "colKeyValue";
            this.colKeyValue.OptionsColumn.AllowEdit = false;
            this.colKeyValue.OptionsColumn.ReadOnly = true;
            this.colKeyValue.Visible = true;
            this.colKeyValue.VisibleIndex = 0;
            this.colKeyValue.Width = 173;
            // 
            // colValue
            // 
            this.colValue.Caption = "Value";
            this.colValue.FieldName = "colValue";
            this.colValue.Name = "colValue";
            this.colValue.OptionsColumn.AllowEdit = false;
            this.colValue.OptionsColumn.ReadOnly = true;
            this.colValue.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.colValue.Visible = true;
            this.colValue.VisibleIndex = 1;
            this.colValue.Width = 111;
            // 
            // colValueType
            // 
            this.colValueType.FieldName = "ValueType";
            this.colValueType.Name = "colValueType";
            // 
            // colShortText
            // 
            this.colShortText.FieldName = "ShortText";
            this.colShortText.Name = "colShortText";
            // 
            // colLongText
            // 
            this.colLongText.FieldName = "LongText";
            this.colLongText.Name = "colLongText";
            // 
            // colDateTimeValue
            // 
            this.colDateTimeValue.FieldName = "DateTimeValue";
            this.colDateTimeValue.Name = "colDateTimeValue";
            // 
            // colIntegerValue
            // 
            this.colIntegerValue.FieldName = "IntegerValue";
            this.colIntegerValue.Name = "colIntegerValue";
            // 
            // colFloatValue
            // 
            this.colFloatValue.FieldName = "FloatValue";
            this.colFloatValue.Name = "colFloatValue";
            // 
            // colBoolean
            // 
            this.colBoolean.FieldName = "Boolean";
            this.colBoolean.Name = "colBoolean";
            // 
            // dgFiles
            // 
            this.dgFiles.DataSource = this.bsDMSFile;
            this.dgFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgFiles.Location = new System.Drawing.Point(3, 3);
            this.dgFiles.MainView = this.gvDocuments;
            this.dgFiles.Name = "dgFiles";
            this.dgFiles.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {this.bbtnView, this.bbtnDelete, this.bbtnMailDoc});
            this.dgFiles.Size = new System.Drawing.Size(656, 385);
            this.dgFiles.TabIndex = 14;
            this.dgFiles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDocuments});
            // 
            // bsDMSFile
            // 
            this.bsDMSFile.DataSource = typeof(MelvinixDMS.Classes.DMS.FileList);
            // 
            // gvDocuments
            // 
            this.gvDocuments.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gvDocuments.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Green;
            this.gvDocuments.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvDocuments.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvDocuments.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.gvDocuments.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Green;
            this.gvDocuments.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvDocuments.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gvDocuments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colOriginalName,
            this.colContentType,
            this.colDateCreated,
            this.colUserID,
            this.colDocType,
            this.colKeyWords,
            this.colView,
            this.colDelete,
            this.colMailDoc});
            this.gvDocuments.GridControl = this.dgFiles;
            this.gvDocuments.Name = "gvDocuments";
            this.gvDocuments.OptionsView.ShowGroupPanel = false;
            this.gvDocuments.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvDocuments_RowClick);
            this.gvDocuments.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvDocuments_RowCellClick);
            this.gvDocuments.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvDocuments_FocusedRowChanged);
            this.gvDocuments.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gvDocuments_MouseDown);
            // 
            // colId
            // 
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            // 
            // colOriginalName
            // 
            this.colOriginalName.Caption = "File Name";
            this.colOriginalName.FieldName = "OriginalName";
            this.colOriginalName.Name = "colOriginalName";
            this.colOriginalName.OptionsColumn.AllowEdit = false;
            this.colOriginalName.OptionsColumn.ReadOnly = true;
            this.colOriginalName.Visible = true;
            this.colOriginalName.VisibleIndex = 0;
            this.colOriginalName.Width = 88;
            // 
            // colContentType
            // 
            this.colContentType.Caption = "Type";
            this.colContentType.FieldName = "ContentType";
            this.colContentType.Name = "colContentType";
            this.colContentType.OptionsColumn.AllowEdit = false;
            this.colContentType.OptionsColumn.ReadOnly = true;
            this.colContentType.Visible = true;
            this.colContentType.VisibleIndex = 1;
            this.colContentType.Width = 88;
            // 
            // colDateCreated
            // 
            this.colDateCreated.FieldName = "DateCreated";
            this.colDateCreated.Name = "colDateCreated";
            this.colDateCreated.OptionsColumn.AllowEdit = false;
            this.colDateCreated.OptionsColumn.ReadOnly = true;
            this.colDateCreated.Visible = true;
            this.colDateCreated.VisibleIndex = 2;
            this.colDateCreated.Width = 88;
            // 
            // colUserID
            // 
            this.colUserID.Caption = "User";
            this.colUserID.FieldName = "UserID";
            this.colUserID.Name = "colUserID";
            this.colUserID.OptionsColumn.AllowEdit = false;
            this.colUserID.OptionsColumn.ReadOnly = true;
            this.colUserID.Visible = true;
            this.colUserID.VisibleIndex = 3;
            this.colUserID.Width = 88;
            // 
            // colDocType
            // 
            this.colDocType.Caption = "Type";
            this.colDocType.FieldName = "DocType";
            this.colDocType.Name = "colDocType";
            this.colDocType.OptionsColumn.AllowEdit = false;
            this.colDocType.OptionsColumn.ReadOnly = true;
            this.colDocType.Visible = true;
            this.colDocType.VisibleIndex = 4;
            this.colDocType.Width = 88;
            // 
            // colKeyWords
            // 
            this.colKeyWords.Caption = "Keywords";
            this.colKeyWords.FieldName = "KeyWords";
            this.colKeyWords.Name = "colKeyWords";
            this.colKeyWords.OptionsColumn.AllowEdit = false;
            this.colKeyWords.OptionsColumn.ReadOnly = true;
            this.colKeyWords.Visible = true;
            this.colKeyWords.VisibleIndex = 5;
            this.colKeyWords.Width = 92;
            // 
            // colView
            // 
            this.colView.ColumnEdit = this.bbtnView;
            this.colView.FieldName = "colView";
            this.colView.Name = "colView";
            this.colView.OptionsColumn.AllowSize = false;
            this.colView.OptionsColumn.FixedWidth = true;
            this.colView.OptionsColumn.ShowCaption = false;
            this.colView.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colView.ToolTip = "View selected file";
            this.colView.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colView.Visible = true;
            this.colView.VisibleIndex = 6;
            this.colView.Width = 30;
            // 
            // bbtnView
            // 
            this.bbtnView.AutoHeight = false;
            toolTipTitleItem1.Text = "View";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "View selected document.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.bbtnView.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("bbtnView.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, superToolTip1, false)});
            this.bbtnView.Name = "bbtnView";
            this.bbtnView.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnView_ButtonClick);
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
            this.colDelete.ToolTip = "Delete selected file";
            this.colDelete.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colDelete.Visible = true;
            this.colDelete.VisibleIndex = 7;
            this.colDelete.Width = 30;
            // 
            // bbtnDelete
            // 
            this.bbtnDelete.AutoHeight = false;
            toolTipTitleItem2.Text = "Delete";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Delete selected document from the database. Document will be permanently removed" +
    "!";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.bbtnDelete.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("bbtnDelete.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "", null, superToolTip2, false)});
            this.bbtnDelete.Name = "bbtnDelete";
            this.bbtnDelete.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnDelete_ButtonClick);
            // 
            // colMailDoc
            // 
            this.colMailDoc.Caption = "gridColumn1";
            this.colMailDoc.ColumnEdit = this.bbtnMailDoc;
            this.colMailDoc.FieldName = "colMailDoc";
            this.colMailDoc.Name = "colMailDoc";
            this.colMailDoc.OptionsColumn.AllowSize = false;
            this.colMailDoc.OptionsColumn.FixedWidth = true;
            this.colMailDoc.OptionsColumn.ShowCaption = false;
            this.colMailDoc.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colMailDoc.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
            this.colMailDoc.Visible = true;
            this.colMailDoc.VisibleIndex = 8;
            this.colMailDoc.Width = 30;
            // 
            // bbtnMailDoc
            // 
            this.bbtnMailDoc.AutoHeight = false;
            toolTipTitleItem3.Text = "eMail Document";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "eMail Selected document to customer.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.bbtnMailDoc.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("bbtnMailDoc.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), "eMail Selected document to customer.", null, superToolTip3, true)});
            this.bbtnMailDoc.Name = "bbtnMailDoc";
            this.bbtnMailDoc.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnMailDoc_ButtonClick);
            // 
            // panelControl21
            // 
            this.panelControl21.Controls.Add(this.btnScan);
            this.panelControl21.Controls.Add(this.btnLoadDocument);
            this.panelControl21.Controls.Add(this.bbtnPringSDList);
            this.panelControl21.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl21.Location = new System.Drawing.Point(3, 388);
            this.panelControl21.Name = "panelControl21";
            this.panelControl21.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl21.Size = new System.Drawing.Size(656, 30);
            this.panelControl21.TabIndex = 0;
            // 
            // btnScan
            // 
            this.btnScan.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnScan.Image = ((System.Drawing.Image)(resources.GetObject("btnScan.Image")));
            this.btnScan.Location = new System.Drawing.Point(118, 3);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(115, 24);
            this.btnScan.TabIndex = 60;
            this.btnScan.Text = "Scan Document";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // btnLoadDocument
            // 
            this.btnLoadDocument.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnLoadDocument.Image = ((System.Drawing.Image)(resources.GetObject("btnLoadDocument.Image")));
            this.btnLoadDocument.Location = new System.Drawing.Point(3, 3);
            this.btnLoadDocument.Name = "btnLoadDocument";
            this.btnLoadDocument.Size = new System.Drawing.Size(115, 24);
            this.btnLoadDocument.TabIndex = 59;
            this.btnLoadDocument.Text = "Load Document";
            this.btnLoadDocument.Click += new System.EventHandler(this.btnLoadDocument_Click);
            // 
            // bbtnPringSDList
            // 
            this.bbtnPringSDList.Dock = System.Windows.Forms.DockStyle.Right;
            this.bbtnPringSDList.Image = ((System.Drawing.Image)(resources.GetObject("bbtnPringSDList.Image")));
            this.bbtnPringSDList.Location = new System.Drawing.Point(583, 3);
            this.bbtnPringSDList.Name = "bbtnPringSDList";
            this.bbtnPringSDList.Size = new System.Drawing.Size(70, 24);
            this.bbtnPringSDList.TabIndex = 58;
            this.bbtnPringSDList.Text = "Print";
            this.bbtnPringSDList.Visible = false;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(3, 3);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 415);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(659, 3);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 415);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(3, 418);
            this.barDockControlBottom.Size = new System.Drawing.Size(656, 0);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(3, 3);
            this.barDockControlTop.Size = new System.Drawing.Size(656, 0);
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl1.Location = new System.Drawing.Point(3, 3);
            this.barDockControl1.Size = new System.Drawing.Size(0, 415);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl2.Location = new System.Drawing.Point(659, 3);
            this.barDockControl2.Size = new System.Drawing.Size(0, 415);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl3.Location = new System.Drawing.Point(3, 418);
            this.barDockControl3.Size = new System.Drawing.Size(656, 0);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl4.Location = new System.Drawing.Point(3, 3);
            this.barDockControl4.Size = new System.Drawing.Size(656, 0);
            // 
            // tpConsignment
            // 
            this.tpConsignment.Controls.Add(this.panelControl29);
            this.tpConsignment.Controls.Add(this.panelControl28);
            this.tpConsignment.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpConsignment.Name = "tpConsignment";
            this.tpConsignment.PageVisible = false;
            this.tpConsignment.Size = new System.Drawing.Size(662, 421);
            this.tpConsignment.Text = "Consignment";
            // 
            // panelControl29
            // 
            this.panelControl29.Controls.Add(this.xtConsignment);
            this.panelControl29.Controls.Add(this.rgConsignment);
            this.panelControl29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl29.Location = new System.Drawing.Point(0, 0);
            this.panelControl29.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl29.Name = "panelControl29";
            this.panelControl29.Size = new System.Drawing.Size(662, 382);
            this.panelControl29.TabIndex = 3;
            // 
            // xtConsignment
            // 
            this.xtConsignment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtConsignment.Location = new System.Drawing.Point(2, 26);
            this.xtConsignment.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.xtConsignment.Name = "xtConsignment";
            this.xtConsignment.SelectedTabPage = this.tpConsInvoices;
            this.xtConsignment.Size = new System.Drawing.Size(658, 354);
            this.xtConsignment.TabIndex = 2;
            this.xtConsignment.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpConsInvoices,
            this.tpUsageInvoices});
            // 
            // tpConsInvoices
            // 
            this.tpConsInvoices.Controls.Add(this.gridControl3);
            this.tpConsInvoices.Controls.Add(this.panelControl31);
            this.tpConsInvoices.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpConsInvoices.Name = "tpConsInvoices";
            this.tpConsInvoices.Size = new System.Drawing.Size(652, 326);
            this.tpConsInvoices.Text = "Cons Invoices";
            // 
            // gridControl3
            // 
            this.gridControl3.DataSource = this.bsCustConsignment;
            this.gridControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl3.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl3.Location = new System.Drawing.Point(0, 0);
            this.gridControl3.MainView = this.gvCustCons;
            this.gridControl3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl3.MenuManager = this.barManager1;
            this.gridControl3.Name = "gridControl3";
            this.gridControl3.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.bbtnConsReportViewDoc});
            this.gridControl3.Size = new System.Drawing.Size(652, 299);
            this.gridControl3.TabIndex = 2;
            this.gridControl3.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCustCons});
            // 
            // bsCustConsignment
            // 
            this.bsCustConsignment.DataSource = typeof(MelvinixDataLib.CustConsignment);
            // 
            // gvCustCons
            // 
            this.gvCustCons.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID1,
            this.colDocumentNo,
            this.colDocType1,
            this.colTransDate,
            this.colPartNumber,
            this.colTransQty,
            this.colUnitCostPrice,
            this.colTransTotal,
            this.colDestination,
            this.colCustomerNumber1,
            this.colWarehouse,
            this.colInvCost,
            this.colConsInvNo,
            this.colConsInvDate});
            this.gvCustCons.GridControl = this.gridControl3;
            this.gvCustCons.Name = "gvCustCons";
            this.gvCustCons.OptionsView.ColumnAutoWidth = false;
            this.gvCustCons.OptionsView.ShowGroupPanel = false;
            this.gvCustCons.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvCustCons_RowClick);
            this.gvCustCons.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvCustCons_RowCellClick);
            this.gvCustCons.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvCustCons_FocusedRowChanged);
            // 
            // colID1
            // 
            this.colID1.FieldName = "ID";
            this.colID1.Name = "colID1";
            // 
            // colDocumentNo
            // 
            this.colDocumentNo.ColumnEdit = this.bbtnConsReportViewDoc;
            this.colDocumentNo.FieldName = "DocumentNo";
            this.colDocumentNo.Name = "colDocumentNo";
            this.colDocumentNo.OptionsColumn.AllowSize = false;
            this.colDocumentNo.OptionsColumn.FixedWidth = true;
            this.colDocumentNo.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colDocumentNo.Visible = true;
            this.colDocumentNo.VisibleIndex = 0;
            this.colDocumentNo.Width = 100;
            // 
            // bbtnConsReportViewDoc
            // 
            this.bbtnConsReportViewDoc.AutoHeight = false;
            this.bbtnConsReportViewDoc.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bbtnConsReportViewDoc.Name = "bbtnConsReportViewDoc";
            this.bbtnConsReportViewDoc.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnConsReportViewDoc_ButtonClick);
            // 
            // colDocType1
            // 
            this.colDocType1.FieldName = "DocType";
            this.colDocType1.Name = "colDocType1";
            this.colDocType1.OptionsColumn.AllowEdit = false;
            this.colDocType1.OptionsColumn.AllowFocus = false;
            this.colDocType1.OptionsColumn.AllowSize = false;
            this.colDocType1.OptionsColumn.FixedWidth = true;
            this.colDocType1.OptionsColumn.ReadOnly = true;
            this.colDocType1.Visible = true;
            this.colDocType1.VisibleIndex = 1;
            this.colDocType1.Width = 90;
            // 
            // colTransDate
            // 
            this.colTransDate.Caption = "Date";
            this.colTransDate.FieldName = "TransDate";
            this.colTransDate.Name = "colTransDate";
            this.colTransDate.OptionsColumn.AllowEdit = false;
            this.colTransDate.OptionsColumn.AllowFocus = false;
            this.colTransDate.OptionsColumn.AllowSize = false;
            this.colTransDate.OptionsColumn.FixedWidth = true;
            this.colTransDate.OptionsColumn.ReadOnly = true;
            this.colTransDate.Visible = true;
            this.colTransDate.VisibleIndex = 2;
            // 
            // colPartNumber
            // 
            this.colPartNumber.Caption = "Itemcode";
            this.colPartNumber.FieldName = "PartNumber";
            this.colPartNumber.Name = "colPartNumber";
            this.colPartNumber.OptionsColumn.AllowEdit = false;
            this.colPartNumber.OptionsColumn.AllowFocus = false;
            this.colPartNumber.OptionsColumn.AllowSize = false;
            this.colPartNumber.OptionsColumn.FixedWidth = true;
            this.colPartNumber.OptionsColumn.ReadOnly = true;
            this.colPartNumber.Visible = true;
            this.colPartNumber.VisibleIndex = 3;
            this.colPartNumber.Width = 95;
            // 
            // colTransQty
            // 
            this.colTransQty.Caption = "Qty";
            this.colTransQty.DisplayFormat.FormatString = "{0:N2}";
            this.colTransQty.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTransQty.FieldName = "TransQty";
            this.colTransQty.Name = "colTransQty";
            this.colTransQty.OptionsColumn.AllowEdit = false;
            this.colTransQty.OptionsColumn.AllowFocus = false;
            this.colTransQty.OptionsColumn.FixedWidth = true;
            this.colTransQty.OptionsColumn.ReadOnly = true;
            this.colTransQty.Visible = true;
            this.colTransQty.VisibleIndex = 4;
            this.colTransQty.Width = 45;
            // 
            // colUnitCostPrice
            // 
            this.colUnitCostPrice.Caption = "Unit Price";
            this.colUnitCostPrice.DisplayFormat.FormatString = "{0:N2}";
            this.colUnitCostPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colUnitCostPrice.FieldName = "UnitCostPrice";
            this.colUnitCostPrice.Name = "colUnitCostPrice";
            this.colUnitCostPrice.OptionsColumn.AllowEdit = false;
            this.colUnitCostPrice.OptionsColumn.AllowFocus = false;
            this.colUnitCostPrice.OptionsColumn.AllowSize = false;
            this.colUnitCostPrice.OptionsColumn.FixedWidth = true;
            this.colUnitCostPrice.OptionsColumn.ReadOnly = true;
            this.colUnitCostPrice.Visible = true;
            this.colUnitCostPrice.VisibleIndex = 5;
            this.colUnitCostPrice.Width = 70;
            // 
            // colTransTotal
            // 
            this.colTransTotal.Caption = "Total";
            this.colTransTotal.DisplayFormat.FormatString = "{0:N2}";
            this.colTransTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colTransTotal.FieldName = "TransTotal";
            this.colTransTotal.Name = "colTransTotal";
            this.colTransTotal.OptionsColumn.AllowEdit = false;
            this.colTransTotal.OptionsColumn.AllowFocus = false;
            this.colTransTotal.OptionsColumn.AllowSize = false;
            this.colTransTotal.OptionsColumn.FixedWidth = true;
            this.colTransTotal.OptionsColumn.ReadOnly = true;
            this.colTransTotal.Visible = true;
            this.colTransTotal.VisibleIndex = 6;
            this.colTransTotal.Width = 70;
            // 
            // colDestination
            // 
            this.colDestination.FieldName = "Destination";
            this.colDestination.Name = "colDestination";
            // 
            // colCustomerNumber1
            // 
            this.colCustomerNumber1.FieldName = "CustomerNumber";
            this.colCustomerNumber1.Name = "colCustomerNumber1";
            // 
            // colWarehouse
            // 
            this.colWarehouse.FieldName = "Warehouse";
            this.colWarehouse.Name = "colWarehouse";
            this.colWarehouse.OptionsColumn.AllowEdit = false;
            this.colWarehouse.OptionsColumn.AllowFocus = false;
            this.colWarehouse.OptionsColumn.AllowSize = false;
            this.colWarehouse.OptionsColumn.FixedWidth = true;
            this.colWarehouse.OptionsColumn.ReadOnly = true;
            this.colWarehouse.Visible = true;
            this.colWarehouse.VisibleIndex = 7;
            // 
            // colInvCost
            // 
            this.colInvCost.Caption = "Cost";
            this.colInvCost.DisplayFormat.FormatString = "{0:N2}";
            this.colInvCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colInvCost.FieldName = "InvCost";
            this.colInvCost.Name = "colInvCost";
            this.colInvCost.OptionsColumn.AllowEdit = false;
            this.colInvCost.OptionsColumn.AllowFocus = false;
            this.colInvCost.OptionsColumn.AllowSize = false;
            this.colInvCost.OptionsColumn.FixedWidth = true;
            this.colInvCost.OptionsColumn.ReadOnly = true;
            this.colInvCost.Visible = true;
            this.colInvCost.VisibleIndex = 8;
            this.colInvCost.Width = 65;
            // 
            // colConsInvNo
            // 
            this.colConsInvNo.FieldName = "ConsInvNo";
            this.colConsInvNo.Name = "colConsInvNo";
            // 
            // colConsInvDate
            // 
            this.colConsInvDate.FieldName = "ConsInvDate";
            this.colConsInvDate.Name = "colConsInvDate";
            // 
            // panelControl31
            // 
            this.panelControl31.Controls.Add(this.btnPrintConsStockList);
            this.panelControl31.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl31.Location = new System.Drawing.Point(0, 299);
            this.panelControl31.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl31.Name = "panelControl31";
            this.panelControl31.Size = new System.Drawing.Size(652, 27);
            this.panelControl31.TabIndex = 1;
            // 
            // btnPrintConsStockList
            // 
            this.btnPrintConsStockList.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnPrintConsStockList.Image = ((System.Drawing.Image)(resources.GetObject("btnPrintConsStockList.Image")));
            this.btnPrintConsStockList.Location = new System.Drawing.Point(2, 2);
            this.btnPrintConsStockList.Name = "btnPrintConsStockList";
            this.btnPrintConsStockList.Size = new System.Drawing.Size(131, 23);
            this.btnPrintConsStockList.TabIndex = 18;
            this.btnPrintConsStockList.Text = "Print Stock List";
            this.btnPrintConsStockList.Click += new System.EventHandler(this.btnPrintConsStockList_Click);
            // 
            // tpUsageInvoices
            // 
            this.tpUsageInvoices.Controls.Add(this.gridControl2);
            this.tpUsageInvoices.Controls.Add(this.panelControl30);
            this.tpUsageInvoices.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpUsageInvoices.Name = "tpUsageInvoices";
            this.tpUsageInvoices.Size = new System.Drawing.Size(652, 326);
            this.tpUsageInvoices.Text = "Usage Invoices";
            // 
            // gridControl2
            // 
            this.gridControl2.DataSource = this.bsInvoiceHeaderCon;
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl2.Location = new System.Drawing.Point(0, 0);
            this.gridControl2.MainView = this.gvUsageInvoice;
            this.gridControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl2.MenuManager = this.barManager1;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { this.bbtnViewUsageInvoice});
            this.gridControl2.Size = new System.Drawing.Size(652, 299);
            this.gridControl2.TabIndex = 2;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUsageInvoice});
            // 
            // bsInvoiceHeaderCon
            // 
            this.bsInvoiceHeaderCon.DataSource = typeof(MelvinixDataLib.InvoiceHeaderCon);
            // 
            // gvUsageInvoice
            // 
            this.gvUsageInvoice.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInvID,
            this.colConsInvoiceNumber,
            this.colReference1,
            this.colReferenceDate,
            this.colUserCreate,
            this.colInvoiceDate,
            this.colCustomerNumber,
            this.colCustomerName,
            this.colAddress1,
            this.colAddress2,
            this.colAddress3,
            this.colAddress4,
            this.colAddressCode,
            this.colSubTotal,
            this.colDiscount,
            this.colExclusive,
            this.colVAT,
            this.colInclusive,
            this.colNotes,
            this.colTransactionClosed,
            this.colClosedDate,
            this.colVATNumber,
            this.colPosted,
            this.colCancelled,
            this.colCancelledBy,
            this.colVatable,
            this.colIsWholesale});
            this.gvUsageInvoice.GridControl = this.gridControl2;
            this.gvUsageInvoice.Name = "gvUsageInvoice";
            this.gvUsageInvoice.OptionsView.ColumnAutoWidth = false;
            this.gvUsageInvoice.OptionsView.EnableAppearanceEvenRow = true;
            this.gvUsageInvoice.OptionsView.ShowDetailButtons = false;
            this.gvUsageInvoice.OptionsView.ShowFooter = true;
            this.gvUsageInvoice.OptionsView.ShowGroupPanel = false;
            this.gvUsageInvoice.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvUsageInvoice_RowClick);
            this.gvUsageInvoice.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.gvUsageInvoice_RowCellClick);
            this.gvUsageInvoice.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvUsageInvoice_FocusedRowChanged);
            // 
            // colInvID
            // 
            this.colInvID.FieldName = "InvID";
            this.colInvID.Name = "colInvID";
            // 
            // colConsInvoiceNumber
            // 
            this.colConsInvoiceNumber.Caption = "Invoice#";
            this.colConsInvoiceNumber.ColumnEdit = this.bbtnViewUsageInvoice;
            this.colConsInvoiceNumber.FieldName = "ConsInvoiceNumber";
            this.colConsInvoiceNumber.Name = "colConsInvoiceNumber";
            this.colConsInvoiceNumber.OptionsColumn.AllowSize = false;
            this.colConsInvoiceNumber.OptionsColumn.FixedWidth = true;
            this.colConsInvoiceNumber.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colConsInvoiceNumber.Visible = true;
            this.colConsInvoiceNumber.VisibleIndex = 0;
            this.colConsInvoiceNumber.Width = 120;
            // 
            // bbtnViewUsageInvoice
            // 
            this.bbtnViewUsageInvoice.AutoHeight = false;
            this.bbtnViewUsageInvoice.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bbtnViewUsageInvoice.Name = "bbtnViewUsageInvoice";
            this.bbtnViewUsageInvoice.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bbtnViewUsageInvoice_ButtonClick);
            // 
            // colReference1
            // 
            this.colReference1.FieldName = "Reference";
            this.colReference1.Name = "colReference1";
            // 
            // colReferenceDate
            // 
            this.colReferenceDate.FieldName = "ReferenceDate";
            this.colReferenceDate.Name = "colReferenceDate";
            // 
            // colUserCreate
            // 
            this.colUserCreate.Caption = "User";
            this.colUserCreate.FieldName = "UserCreate";
            this.colUserCreate.Name = "colUserCreate";
            this.colUserCreate.Visible = true;
            this.colUserCreate.VisibleIndex = 2;
            this.colUserCreate.Width = 87;
            // 
            // colInvoiceDate
            // 
            this.colInvoiceDate.FieldName = "InvoiceDate";
            this.colInvoiceDate.Name = "colInvoiceDate";
            // 
            // colCustomerNumber
            // 
            this.colCustomerNumber.FieldName = "CustomerNumber";
            this.colCustomerNumber.Name = "colCustomerNumber";
            // 
            // colCustomerName
            // 
            this.colCustomerName.FieldName = "CustomerName";
            this.colCustomerName.Name = "colCustomerName";
            // 
            // colAddress1
            // 
            this.colAddress1.FieldName = "Address1";
            this.colAddress1.Name = "colAddress1";
            // 
            // colAddress2
            // 
            this.colAddress2.FieldName = "Address2";
            this.colAddress2.Name = "colAddress2";
            // 
            // colAddress3
            // 
            this.colAddress3.FieldName = "Address3";
            this.colAddress3.Name = "colAddress3";
            // 
            // colAddress4
            // 
            this.colAddress4.FieldName = "Address4";
        }
    }
}
