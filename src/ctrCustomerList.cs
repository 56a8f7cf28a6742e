/*
 * Searchable customer drop-down for the filter screens: shows customer names and holds the
 * customer number as its value (sleCustomerList.EditValue, "*" for any customer until one is picked).
 */
using System.Linq;
using MelvinixDataLib;

namespace MiraLin
{
    public class ctrCustomerList : ctrSearchList
    {
        public class CustomerRow
        {
            public string CustomerNumber { get; set; }
            public string CustomerName { get; set; }
        }

        public DevExpress.XtraEditors.SearchLookUpEdit sleCustomerList => sleList;

        public ctrCustomerList()
            : base("Customer:", "Customer",
                   db => db.Customers.OrderBy(x => x.CustomerName).Select(x => new CustomerRow { CustomerNumber = x.CustomerNumber.Trim(), CustomerName = x.CustomerName }).ToList(),
                   "CustomerNumber", "CustomerName", "CustomerName", "Name", "CustomerNumber", "Number")
        {
            Name = "ctrCustomerList";
        }
    }
}
