/*
 * The "Vehicle Info" extra panel of an invoice (parameter InvoiceExtraType = "Vehicle Info"):
 * registration, make, model, mileage and the driver's phone and e-mail, kept per invoice in the
 * InvoiceVehicleInfo table. A new invoice starts blank (AddNew) and saves with btnSave once the
 * invoice has its number; an existing invoice shows what was stored (LoadInfo).
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using MiraLin.Classes;

namespace MiraLin
{
    public partial class ctrlVehicleInfo : XtraUserControl
    {
        /// <summary>
        /// Starts empty and is trimmed by AddNew and LoadInfo, so an empty value means the invoice
        /// has no number yet; btnSave_Click then tries to fill it from the host form.
        /// </summary>
        public string InvoiceNumber { get; set; } = string.Empty;

        /// <summary>
        /// Public, unlike the text boxes, so code outside the control can reach the save button.
        /// </summary>
        public SimpleButton btnSave;
        private GroupControl grpVehicle;
        private TextEdit txtRegNo;
        private TextEdit txtMake;
        private TextEdit txtModel;
        private TextEdit txtMilage;
        private TextEdit txtPhone;
        private TextEdit txtEMail;

        public ctrlVehicleInfo()
        {
            InitializeComponent();
        }

        /// <summary>Starts a blank record for the given (possibly not yet numbered) invoice.</summary>
        public void AddNew(string invoiceNumber)
        {
            // A null or all-space number becomes empty here, which btnSave_Click treats as an
            // unsaved invoice.
            InvoiceNumber = (invoiceNumber ?? string.Empty).Trim();
            // ShowInfo turns any null property of the new VehicleInfo into an empty box.
            ShowInfo(new clsInvoiceExtra.VehicleInfo());
            SetReadOnly(false);
        }

        /// <summary>Shows the vehicle stored with the invoice, read-only; blank when none was stored.</summary>
        public void LoadInfo(string invoiceNumber)
        {
            InvoiceNumber = (invoiceNumber ?? string.Empty).Trim();
            // GetInfo returns null when the invoice has no stored row, so the fallback shows blank
            // boxes instead of failing on null.
            ShowInfo(GetInfo(InvoiceNumber) ?? new clsInvoiceExtra.VehicleInfo());
            // Only the six text boxes are locked; btnSave keeps whatever state it had.
            SetReadOnly(true);
        }

        /// <summary>
        /// Opens its own data context per call and passes the number as the {0} argument instead of
        /// building it into the SQL text. Columns map by name onto VehicleInfo, and FirstOrDefault
        /// gives null when no row matches. The number is used as given, so callers trim it first.
        /// </summary>
        public static clsInvoiceExtra.VehicleInfo GetInfo(string invoiceNumber)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                return db.ExecuteQuery<clsInvoiceExtra.VehicleInfo>(
                    "SELECT RegNo, Make, Model, Milage, Phone, EMail FROM InvoiceVehicleInfo WHERE InvoiceNumber = {0}",
                    invoiceNumber).FirstOrDefault();
            }
        }

        /// <summary>
        /// Writes by update-then-insert: the first save of an invoice updates 0 rows and so inserts
        /// one; later saves update that row, and the insert is skipped.
        /// </summary>
        public static void SaveInfo(string invoiceNumber, clsInvoiceExtra.VehicleInfo info)
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                int rows = db.ExecuteCommand(
                    "UPDATE InvoiceVehicleInfo SET RegNo = {1}, Make = {2}, Model = {3}, Milage = {4}, Phone = {5}, EMail = {6} WHERE InvoiceNumber = {0}",
                    invoiceNumber, info.RegNo, info.Make, info.Model, info.Milage, info.Phone, info.EMail);
                if (rows == 0)
                {
                    db.ExecuteCommand(
                        "INSERT INTO InvoiceVehicleInfo (InvoiceNumber, RegNo, Make, Model, Milage, Phone, EMail) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6})",
                        invoiceNumber, info.RegNo, info.Make, info.Model, info.Milage, info.Phone, info.EMail);
                }
            }
        }

        /// <summary>
        /// A stored column may be null, so each value falls back to an empty string before it
        /// reaches its box.
        /// </summary>
        private void ShowInfo(clsInvoiceExtra.VehicleInfo info)
        {
            txtRegNo.Text = info.RegNo ?? string.Empty;
            txtMake.Text = info.Make ?? string.Empty;
            txtModel.Text = info.Model ?? string.Empty;
            txtMilage.Text = info.Milage ?? string.Empty;
            txtPhone.Text = info.Phone ?? string.Empty;
            txtEMail.Text = info.EMail ?? string.Empty;
        }

        private void SetReadOnly(bool readOnly)
        {
            foreach (TextEdit t in new[] { txtRegNo, txtMake, txtModel, txtMilage, txtPhone, txtEMail })
                t.Properties.ReadOnly = readOnly;
        }

        /// <summary>
        /// Works in order: find the invoice number, require a registration number, then save. Other
        /// fields may be empty, and mileage is kept as text without a number check.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // A new invoice gets its number only when it is first saved; take it from the host then.
            if (InvoiceNumber == string.Empty && FindForm() is IInvoiceForm host && !string.IsNullOrEmpty(host.InvoiceNumber))
                InvoiceNumber = host.InvoiceNumber.Trim();
            // Still empty when the host is not an IInvoiceForm or has no number yet.
            if (InvoiceNumber == string.Empty)
            {
                XtraMessageBox.Show("Save the invoice before saving its vehicle information.", "Vehicle Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (txtRegNo.Text.Trim() == string.Empty)
            {
                XtraMessageBox.Show("Please enter the registration number.", "Vehicle Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtRegNo.Focus();
                return;
            }
            // Every value is trimmed and only the registration is upper-cased, e.g. " ab12 cd " is
            // stored as "AB12 CD".
            SaveInfo(InvoiceNumber, new clsInvoiceExtra.VehicleInfo
            {
                RegNo = txtRegNo.Text.Trim().ToUpper(),
                Make = txtMake.Text.Trim(),
                Model = txtModel.Text.Trim(),
                Milage = txtMilage.Text.Trim(),
                Phone = txtPhone.Text.Trim(),
                EMail = txtEMail.Text.Trim()
            });
            XtraMessageBox.Show("Vehicle information saved.", "Vehicle Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Places each caption and box on row number row, 28 pixels apart, with the box 3 pixels
        /// above its label; e.g. row 3 (Mileage) puts the label at y 112 and the box at y 109. The
        /// box name is "txt" plus the caption without spaces.
        /// </summary>
        private TextEdit AddField(string caption, int row)
        {
            var lbl = new LabelControl { Text = caption, Location = new System.Drawing.Point(10, 28 + row * 28) };
            var txt = new TextEdit { Location = new System.Drawing.Point(90, 25 + row * 28), Size = new System.Drawing.Size(200, 22), Name = "txt" + caption.Replace(" ", "") };
            grpVehicle.Controls.Add(lbl);
            grpVehicle.Controls.Add(txt);
            return txt;
        }

        /// <summary>
        /// grpVehicle must exist before the AddField calls because they add to its Controls. The
        /// button sits at the position of a seventh row, y 193.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpVehicle = new GroupControl();
            this.btnSave = new SimpleButton();
            this.SuspendLayout();
            this.grpVehicle.Dock = DockStyle.Fill;
            this.grpVehicle.Name = "grpVehicle";
            this.grpVehicle.Text = "Vehicle Information";
            this.txtRegNo = AddField("Reg No", 0);
            this.txtMake = AddField("Make", 1);
            this.txtModel = AddField("Model", 2);
            this.txtMilage = AddField("Mileage", 3);
            this.txtPhone = AddField("Phone", 4);
            this.txtEMail = AddField("E-Mail", 5);
            this.btnSave.Location = new System.Drawing.Point(90, 25 + 6 * 28);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 28);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.grpVehicle.Controls.Add(this.btnSave);
            this.Controls.Add(this.grpVehicle);
            this.Name = "ctrlVehicleInfo";
            this.Size = new System.Drawing.Size(310, 240);
            this.ResumeLayout(false);
        }
    }
}
