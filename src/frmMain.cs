/*
 * The main window: one menu entry for each top-level screen, and the Tasks and Mail buttons.
 */
using System;
using System.Windows.Forms;

namespace MiraLin
{
    public class frmMain : Form
    {
        public MenuStrip MainMenu = new MenuStrip();

        public frmMain()
        {
            Text = "MiraLin";
            Name = "frmMain";
            Size = new System.Drawing.Size(1024, 700);
            WindowState = FormWindowState.Maximized;
            MainMenuStrip = MainMenu;
            Controls.Add(MainMenu);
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
