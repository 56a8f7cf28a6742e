/*
 * Editor that frmInventoryCodeMaint docks for one inventory group or brand code (InvCode) of one
 * code type (CodeType: "InventoryGroup" or "InventoryCategory"). It lists that code's rows in the
 * Codes table (a group has one row per warehouse, held in CodeText), lets the user edit the text,
 * numbers, core-list target, link group and active flag, and saves them (ctrlMaintainCodeRows).
 */
using System.Linq;
using MelvinixDataLib;

namespace MiraLin
{
    public class ctrlMaintainCodesGB : ctrlMaintainCodeRows
    {
        /// <summary>
        /// The code being edited (Codes.Code1) and its code type (Codes.CodeType).
        /// </summary>
        public string InvCode = "";
        public string CodeType = "";

        public ctrlMaintainCodesGB()
            : base("Code",
                NewColumn("CodeText", "Text", 0),
                NewColumn("CodeNo1", "No 1", 1),
                NewColumn("CodeNo2", "No 2", 2),
                NewColumn("CodeNo3", "No 3", 3),
                NewColumn("CoreListTarget", "Core List Target", 4),
                NewColumn("LinkGroup", "Link Group", 5),
                NewColumn("Active", "Active", 6))
        {
            this.Name = "ctrlMaintainCodesGB";
            this.Size = new System.Drawing.Size(500, 360);
        }

        protected override string EditedCode
        {
            get { return InvCode; }
        }

        /// <summary>
        /// Reads the Codes rows of InvCode and CodeType into the grid.
        /// </summary>
        public override void LoadCode()
        {
            lblCode.Text = (CodeType == "InventoryGroup" ? "Group: " : CodeType == "InventoryCategory" ? "Brand: " : CodeType + ": ") + InvCode;
            gvCodes.Columns["CodeText"].Caption = CodeType == "InventoryGroup" ? "Warehouse" : "Text";
            DC = new MelvinixDataContext();
            string Upper = (InvCode ?? "").ToUpper();
            CodeRows = DC.Codes.Where(x => x.CodeType == CodeType && x.Code1.ToUpper() == Upper).OrderBy(x => x.CodeText).ToList();
            bsCodes.DataSource = CodeRows;
        }
    }
}
