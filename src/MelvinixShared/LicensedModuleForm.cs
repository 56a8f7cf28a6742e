using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MelvinixShared
{
    /// <summary>
    /// Entry form of a licensed module (firearms, lay-by, loyalty, gift cards, ...). When the module's
    /// licence flag in melvinix.PubClass is off, loading the form shows the module's "Module not
    /// Licensed" message and closes it again; when it is on, the form lists what LoadModuleData
    /// returns for the values its caller set.
    /// </summary>
    public class LicensedModuleForm : XtraForm
    {
        private readonly string moduleName;
        private readonly Func<bool> isLicensed;
        protected readonly DataGridView gridData = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };

        /// <summary>The message shown when the licence is missing, or null when the form opened.</summary>
        public string LicenceMessage { get; private set; }

        protected LicensedModuleForm(string moduleName, Func<bool> isLicensed, string caption)
        {
            this.moduleName = moduleName;
            this.isLicensed = isLicensed;
            Text = caption;
            ClientSize = new Size(640, 400);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(gridData);
        }

        public static string NotLicensedText(string moduleName)
        {
            return moduleName + " Module not Licensed. Please contact your software supplier for a license.";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!isLicensed())
            {
                LicenceMessage = NotLicensedText(moduleName);
                XtraMessageBox.Show(LicenceMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                BeginInvoke(new Action(Close));
                return;
            }
            gridData.DataSource = LoadModuleData();
        }

        /// <summary>The rows the form shows; the module's forms name what they read.</summary>
        protected virtual object LoadModuleData()
        {
            return null;
        }
    }
}
