/*
 * Open-tasks history of a supplier on its profile: the tasks linked to party "SUP/<number>" (the
 * link frmTask makes when a task is started from the supplier), shown by the task module's party
 * list.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MelvinixDataLib;

namespace MiraLin
{
    public class ctrlSupplierHistoryTasks : XtraUserControl
    {
        /// <summary>
        /// Party type of a supplier in the task links ("SUP/" + supplier number).
        /// </summary>
        public const string PartyType = "SUP";

        private MelvinixTasks.ctrlPartyTasks PartyTasks;

        public ctrlSupplierHistoryTasks()
        {
            this.PartyTasks = new MelvinixTasks.ctrlPartyTasks();
            this.PartyTasks.Dock = DockStyle.Fill;
            this.Controls.Add(this.PartyTasks);
            this.Name = "ctrlSupplierHistoryTasks";
            this.Size = new Size(800, 400);
        }

        public void LoadHist(string SupplierNumber)
        {
            string name = "";
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                name = db.Suppliers.Where(x => x.SupplierNumber == SupplierNumber).Select(x => x.SupplierName).FirstOrDefault() ?? "";
            }
            PartyTasks.ShowParty(PartyType, SupplierNumber.Trim(), name.Trim());
        }
    }
}
