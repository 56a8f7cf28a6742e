/*
 * The main window: one menu entry for each top-level screen that is in the build, and the Tasks button.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MiraLin.GeneralUI;

namespace MiraLin
{
    public class frmMain : XtraForm
    {
        public MenuStrip MainMenu = new MenuStrip();
        public SimpleButton btnTasks = new SimpleButton();

        public frmMain()
        {
            Text = "MiraLin - " + melvinix.PubClass.PUserName + " - " + melvinix.PubClass.TillName;
            Name = "frmMain";
            Size = new System.Drawing.Size(1024, 700);
            WindowState = FormWindowState.Maximized;
            btnTasks.Text = "Tasks";
            btnTasks.Dock = DockStyle.Bottom;
            btnTasks.Click += (s, e) => new MelvinixTasks.frmTaskList().Show();
            Controls.Add(btnTasks);
            MainMenuStrip = MainMenu;
            Controls.Add(MainMenu);

            AddEntry("Sales", "Payment refund", () =>
            {
                string receipt = Microsoft.VisualBasic.Interaction.InputBox("Receipt number", "Payment refund");
                if (receipt.Trim() != "") new frmPaymentRefund { Receiptnumber = receipt.Trim() }.ShowDialog(this);
            });
            AddEntry("Customers", "Clean up customers", () => new frmCleanupCustomers().Show());
            AddEntry("Stock", "Inventory codes", () => new frmInventoryCodeMaint().Show());
            AddEntry("Stock", "Stock analysis", () => new frmStockAnalysis().Show());
            AddEntry("Admin", "User accounts", () => new frmUserAccountsN().Show());
            AddEntry("Admin", "Rights groups", () => new frmUserRightsGroups().Show());
            AddEntry("Admin", "My printers", () => new frmUserPrinters().Show());
            AddEntry("Admin", "Mail accounts", () => new frmMailAccounts().Show());
        }

        /// <summary>Adds an entry under a top menu (made on first use) that runs the given action.</summary>
        public ToolStripMenuItem AddEntry(string area, string text, Action open)
        {
            ToolStripMenuItem top = null;
            foreach (ToolStripMenuItem m in MainMenu.Items)
                if (m.Text == area) top = m;
            if (top == null)
            {
                top = new ToolStripMenuItem(area);
                MainMenu.Items.Add(top);
            }
            var item = new ToolStripMenuItem(text);
            item.Click += (s, e) => open();
            top.DropDownItems.Add(item);
            return item;
        }
    }
}
