using System.Linq;
using MelvinixDataLib;

namespace MelvinixMyBonus
{
    /// <summary>The member's electronic loyalty card, sent to the cell number on the customer record.</summary>
    public static class clsElectronicCard
    {
        /// <summary>
        /// Resends the electronic card of the member whose membership (the customer's PINQuestion) is given, by SMS to
        /// the customer's cell number. Returns { "OK", message } when sent, else { "ERROR", reason }.
        /// </summary>
        public static string[] ResendElectronicCard(string membership)
        {
            if (!global::melvinix.PubClass.MyBonusM)
            {
                return new[] { "ERROR", MelvinixShared.LicensedModuleForm.NotLicensedText("MyBonus") };
            }
            string member = (membership ?? "").Trim();
            if (member.Length == 0 || member == "0")
            {
                return new[] { "ERROR", "The customer is not a registered loyalty member." };
            }

            Customer cust;
            using (MelvinixDataContext db = new MelvinixDataContext())
            {
                cust = db.Customers.FirstOrDefault(x => x.PINQuestion == member);
            }
            if (cust == null)
            {
                return new[] { "ERROR", "No customer holds membership " + member + "." };
            }
            string card = Customers.GetLoyaltyCardNumber(cust.CustomerNumber);
            string cell = new string((cust.TelCellNumber ?? "").Where(char.IsDigit).ToArray());
            if (card.Length == 0 || cell.Length < 9)
            {
                return new[] { "ERROR", "The customer needs a loyalty card number and a cell number to receive the card." };
            }

            string result = MelvinixSMS.Classes.clsAuthenticate.SendSimpleMessage("", "", "", "Your electronic loyalty card: " + card + " (member " + member + ").", new[] { cell }, global::melvinix.PubClass.PUserName)[0];
            if (result.StartsWith("ERROR"))
            {
                return new[] { "ERROR", "The card could not be sent: " + result };
            }
            return new[] { "OK", "The electronic card " + card + " was sent to " + cell + "." };
        }
    }
}
