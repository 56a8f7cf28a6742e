using System.Linq;
using MelvinixDataLib;
using MelvinixShared;

namespace MelvinixFATracking
{
    /// <summary>The firearms registered under an ID number; part of the firearm control module.</summary>
    public class frmTrackFA : LicensedModuleForm
    {
        public string IdNumber { get; set; }

        public frmTrackFA() : base("Firearm Control", () => global::melvinix.PubClass.FirearmControlM, "Track Firearms")
        {
        }

        protected override object LoadModuleData()
        {
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.FIREARMSALLs.Where(x => x.PINumber == IdNumber).ToList();
        }
    }
}
