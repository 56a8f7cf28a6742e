/*
 * Editor that frmInventoryCodeMaint docks for one inventory type (ThisCode, code type CodeGroup,
 * "InventoryType"). It edits the type's rows in the Codes table (ctrlMaintainCodeRows) and shows
 * the groups the type is linked to (CodeLinksGT) and the brands linked to it (CodeLinksTB), as the
 * host's lookup refresh writes them.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
    public class ctrlMaintainCodes : ctrlMaintainCodeRows
    {
        /// <summary>
        /// The type code being edited (Codes.Code1) and its code type (Codes.CodeType).
        /// </summary>
        public string ThisCode = "";
        public string CodeGroup = "";

        private SplitContainer splitLinks;
        private GroupControl grpGroups;
        private GroupControl grpBrands;
        private ListBoxControl lstGroups;
        private ListBoxControl lstBrands;

        public ctrlMaintainCodes()
            : base("Type",
                NewColumn("CodeText", "Text", 0),
                NewColumn("CodeNo1", "No 1", 1),
                NewColumn("CoreListTarget", "Core List Target", 2),
                NewColumn("LinkGroup", "Link Group", 3),
                NewColumn("Active", "Active", 4))
        {
            InitializeComponent();
        }

        protected override string EditedCode
        {
            get { return ThisCode; }
        }

        /// <summary>
        /// Reads the type's Codes rows and its group and brand links.
        /// </summary>
        public override void LoadCode()
        {
            lblCode.Text = "Type: " + ThisCode;
            DC = new MelvinixDataContext();
            string Upper = (ThisCode ?? "").ToUpper().Trim();
            CodeRows = DC.Codes.Where(x => x.CodeType == CodeGroup && x.Code1.ToUpper() == Upper).ToList();
            bsCodes.DataSource = CodeRows;
            lstGroups.DataSource = DC.CodeLinksGTs.Where(x => x.InventoryType.ToUpper() == Upper).Select(x => x.InventoryGroup).Distinct().OrderBy(x => x).ToList();
            lstBrands.DataSource = DC.CodeLinksTBs.Where(x => x.InventoryType.ToUpper() == Upper).Select(x => x.InventoryBrand).Distinct().OrderBy(x => x).ToList();
        }

        private void InitializeComponent()
        {
            this.splitLinks = new SplitContainer();
            this.grpGroups = new GroupControl();
            this.grpBrands = new GroupControl();
            this.lstGroups = new ListBoxControl();
            this.lstBrands = new ListBoxControl();
            this.SuspendLayout();
            this.gridCodes.Dock = DockStyle.Top;
            this.gridCodes.Size = new Size(500, 110);
            // 
            // linked groups and brands
            // 
            this.lstGroups.Dock = DockStyle.Fill;
            this.lstGroups.Name = "lstGroups";
            this.grpGroups.Controls.Add(this.lstGroups);
            this.grpGroups.Dock = DockStyle.Fill;
            this.grpGroups.Name = "grpGroups";
            this.grpGroups.Text = "Groups with this type";
            this.lstBrands.Dock = DockStyle.Fill;
            this.lstBrands.Name = "lstBrands";
            this.grpBrands.Controls.Add(this.lstBrands);
            this.grpBrands.Dock = DockStyle.Fill;
            this.grpBrands.Name = "grpBrands";
            this.grpBrands.Text = "Brands of this type";
            this.splitLinks.Dock = DockStyle.Fill;
            this.splitLinks.Name = "splitLinks";
            this.splitLinks.Panel1.Controls.Add(this.grpGroups);
            this.splitLinks.Panel2.Controls.Add(this.grpBrands);
            // 
            // ctrlMaintainCodes: the links fill what the grid, buttons and top panel leave
            // 
            this.Controls.Add(this.splitLinks);
            this.Controls.SetChildIndex(this.splitLinks, 0);
            this.Name = "ctrlMaintainCodes";
            this.Size = new Size(500, 400);
            this.ResumeLayout(false);
        }
    }
}
