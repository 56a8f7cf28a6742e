namespace MelvinixInvMan.InvRestClasses
{
    /// <summary>A customer as the master branch holds it, copied into a new local customer.</summary>
    public class MelvinixCustomer
    {
        public string CustID { get; set; }
        public string Title { get; set; }
        public string Initial { get; set; }
        public string CustName { get; set; }
        public string CustSurname { get; set; }
        public string CustCell { get; set; }
        public string CustEMail { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        public string AddressCode { get; set; }
        /// <summary>The loyalty answer, kept in the customer's PINQuestion.</summary>
        public string Loyalty { get; set; }
    }
}
