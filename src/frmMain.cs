/*
 * The main window: a menu entry for each top-level screen and for the entry modes that no other screen starts
 * (new sales, quotes, credit notes and purchasing documents; the maintenance screens; the list panels), and the
 * Tasks and Mail Box buttons that Classes/TaskMailPanel formats.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixTasks;
using MelvinixTasks.Tasks;
using MiraLin.Classes;
using MiraLin.CustomerForms;
using MiraLin.GeneralUI;
using MiraLin.InventoryForms;
using MiraLin.UserControls.Filters;
using PubClass = melvinix.PubClass;

namespace MiraLin
{
    /// <summary>
    /// Builds the main window once sign-in has filled PubClass. The constructor puts each screen on
    /// a menu through AddEntry; many entries set properties on the new form to choose its mode
    /// before showing it. Two buttons docked at the bottom show the user's task counts and
    /// unread-mail count. RefreshButtons recounts them on Load, after the task list closes, through
    /// the callback handed to the mail inbox, and on each tick of the timer that StartNotifyTimer
    /// starts on Load when the system parameters enable notifications. Entries that share an area
    /// text go under one top menu, in the order they are added.
    /// </summary>
    public class frmMain : XtraForm
    {
        public MenuStrip MainMenu = new MenuStrip();
        public SimpleButton btnTasks = new SimpleButton();
        public SimpleButton btnMail = new SimpleButton();

        public frmMain()
        {
            // The title is read once, at construction, so this form must be created after PubClass
            // holds the user and till; later changes to the session do not update it.
            Text = "MiraLin - " + PubClass.PUserName + " - " + PubClass.TillName;
            Name = "frmMain";
            Size = new System.Drawing.Size(1024, 700);
            WindowState = FormWindowState.Maximized;
            btnTasks.Dock = DockStyle.Bottom;
            // Each click opens a fresh task list, and closing it recounts so tasks handled there
            // show on the button.
            btnTasks.Click += (s, e) => { var f = new frmTaskList(); f.FormClosed += (a, b) => RefreshButtons(); f.Show(); };
            btnMail.Dock = DockStyle.Bottom;
            // RefreshButtons is passed in as the callback, so the inbox can have the counts redone
            // without knowing about this form's buttons.
            btnMail.Click += (s, e) => TaskMailPanel.OpenMailInbox((a, b) => RefreshButtons());
            Controls.Add(btnTasks);
            Controls.Add(btnMail);
            MainMenuStrip = MainMenu;
            Controls.Add(MainMenu);
            // The two Load handlers run in the order they were added: the first count comes before
            // the timer is set up.
            Load += (s, e) => RefreshButtons();
            Load += (s, e) => StartNotifyTimer();

            AddEntry("Sales", "New cash sale", () => new frmInvoiceN { IType = frmInvoiceN.InvoiceType.CashInvoice }.Show());
            AddEntry("Sales", "New account sale", () => new frmInvoiceN { IType = frmInvoiceN.InvoiceType.AccountInvoice }.Show());
            AddEntry("Sales", "New quote", () => new frmQuoteN { QT = frmQuoteN.QuoteType.NewQuote, IsNewQuote = true }.Show());
            AddEntry("Sales", "New credit note", () => new frmCreditNoteN { IsNew = true }.Show());
            AddEntry("Sales", "Credit exchange", () => new frmCreditExchange { fAction = (int)PubEnums.FAction.faAdd }.Show());
            AddEntry("Sales", "Payment refund", () =>
            {
                string receipt = Microsoft.VisualBasic.Interaction.InputBox("Receipt number", "Payment refund");
                // InputBox returns an empty string when cancelled, so a cancel or a blank entry
                // opens nothing; the refund dialog is modal and owned by this window.
                if (receipt.Trim() != "") new frmPaymentRefund { Receiptnumber = receipt.Trim() }.ShowDialog(this);
            });
            AddEntry("Sales", "Invoice list", () => new frmInvoiceList().Show());
            AddEntry("Sales", "Recurring invoices", () => new frmRecurringInvoiceConfig().Show());
            AddEntry("Sales", "Cash-up", () => new frmValreRio { UserName = PubClass.PUserName, TillName = PubClass.TillName }.Show());

            AddEntry("Customers", "Customers", () => new frmMaintain { IsCustomer = true }.Show());
            AddEntry("Customers", "My customers", () => new frmMyCustomers().Show());
            AddEntry("Customers", "Back orders", () => new frmBOFiltercs { CurrentUser = "*" }.Show());
            AddEntry("Customers", "Temporary customers", () => new frmTempCust().Show());
            AddEntry("Customers", "Clean up customers", () => new frmCleanupCustomers().Show());
            AddEntry("Customers", "Duplicate customers", () =>
            {
                // the form lists the customers sharing one cell number, or one 13-digit ID number
                string number = Microsoft.VisualBasic.Interaction.InputBox("Cell or ID number", "Duplicate customers").Replace(" ", "");
                // Spaces are stripped before the length test. For example, "082 555 1234" becomes
                // "0825551234", 10 characters, so it is searched as a cell number. Only exactly 13
                // characters is taken as an ID number.
                if (number != "") new frmViewCustDuplicates { NumberChecked = number, IsCellNumber = number.Length != 13 }.Show();
            });
            AddEntry("Customers", "Support requests", () =>
            {
                string number = Microsoft.VisualBasic.Interaction.InputBox("Customer number", "Support requests").Trim();
                if (number != "") new frmViewProfile { IsSupport = true, CustNumber = number }.Show();
            });

            AddEntry("Stock", "Inventory", () => new frmMaintain { IsInventory = true }.Show());
            AddEntry("Stock", "Quick find item", () =>
            {
                var find = new frmInventoryQuickFind();
                find.ShowDialog();
                // ShowDialog blocks until the finder closes, and only an OK result opens the item,
                // using the trimmed selected code.
                if (find.DialogResult == DialogResult.OK) clsFormView.ViewInventory(find.SelectedItemCode.Trim());
            });
            AddEntry("Stock", "Inventory codes", () => new frmInventoryCodeMaint().Show());
            AddEntry("Stock", "Stock integrity", () => new frmInventoryIntegrity().Show());
            AddEntry("Stock", "Stock analysis", () => new frmStockAnalysis().Show());
            AddEntry("Stock", "Transfer stock to another item", () => new frmTransferStockToOtherItem().Show());

            AddEntry("Purchasing", "Suppliers", () => new frmMaintain { IsSupplier = true }.Show());
            AddEntry("Purchasing", "Supplier payments", () => new frmMaintain { IsSupplierPayment = true }.Show());
            AddEntry("Purchasing", "Duplicate suppliers", () =>
            {
                // the form lists the supplier and those alike to it (name, VAT or cell number, e-mail), each with its reason
                string number = Microsoft.VisualBasic.Interaction.InputBox("Supplier number", "Duplicate suppliers").Trim();
                if (number != "") new frmViewSuppDuplicates { SimilarToSupplier = number }.Show();
            });
            AddEntry("Purchasing", "New purchase order", () => new frmPurchaseOrders { IsNewPO = true }.Show());
            AddEntry("Purchasing", "New GRV", () => new frmGRVN { IsNewGRV = true, IsFromTransactionsNew = true, GType = eNums.GRVType.New }.Show());
            AddEntry("Purchasing", "New credit claim (CCV)", () => new frmCCVN { IsNewCCV = true }.Show());
            // The three list screens share one host form; each gets its own title and filter
            // control.
            AddEntry("Purchasing", "Purchase order list", () => new frmFilterHost("Purchase Orders", new crtlFilterPO()).Show());
            AddEntry("Purchasing", "GRV list", () => new frmFilterHost("GRVs", new ctrlFilterGRV()).Show());
            AddEntry("Purchasing", "CCV list", () => new frmFilterHost("Credit Claims", new ctrlFilterCCV()).Show());

            AddEntry("Admin", "Company information", () => new frmCompanyInformation().Show());
            AddEntry("Admin", "User accounts", () => new frmUserAccountsN().Show());
            AddEntry("Admin", "Rights groups", () => new frmUserRightsGroups().Show());
            AddEntry("Admin", "My printers", () => new frmUserPrinters().Show());
            AddEntry("Admin", "Mail accounts", () => new frmMailAccounts().ShowDialog(this));
        }

        /// <summary>Counts the user's tasks and unread mail into the Tasks and Mail Box buttons.</summary>
        async void RefreshButtons()
        {
            // The task count runs synchronously on the UI thread. The mail count is awaited, so
            // the mail button can update after the tasks button. As an async void method, its
            // callers (Load, timer tick, form close) do not wait for it.
            TaskCounts t = TaskList.Count(PubClass.PUserName);
            TaskMailPanel.ShowTasks(btnTasks, t.NewTasks, t.Replies, t.Closed);
            TaskMailPanel.ShowMail(btnMail, await TaskMailPanel.CountUnreadMailAsync(PubClass.PUserName));
        }

        /// <summary>Counts again at the notification interval (minutes) of the system parameters, when notifications are on.</summary>
        void StartNotifyTimer()
        {
            MelvinixDataLib.Parameter p;
            // Only the first Parameters row is used. The data context is disposed before p is
            // read, so only its plain fields are touched afterwards.
            using (var db = new MelvinixDataLib.MelvinixDataContext()) p = System.Linq.Enumerable.FirstOrDefault(db.Parameters);
            // With no row, notifications off, or an interval of zero or less, no timer starts, and
            // counts refresh only on Load and from the task and mail screens.
            if (p == null || !p.EnableNotify || p.NotifyInterval <= 0) return;
            // The interval is set in minutes and converted to milliseconds; for example,
            // NotifyInterval 5 gives 300000 ms. This is the Windows Forms timer, so RefreshButtons
            // runs on the UI thread.
            var timer = new Timer { Interval = p.NotifyInterval * 60000 };
            timer.Tick += (s, e) => RefreshButtons();
            timer.Start();
        }

        /// <summary>Adds an entry under a top menu (made on first use) that runs the given action.</summary>
        public ToolStripMenuItem AddEntry(string area, string text, Action open)
        {
            ToolStripMenuItem top = null;
            // The loop casts each top-level item to ToolStripMenuItem. That holds while menu items
            // are added only through AddEntry; an item of another type added to MainMenu would
            // break the cast.
            foreach (ToolStripMenuItem m in MainMenu.Items)
                if (m.Text == area) top = m;
            // The first entry for an area creates its top menu, so top menus appear in the order
            // their areas are first used.
            if (top == null)
            {
                top = new ToolStripMenuItem(area);
                MainMenu.Items.Add(top);
            }
            var item = new ToolStripMenuItem(text);
            item.Click += (s, e) => open();
            top.DropDownItems.Add(item);
            // The item is returned so a caller can adjust it further; the constructor ignores it.
            return item;
        }
    }
}
