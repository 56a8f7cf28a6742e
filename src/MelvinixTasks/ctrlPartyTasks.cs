using System.Windows.Forms;
using MelvinixTasks.Tasks;

namespace MelvinixTasks
{
    /// <summary>
    /// The tasks tab of a customer or supplier: lists the party's tasks, newest first.
    /// ShowParty("CUST", "C00125", "Smith , J") shows the tasks on party "CUST/C00125".
    /// </summary>
    public partial class ctrlPartyTasks : UserControl
    {
        private readonly Label lblParty = new Label { Dock = DockStyle.Top, Height = 22 };
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
        };

        public ctrlPartyTasks()
        {
            Controls.Add(grid);
            Controls.Add(lblParty);
        }

        public Control View
        {
            get { return this; }
        }

        public void ShowParty(string partyType, string number, string name)
        {
            string party = partyType + "/" + number;
            lblParty.Text = "Tasks of " + party + " " + name;
            grid.DataSource = TaskList.ForParty(party);
        }
    }
}
