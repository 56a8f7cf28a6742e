/*
 * Lets the signed-in user pick a general, a receipt and a label printer for this machine and till,
 * kept as one DefaultPrinter row keyed by CPUID and UserName. On load the form looks up that row
 * through a LINQ to SQL data context and binds it to a BindingSource, or starts a blank bound item
 * when none exists, and shows one of two overlapping status pictures. The three browse buttons
 * open frmAvailablePrinters modally and copy the chosen name into the matching bound text box.
 * Save commits the bound edits, inserts the row if it is new, submits, and copies the three names
 * into static properties on melvinix.PubClass before closing.
 */
namespace MiraLin.GeneralUI
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public class frmUserPrinters : XtraForm
    {
        private LabelControl labelControl1;
        private TextEdit txtDefaultPrinter;
        private TextEdit txtReceiptPrinter;
        private LabelControl labelControl2;
        private TextEdit txtLabelPrinter;
        private LabelControl labelControl3;
        private SimpleButton btnChangeDefault;
        private SimpleButton btnReceipt;
        private SimpleButton btnLabel;
        private PanelControl panelControl1;
        private SimpleButton btnSave;
        private SimpleButton btnClose;
        /// <summary>
        /// One context serves both Load and Save, so a row read in Load is change-tracked and
        /// SubmitChanges updates it without an explicit insert.
        /// </summary>
        private MelvinixDataLib.MelvinixDataContext DB = new MelvinixDataLib.MelvinixDataContext();
        private MelvinixDataLib.DefaultPrinter UP = new MelvinixDataLib.DefaultPrinter();
        /// <summary>
        /// Lookup key built in Load from the processor ID followed by the Till app setting, so two
        /// tills on one CPU get separate rows; if the setting is absent, the null concatenates as
        /// empty and the key is the processor ID alone.
        /// </summary>
        private string CPUID = "";
        /// <summary>
        /// Set by Load; tells Save whether to queue an insert or only submit changes.
        /// </summary>
        public bool IsNew = false;
        private BindingSource bsUserPrinters;
        private PictureEdit picOK;
        private PictureEdit picNoRecord;
        private IContainer components = null;

        public frmUserPrinters()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The text changes only when the picker reports Selected, so cancelling keeps the current
        /// value; the receipt and label buttons follow the same pattern.
        /// </summary>
        private void btnChangeDefault_Click(object sender, EventArgs e)
        {
            MiraLin.GeneralUI.frmAvailablePrinters printers = new MiraLin.GeneralUI.frmAvailablePrinters();
            printers.ShowDialog();
            if (printers.Selected)
            {
                this.txtDefaultPrinter.Text = printers.SelectedPrinter;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            base.Dispose();
            base.Close();
        }

        private void btnLabel_Click(object sender, EventArgs e)
        {
            MiraLin.GeneralUI.frmAvailablePrinters printers = new MiraLin.GeneralUI.frmAvailablePrinters();
            printers.ShowDialog();
            if (printers.Selected)
            {
                this.txtLabelPrinter.Text = printers.SelectedPrinter;
            }
        }

        private void btnReceipt_Click(object sender, EventArgs e)
        {
            MiraLin.GeneralUI.frmAvailablePrinters printers = new MiraLin.GeneralUI.frmAvailablePrinters();
            printers.ShowDialog();
            if (printers.Selected)
            {
                this.txtReceiptPrinter.Text = printers.SelectedPrinter;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Validate and EndEdit push pending text-box edits into the bound object before it is
            // read.
            base.Validate();
            this.bsUserPrinters.EndEdit();
            // Current is the loaded entity for an existing row, or the item created by AddNew in
            // Load for a new one.
            this.UP = (MelvinixDataLib.DefaultPrinter) this.bsUserPrinters.Current;
            if (this.IsNew)
            {
                // A new item has no key yet, so CPUID and user name are stamped here before the
                // insert is queued.
                this.UP.CPUID = this.CPUID;
                this.UP.UserName = melvinix.PubClass.PUserName;
                this.DB.DefaultPrinters.InsertOnSubmit(this.UP);
            }
            this.DB.SubmitChanges();
            // Later printing code can use these static values without reading the database again.
            melvinix.PubClass.PMyDefaultPrinter = this.UP.DefaultPrinter1;
            melvinix.PubClass.PLabelPrinter = this.UP.LabelPrinter;
            melvinix.PubClass.PReceiptPrinter = this.UP.ReceiptPrinter;
            base.Dispose();
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmUserPrinters_Load(object sender, EventArgs e)
        {
            string till = ConfigurationManager.AppSettings["Till"];
            this.CPUID = melvinix.PubClass.ProcessorID + till;
            // FirstOrDefault returns null when no row matches this CPUID and user, which leads to
            // the else branch.
            this.UP = this.DB.DefaultPrinters.Where<MelvinixDataLib.DefaultPrinter>(DPrinters => (DPrinters.CPUID == this.CPUID) && (DPrinters.UserName == melvinix.PubClass.PUserName)).FirstOrDefault<MelvinixDataLib.DefaultPrinter>();
            if (this.UP != null)
            {
                this.bsUserPrinters.DataSource = this.UP;
                this.picOK.Visible = true;
                this.picNoRecord.Visible = false;
                this.IsNew = false;
            }
            else
            {
                this.picOK.Visible = false;
                this.picNoRecord.Visible = true;
                // The data source is still the DefaultPrinter type set in InitializeComponent, so
                // AddNew creates the blank item that the text boxes edit and Save reads as
                // Current.
                this.bsUserPrinters.AddNew();
                this.UP = new MelvinixDataLib.DefaultPrinter();
                this.UP.CPUID = this.CPUID;
                this.UP.DefaultPrinter1 = "";
                this.UP.LabelPrinter = "";
                this.UP.ReceiptPrinter = "";
                this.UP.UserName = melvinix.PubClass.PUserName;
                this.IsNew = true;
            }
        }

        /// <summary>
        /// The three text boxes bind Text to DefaultPrinter1, ReceiptPrinter and LabelPrinter
        /// through bsUserPrinters. picOK and picNoRecord share one position, so only the one Load
        /// makes visible shows, and with ControlBox off the form closes only through Save or Close.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(MiraLin.GeneralUI.frmUserPrinters));
            this.labelControl1 = new LabelControl();
            this.txtDefaultPrinter = new TextEdit();
            this.bsUserPrinters = new BindingSource(this.components);
            this.txtReceiptPrinter = new TextEdit();
            this.labelControl2 = new LabelControl();
            this.txtLabelPrinter = new TextEdit();
            this.labelControl3 = new LabelControl();
            this.btnChangeDefault = new SimpleButton();
            this.btnReceipt = new SimpleButton();
            this.btnLabel = new SimpleButton();
            this.panelControl1 = new PanelControl();
            this.btnClose = new SimpleButton();
            this.btnSave = new SimpleButton();
            this.picOK = new PictureEdit();
            this.picNoRecord = new PictureEdit();
            this.txtDefaultPrinter.Properties.BeginInit();
            ((ISupportInitialize) this.bsUserPrinters).BeginInit();
            this.txtReceiptPrinter.Properties.BeginInit();
            this.txtLabelPrinter.Properties.BeginInit();
            ((ISupportInitialize) this.panelControl1).BeginInit();
            this.panelControl1.SuspendLayout();
            this.picOK.Properties.BeginInit();
            this.picNoRecord.Properties.BeginInit();
            base.SuspendLayout();
            this.labelControl1.Location = new Point(14, 0x3e);
            this.labelControl1.Margin = new Padding(3, 4, 3, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(0xba, 0x10);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Default Printer - General Printing";
            this.txtDefaultPrinter.DataBindings.Add(new Binding("Text", this.bsUserPrinters, "DefaultPrinter1", true));
            this.txtDefaultPrinter.Location = new Point(14, 0x55);
            this.txtDefaultPrinter.Margin = new Padding(3, 4, 3, 4);
            this.txtDefaultPrinter.Name = "txtDefaultPrinter";
            this.txtDefaultPrinter.Size = new Size(0x1a4, 0x16);
            this.txtDefaultPrinter.TabIndex = 1;
            this.bsUserPrinters.DataSource = typeof(MelvinixDataLib.DefaultPrinter);
            this.txtReceiptPrinter.DataBindings.Add(new Binding("Text", this.bsUserPrinters, "ReceiptPrinter", true));
            this.txtReceiptPrinter.Location = new Point(14, 150);
            this.txtReceiptPrinter.Margin = new Padding(3, 4, 3, 4);
            this.txtReceiptPrinter.Name = "txtReceiptPrinter";
            this.txtReceiptPrinter.Size = new Size(0x1a4, 0x16);
            this.txtReceiptPrinter.TabIndex = 3;
            this.labelControl2.Location = new Point(14, 0x7f);
            this.labelControl2.Margin = new Padding(3, 4, 3, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(0xc0, 0x10);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Receipt Printer - Printing Receipts";
            this.txtLabelPrinter.DataBindings.Add(new Binding("Text", this.bsUserPrinters, "LabelPrinter", true));
            this.txtLabelPrinter.Location = new Point(14, 0xdb);
            this.txtLabelPrinter.Margin = new Padding(3, 4, 3, 4);
            this.txtLabelPrinter.Name = "txtLabelPrinter";
            this.txtLabelPrinter.Size = new Size(0x1a4, 0x16);
            this.txtLabelPrinter.TabIndex = 5;
            this.labelControl3.Location = new Point(14, 0xc4);
            this.labelControl3.Margin = new Padding(3, 4, 3, 4);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(0xa8, 0x10);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Label Printer - Printing Labels";
            this.btnChangeDefault.Location = new Point(0x1b9, 0x52);
            this.btnChangeDefault.Margin = new Padding(3, 4, 3, 4);
            this.btnChangeDefault.Name = "btnChangeDefault";
            this.btnChangeDefault.Size = new Size(0x1f, 0x1c);
            this.btnChangeDefault.TabIndex = 6;
            this.btnChangeDefault.Text = "...";
            this.btnChangeDefault.ToolTip = "Select a Printer";
            this.btnChangeDefault.Click += new EventHandler(this.btnChangeDefault_Click);
            this.btnReceipt.Location = new Point(0x1b9, 0x94);
            this.btnReceipt.Margin = new Padding(3, 4, 3, 4);
            this.btnReceipt.Name = "btnReceipt";
            this.btnReceipt.Size = new Size(0x1f, 0x1c);
            this.btnReceipt.TabIndex = 7;
            this.btnReceipt.Text = "...";
            this.btnReceipt.ToolTip = "Select a Printer";
            this.btnReceipt.Click += new EventHandler(this.btnReceipt_Click);
            this.btnLabel.Location = new Point(0x1b9, 0xd7);
            this.btnLabel.Margin = new Padding(3, 4, 3, 4);
            this.btnLabel.Name = "btnLabel";
            this.btnLabel.Size = new Size(0x1f, 0x1c);
            this.btnLabel.TabIndex = 8;
            this.btnLabel.Text = "...";
            this.btnLabel.ToolTip = "Select a Printer";
            this.btnLabel.Click += new EventHandler(this.btnLabel_Click);
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Controls.Add(this.btnSave);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new Point(0, 0x10d);
            this.panelControl1.Margin = new Padding(3, 4, 3, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new Padding(1);
            this.panelControl1.Size = new Size(0x1e4, 0x1f);
            this.panelControl1.TabIndex = 9;
            this.btnClose.Dock = DockStyle.Left;
            this.btnClose.Image = (Image) manager.GetObject("btnClose.Image");
            this.btnClose.Location = new Point(1, 1);
            this.btnClose.Margin = new Padding(3, 4, 3, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x48, 0x1d);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnSave.Dock = DockStyle.Right;
            this.btnSave.Image = (Image) manager.GetObject("btnSave.Image");
            this.btnSave.Location = new Point(0x19b, 1);
            this.btnSave.Margin = new Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(0x48, 0x1d);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.picOK.EditValue = manager.GetObject("picOK.EditValue");
            this.picOK.Location = new Point(14, 5);
            this.picOK.Margin = new Padding(3, 4, 3, 4);
            this.picOK.Name = "picOK";
            this.picOK.Properties.Appearance.BackColor = Color.Transparent;
            this.picOK.Properties.Appearance.Options.UseBackColor = true;
            this.picOK.Properties.BorderStyle = BorderStyles.NoBorder;
            this.picOK.Properties.ShowCameraMenuItem = CameraMenuItemVisibility.Auto;
            this.picOK.Size = new Size(0x2f, 0x31);
            this.picOK.TabIndex = 10;
            this.picNoRecord.EditValue = manager.GetObject("picNoRecord.EditValue");
            this.picNoRecord.Location = new Point(14, 5);
            this.picNoRecord.Margin = new Padding(3, 4, 3, 4);
            this.picNoRecord.Name = "picNoRecord";
            this.picNoRecord.Properties.Appearance.BackColor = Color.Transparent;
            this.picNoRecord.Properties.Appearance.Options.UseBackColor = true;
            this.picNoRecord.Properties.BorderStyle = BorderStyles.NoBorder;
            this.picNoRecord.Properties.ShowCameraMenuItem = CameraMenuItemVisibility.Auto;
            this.picNoRecord.Size = new Size(0x2f, 0x31);
            this.picNoRecord.TabIndex = 11;
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1e4, 300);
            base.ControlBox = false;
            base.Controls.Add(this.picOK);
            base.Controls.Add(this.panelControl1);
            base.Controls.Add(this.btnLabel);
            base.Controls.Add(this.btnReceipt);
            base.Controls.Add(this.btnChangeDefault);
            base.Controls.Add(this.txtLabelPrinter);
            base.Controls.Add(this.labelControl3);
            base.Controls.Add(this.txtReceiptPrinter);
            base.Controls.Add(this.labelControl2);
            base.Controls.Add(this.txtDefaultPrinter);
            base.Controls.Add(this.labelControl1);
            base.Controls.Add(this.picNoRecord);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Margin = new Padding(3, 4, 3, 4);
            base.Name = "frmUserPrinters";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configure User Printers";
            base.Load += new EventHandler(this.frmUserPrinters_Load);
            this.txtDefaultPrinter.Properties.EndInit();
            ((ISupportInitialize) this.bsUserPrinters).EndInit();
            this.txtReceiptPrinter.Properties.EndInit();
            this.txtLabelPrinter.Properties.EndInit();
            ((ISupportInitialize) this.panelControl1).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.picOK.Properties.EndInit();
            this.picNoRecord.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
