/*
 * A plain window for a list/filter panel (the purchase order, GRV and CCV lists of
 * UserControls/Filters), which are user controls and need a host to open from the main window.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MiraLin
{
    public class frmFilterHost : XtraForm
    {
        /// <summary>The panel shown, docked to fill the window.</summary>
        public Control Panel { get; private set; }

        public frmFilterHost(string caption, Control panel)
        {
            Text = caption;
            Name = "frmFilterHost";
            // the panel comes already scaled to the font (AutoScaleMode.Font under Mono): fit the window to it
            ClientSize = new Size(System.Math.Max(1100, panel.Width), System.Math.Max(650, panel.Height));
            StartPosition = FormStartPosition.CenterScreen;
            Panel = panel;
            panel.Dock = DockStyle.Fill;
            Controls.Add(panel);
        }
    }
}
