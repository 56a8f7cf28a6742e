namespace MiraLin.Classes
{
    public class eNums
    {
        public eNums() { }

        /// <summary>
        /// Members take implicit values from 0, so inserting or reordering them renumbers every
        /// later member, here and in MailType.
        /// </summary>
        public enum GRVType
        {
            New,
            Existing,
            // the other screens' names: a GRV received from a purchase order, or one being received (whose lines the GRV
            // screen checks), is a new one; opened from a statement, a payment or a CCV it is an existing one
            eGRV = New, Stock = New, receiving = New, Invoice = Existing, SUPPLIER = Existing, GRV = Existing
        }

        public enum MailType
        {
            Customer,
            Supplier,
            General,
            Support,
            CustomerDocs,
            FirearmsGuardian,
            FATriggerMail, None, Statement_for_Period
        }

        public enum PdfViewType
        {
            Crystal,
            DevEx,
            General
        }
    }
}
