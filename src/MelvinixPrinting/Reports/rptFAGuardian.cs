using System.Windows.Forms;

namespace MelvinixPrinting.Reports
{
    /// <summary>The Firearms Guardian letter (licensed module): the customer it is for, the company and the user who sends it.</summary>
    public class rptFAGuardian : DocReport
    {
        public BindingSource bsCustomer = new BindingSource();
        public BindingSource bsReportParameters = new BindingSource();

        public rptFAGuardian() : base("Firearms Guardian", "UserName")
        {
            DataSource = bsCustomer;
            Lines("Customer: [CustomerNumber] [CustomertFirstName] [CustomerName]", "ID No: [IDNumber]", "[Address1] [Address2] [Address3] [Address4] [AddressCode]",
                  "Cell: [CellNumber]   E-mail: [EMail]", "Sent by: [Parameters.UserName]");
            Section("Company", bsReportParameters, "CompanyName:Company", "TradingName:Trading as");
        }
    }
}
