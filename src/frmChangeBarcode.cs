/*
 * Lets a user replace one inventory item's barcode. The caller assigns ItemCode and CurrentBarcode
 * before showing the form, and Load copies them into read-only boxes. On Update, the trimmed new
 * barcode is rejected if it is empty or if the duplicate lookup returns a non-null value. After a
 * Yes confirmation, the Inventory row is rewritten and the old and new values go to the audit
 * trail.
 */
using System.Windows.Forms;

namespace MiraLin
{
    public partial class frmChangeBarcode : DevExpress.XtraEditors.XtraForm
    {
        #region "Class instance and properties"
        /// <summary>
        /// Must be set before the form loads, since Load reads it and the UPDATE matches PartNumber
        /// against it.
        /// </summary>
        public string ItemCode = "";
        public string CurrentBarcode = "";
        /// <summary>
        /// Overwritten on every Update click with the trimmed text box value.
        /// </summary>
        public string NewBarcode = "";
        MelvinixDataLib.AuditTrail _loging = new MelvinixDataLib.AuditTrail();
        #endregion

        #region "Constructor"
        public frmChangeBarcode()
        {
            InitializeComponent();
        }
        #endregion

        #region "Events"
        /// <summary>
        /// Runs once at first display, so field values assigned afterwards never reach the boxes.
        /// </summary>
        private void frmChangeBarcode_Load(object sender, System.EventArgs e)
        {
            txtPartnumber.Text = ItemCode;
            txtCurrentBarcode.Text = CurrentBarcode;
        }
        #endregion

        #region "Button events"
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Dispose();
            Close();
        }

        private void btnUpdateBarcode_Click(object sender, System.EventArgs e)
        {
            // Trimming makes an all-spaces entry count as empty.
            NewBarcode = txtNewBarcode.Text.Trim();

            if (NewBarcode.Length == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "Please enter the new barcode.",
                    "Change barcode",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            string codeInUse;
            try
            {
                // Every new barcode goes through the lookup, including one equal to the item code.
                codeInUse = MelvinixDataLib.InventoryDLLINQ.FindCodeInUse(NewBarcode, ItemCode, 0);
            }
            catch (System.Exception ex)
            {
                // A failed lookup returns before any write, so the stored barcode stays unchanged.
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "The barcode could not be checked for duplicates, so it was not changed.\n\n" + ex.Message,
                    "Change barcode",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // The returned text names the current holder and is shown to the user.
            if (codeInUse != null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(
                    "The barcode is already " + codeInUse + ". Please select another barcode",
                    "Duplicate Item",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            var answer = DevExpress.XtraEditors.XtraMessageBox.Show("Continue to change barcode?",
                "Change barcode", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (answer == System.Windows.Forms.DialogResult.Yes)
            {
                try
                {
                    using (var db = new MelvinixDataLib.MelvinixDataContext())
                    {
                        // ExecuteCommand sends {0} and {1} as SQL parameters. It also stamps the
                        // date and sets the changed flag.
                        db.ExecuteCommand(
                            "UPDATE Inventory SET Barcode = {0}, LastActionDate = GETDATE(), BarcodeChanged = 1 WHERE PartNumber = {1}",
                            NewBarcode, ItemCode);
                    }
                    // Runs only after the UPDATE returns without throwing. A logging error still
                    // reaches the catch, with the row already changed.
                    _loging.Log(System.DateTime.Now,
                        melvinix.PubClass.PUserName,
                        MelvinixDataLib.AuditTrail.FunctionType.Inventory,
                        MelvinixDataLib.AuditTrail.ActionType.Change,
                        txtPartnumber.Text.Trim().ToUpper(),
                        MelvinixDataLib.AuditTrail.ObjectType.Inventory,
                        "",
                        CurrentBarcode,
                        NewBarcode,
                        "Inventory Barcode");
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                catch (System.Exception ex)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message.ToString(), "Error Updating Itemcode",
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Error);
                }
                finally
                {
                    // Clean memory
                    Dispose();
                    // The finally block closes the form after success or error, so a retry needs a
                    // new dialog.
                    Close();
                }
            }
            else
            {
                // Answering No keeps the dialog open with the entered barcode intact.
                return;
            }
        }
        #endregion
    }
}
