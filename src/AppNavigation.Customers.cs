/*
 * The module screens that the customer profile (ctrlCustomerDetail) opens through AppNavigation: a new back order
 * for the customer, a new Legally Armed case and the customer's tasks tab.
 */
using System.Windows.Forms;

namespace MiraLin
{
    /// <summary>A back order (MelvinixBackorder.frmBackorder), new for a customer or an existing one.</summary>
    public interface IBackorderForm
    {
        string CustomerNumber { get; set; }
        bool IsFromCust { get; set; }
        bool IsNewBO { get; set; }
        void Show();
    }

    public static partial class AppNavigation
    {
        private class BackorderForm : MelvinixBackorder.frmBackorder, IBackorderForm { }

        public static IBackorderForm CreateBackorder()
        {
            return new BackorderForm();
        }

        /// <summary>A Legally Armed case (behind the module's licence check).</summary>
        public static MelvinixLegallyArmed.frmLA CreateLegallyArmed()
        {
            return new MelvinixLegallyArmed.frmLA();
        }

        /// <summary>The tasks of a customer or supplier, shown in its profile's Tasks tab.</summary>
        public static MelvinixTasks.ctrlPartyTasks CreatePartyTasks()
        {
            return new MelvinixTasks.ctrlPartyTasks();
        }
    }
}
