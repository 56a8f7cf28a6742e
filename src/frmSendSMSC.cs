/*
 * Sends one SMS to a customer's or supplier's cell number and records it, or shows a recorded SMS
 * read-only. Load trims CustNumber and sets the title. With IsFromHist it reads row iMessageID
 * from the communication table, locks the fields and disables Send. Otherwise it fills in the
 * account's cell number. Send calls SendMessage, which cleans up the number and the text, checks
 * them, sends through clsAuthenticate.SendSimpleMessage, and only on success inserts a row into
 * the same table. IsSupplier alone chooses between the supplier and customer table and column; any
 * other case uses the customer ones.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;
using MelvinixSMS.Classes;

namespace MiraLin
{
    /// <summary>
    /// Sends an SMS to a customer (IsCustomer) or a supplier (IsSupplier) whose number is CustNumber, through the SMS
    /// service (MelvinixSMS), and records it in the customer's or supplier's communications. With IsFromHist it shows
    /// the recorded message iMessageID read-only.
    /// </summary>
    public class frmSendSMSC : XtraForm
    {
        public bool IsCustomer;
        public bool IsSupplier;
        public bool IsFromHist;
        public int iMessageID;
        public string CustNumber;

        private LabelControl lblTo;
        private LabelControl lblCount;
        private TextEdit txtCellNumber;
        private MemoEdit meMessage;
        private SimpleButton btnSend;
        private SimpleButton btnClose;
        private PanelControl pnlTop;
        private PanelControl pnlBottom;

        /// <summary>
        /// Limits what can be typed in the message box and is the total shown by the counter.
        /// </summary>
        private const int MaxLength = 160;

        public frmSendSMSC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only ever one of two fixed table names, which are joined into the SQL text. The values
        /// use {0} placeholders, which ExecuteQuery and ExecuteCommand send as parameters.
        /// </summary>
        private string Table
        {
            get { return IsSupplier ? "SupplierCommunication" : "CustomerCommunication"; }
        }

        private string NumberColumn
        {
            get { return IsSupplier ? "SupplierNumber" : "CustomerNumber"; }
        }

        private void frmSendSMSC_Load(object sender, EventArgs e)
        {
            CustNumber = (CustNumber ?? "").Trim();
            Text = "SMS to " + (IsSupplier ? "supplier " : "customer ") + CustNumber;
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                if (IsFromHist)
                {
                    // The columns are mapped onto SmsRecord by name. A missing row shows a notice
                    // instead of the text.
                    SmsRecord rec = db.ExecuteQuery<SmsRecord>("SELECT TelCellNumber, Message FROM " + Table + " WHERE ID = {0}", iMessageID).FirstOrDefault();
                    txtCellNumber.Text = rec != null ? rec.TelCellNumber : "";
                    meMessage.Text = rec != null ? rec.Message : "The message is no longer recorded.";
                    txtCellNumber.Properties.ReadOnly = true;
                    meMessage.Properties.ReadOnly = true;
                    btnSend.Enabled = false;
                    return;
                }
                // Suppliers are read straight from the Supplier table, and customers through
                // CustomerCommDL. A null result becomes "".
                txtCellNumber.Text = IsSupplier
                    ? db.ExecuteQuery<string>("SELECT CellNumber FROM Supplier WHERE SupplierNumber = {0}", CustNumber).FirstOrDefault() ?? ""
                    : CustomerCommDL.GetCustCell(CustNumber) ?? "";
            }
        }

        /// <summary>
        /// Its property names must match the selected column names for the row mapping to work.
        /// </summary>
        private class SmsRecord
        {
            public string TelCellNumber { get; set; }
            public string Message { get; set; }
        }

        private void meMessage_EditValueChanged(object sender, EventArgs e)
        {
            // For example, 42 characters typed shows "42 / 160".
            lblCount.Text = meMessage.Text.Length + " / " + MaxLength;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string error = SendMessage(txtCellNumber.Text, meMessage.Text);
            if (error != null)
            {
                XtraMessageBox.Show(error, "Send SMS", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            XtraMessageBox.Show("The SMS was sent.", "Send SMS", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }

        /// <summary>
        /// Sends the message to the number and records it with the customer's (or supplier's) communications. Returns
        /// null when sent, else what is wrong (no number, no text, or the service's error); nothing is recorded then.
        /// </summary>
        public string SendMessage(string cellNumber, string text)
        {
            // Keeps only digits and '+'. For example, "(012) 345-678" becomes "012345678".
            string number = new string((cellNumber ?? "").Where(c => char.IsDigit(c) || c == '+').ToArray());
            string message = (text ?? "").Trim();
            // Only digits are counted, not '+', and fewer than 9 is refused. The example above has
            // exactly 9 and passes.
            if (number.Count(char.IsDigit) < 9)
            {
                return "Enter the cell number to send to.";
            }
            if (message.Length == 0)
            {
                return "Type the message to send.";
            }

            // Sends to one number and reads the first result. A result starting with "ERROR" stops
            // here, before anything is recorded.
            string result = clsAuthenticate.SendSimpleMessage("", "", "", message, new[] { number }, melvinix.PubClass.PUserName)[0];
            if (result.StartsWith("ERROR"))
            {
                return "The SMS could not be sent: " + result;
            }

            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                // Records the cleaned number and the trimmed text as an SMS row (TypeSMS 1,
                // TypeMAIL 0, subject "SMS"). IsFromHist later reads this row back by ID.
                // CustNumber is trimmed again here because this public method can be called
                // without Load having run.
                db.ExecuteCommand("INSERT INTO " + Table + " (" + NumberColumn + ", TelCellNumber, CommDate, TypeSMS, TypeMAIL, Subject, Message, Sender) " +
                                  "VALUES ({0}, {1}, {2}, 1, 0, {3}, {4}, {5})",
                                  (CustNumber ?? "").Trim(), number, DateTime.Now, "SMS", message, melvinix.PubClass.PUserName);
            }
            return null;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.pnlTop = new PanelControl();
            this.pnlBottom = new PanelControl();
            this.lblTo = new LabelControl();
            this.lblCount = new LabelControl();
            this.txtCellNumber = new TextEdit();
            this.meMessage = new MemoEdit();
            this.btnSend = new SimpleButton();
            this.btnClose = new SimpleButton();

            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Height = 34;
            this.pnlTop.Controls.Add(this.lblTo);
            this.pnlTop.Controls.Add(this.txtCellNumber);
            this.lblTo.Location = new System.Drawing.Point(8, 10);
            this.lblTo.Text = "Cell number:";
            this.txtCellNumber.Location = new System.Drawing.Point(90, 7);
            this.txtCellNumber.Size = new System.Drawing.Size(160, 20);
            this.txtCellNumber.Name = "txtCellNumber";

            this.meMessage.Dock = DockStyle.Fill;
            this.meMessage.Name = "meMessage";
            this.meMessage.Properties.MaxLength = MaxLength;
            this.meMessage.EditValueChanged += new EventHandler(this.meMessage_EditValueChanged);

            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Height = 36;
            this.pnlBottom.Controls.Add(this.lblCount);
            this.pnlBottom.Controls.Add(this.btnSend);
            this.pnlBottom.Controls.Add(this.btnClose);
            this.lblCount.Location = new System.Drawing.Point(8, 12);
            this.lblCount.Text = "0 / " + MaxLength;
            this.btnSend.Location = new System.Drawing.Point(200, 5);
            this.btnSend.Size = new System.Drawing.Size(80, 26);
            this.btnSend.Name = "btnSend";
            this.btnSend.Text = "Send";
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.btnClose.Location = new System.Drawing.Point(286, 5);
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.Name = "btnClose";
            this.btnClose.Text = "Close";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.Controls.Add(this.meMessage);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.ClientSize = new System.Drawing.Size(380, 220);
            this.Name = "frmSendSMSC";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Send SMS";
            this.Load += new EventHandler(this.frmSendSMSC_Load);
        }
    }
}
