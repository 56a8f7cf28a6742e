using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MelvinixDataLib;

namespace MiraLin.UserControls.Mail
{
    /// <summary>
    /// Picks the customer (LinkType C) or supplier (S) a mail belongs to. LinkType and
    /// AccountNumber come in as the mail has them and go out as chosen, with DialogResult OK.
    /// </summary>
    public class frmLinkMail : XtraForm
    {
        public string LinkType;
        public string AccountNumber;

        private class Account
        {
            public string Number;
            public string Name;
            public override string ToString() { return Number + "  -  " + Name; }
        }

        private List<Account> _accounts = new List<Account>();
        private bool _loading;

        private RadioGroup rgType;
        private TextEdit txtSearch;
        private ListBoxControl lstAccounts;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        public frmLinkMail()
        {
            InitializeComponent();
        }

        private void frmLinkMail_Load(object sender, EventArgs e)
        {
            _loading = true;
            rgType.EditValue = LinkType == "S" ? "S" : "C";
            txtSearch.Text = AccountNumber ?? "";
            _loading = false;
            LoadAccounts();
        }

        private void LoadAccounts()
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                _accounts = Convert.ToString(rgType.EditValue) == "S"
                    ? db.Suppliers.Select(s => new Account { Number = s.SupplierNumber, Name = s.SupplierName }).ToList()
                    : db.Customers.Select(c => new Account { Number = c.CustomerNumber, Name = c.CustomerName }).ToList();
            }
            _accounts = _accounts.Where(a => !string.IsNullOrWhiteSpace(a.Number)).OrderBy(a => a.Number).ToList();
            Filter();
        }

        private void Filter()
        {
            string find = txtSearch.Text.Trim();
            lstAccounts.Items.Clear();
            foreach (Account a in _accounts.Where(a => find == "" || a.Number.IndexOf(find, StringComparison.OrdinalIgnoreCase) >= 0
                || (a.Name ?? "").IndexOf(find, StringComparison.OrdinalIgnoreCase) >= 0))
            {
                lstAccounts.Items.Add(a);
            }
            int exact = -1;
            for (int i = 0; i < lstAccounts.Items.Count; i++)
            {
                if (string.Equals(((Account)lstAccounts.Items[i]).Number, find, StringComparison.OrdinalIgnoreCase)) exact = i;
            }
            lstAccounts.SelectedIndex = exact >= 0 ? exact : (lstAccounts.Items.Count > 0 ? 0 : -1);
        }

        private void rgType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_loading) LoadAccounts();
        }

        private void txtSearch_EditValueChanged(object sender, EventArgs e)
        {
            if (!_loading) Filter();
        }

        /// <summary>
        /// Only a successful Link writes LinkType and AccountNumber, so Cancel or closing the form
        /// leaves both fields as they were passed in.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Account a = lstAccounts.SelectedItem as Account;
            if (a == null)
            {
                XtraMessageBox.Show("Choose the " + (Convert.ToString(rgType.EditValue) == "S" ? "supplier" : "customer") + " for this mail.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            LinkType = Convert.ToString(rgType.EditValue);
            AccountNumber = a.Number;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.rgType = new RadioGroup();
            this.txtSearch = new TextEdit();
            this.lstAccounts = new ListBoxControl();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.rgType.Location = new System.Drawing.Point(12, 12);
            this.rgType.Name = "rgType";
            this.rgType.Properties.Items.AddRange(new RadioGroupItem[] { new RadioGroupItem("C", "Customer"), new RadioGroupItem("S", "Supplier") });
            this.rgType.Size = new System.Drawing.Size(360, 28);
            this.rgType.TabIndex = 0;
            this.rgType.SelectedIndexChanged += new EventHandler(this.rgType_SelectedIndexChanged);
            this.txtSearch.Location = new System.Drawing.Point(12, 46);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(360, 20);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.EditValueChanged += new EventHandler(this.txtSearch_EditValueChanged);
            this.lstAccounts.Location = new System.Drawing.Point(12, 72);
            this.lstAccounts.Name = "lstAccounts";
            this.lstAccounts.Size = new System.Drawing.Size(360, 240);
            this.lstAccounts.TabIndex = 2;
            this.lstAccounts.DoubleClick += new EventHandler(this.btnOK_Click);
            this.btnOK.Location = new System.Drawing.Point(206, 322);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Link";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new System.Drawing.Point(292, 322);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new System.Drawing.Size(384, 358);
            this.Controls.AddRange(new Control[] { this.rgType, this.txtSearch, this.lstAccounts, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmLinkMail";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Link Mail to Account";
            this.Load += new EventHandler(this.frmLinkMail_Load);
            this.ResumeLayout(false);
        }
    }
}
