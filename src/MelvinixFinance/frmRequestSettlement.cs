using System.Linq;
using MelvinixDataLib;

namespace MelvinixFinance
{
    /// <summary>
    /// Settlement request (or, with IsPaymentOnly, a payment) of one finance contract (LoanApplicationID) of the customer;
    /// licensed by PubClass.MelvinixFinancingM like the rest of the finance module. Lists the contract.
    /// </summary>
    public class frmRequestSettlement : FinanceForm
    {
        public bool IsFromCustProfile { get; set; }
        public bool IsPaymentOnly { get; set; }
        public int LoanApplicationID { get; set; }

        public frmRequestSettlement() : base("Finance Settlement") { }

        protected override object LoadModuleData()
        {
            Text = IsPaymentOnly ? "Finance Payment" : "Finance Settlement";
            using (MelvinixDataContext db = new MelvinixDataContext())
                return db.PFFinances.Where(x => x.LoanApplicationID == LoanApplicationID).ToList();
        }
    }
}
