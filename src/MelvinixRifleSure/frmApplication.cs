/*
 * Lists a customer's application rows in the licensed module's grid, once the base form has
 * confirmed the licence.
 */
using System.Linq;
using MelvinixShared;

namespace MelvinixRifleSure
{
    /// <summary>A customer's RifleSure application; licensed by PubClass.RifleSureM.</summary>
    public class frmApplication : LicensedModuleForm
    {
        public int AppID { get; set; }
        public string CustomerNumber { get; set; }
        public bool IsNew { get; set; }

        public frmApplication() : base("RifleSure", () => global::melvinix.PubClass.RifleSureM, "RifleSure Application")
        {
        }

        protected override object LoadModuleData()
        {
            // With IsNew set or an AppID of 0, every application of the customer is shown;
            // otherwise only the one whose ID is AppID.
            using (RifleSureDataContext db = new RifleSureDataContext())
                return db.RSApplications.Where(x => x.CustomerNumber == CustomerNumber && (IsNew || AppID == 0 || x.ID == AppID)).ToList();
        }
    }
}
